// Stand-in for the Unity engine, which can't be had here; the example runs its frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public bool activeSelf = true;
        List<MonoBehaviour> scripts = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T script = new T();
            scripts.Add(script);
            return script;
        }
        public static GameObject Find(string name)
        {
            return scene.Find(o => o.activeSelf && o.name == name);
        }
        public void SetActive(bool value)
        {
            // Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
            activeSelf = value;
        }
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour script in scripts)
            {
                Action method = (Action)Delegate.CreateDelegate(typeof(Action), script, methodName, false, false);
                // A method name with no receiver is ignored here; Unity's SendMessage logs an
                // error by default.
                if (method != null)
                {
                    method();
                }
            }
        }
    }

    public class MonoBehaviour
    {
        public static List<IEnumerator> coroutines = new List<IEnumerator>();

        public void Invoke(string methodName, float time)
        {
            StartCoroutine(Wait(Time.time + time, (Action)Delegate.CreateDelegate(typeof(Action), this, methodName)));
        }
        IEnumerator Wait(float time, Action method)
        {
            while (Time.time < time)
            {
                yield return null;
            }
            method();
        }
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add(routine);
            }
        }
    }

    public static class Time
    {
        public static float time, timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.ContainsKey(key) ? ints[key] : 0;
        }
        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        public static object levelToLoad;

        public static void LoadLevel(object level)
        {
            // Only records the request; Unity actually loads the scene.
            levelToLoad = level;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
    }
}
