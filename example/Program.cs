// Does the engine's part: builds the level scene, presses the buttons and runs the frames.
using System;
using UnityEngine;

public class Program
{
    /// <summary>
    /// Holds the object that carries levelcomplete and uiHandler, so Press sends button names to
    /// both scripts; each Load replaces it.
    /// </summary>
    public static GameObject canvas;

    public static void Main(string[] args)
    {
        Load();
        // Stops after the first button that requests a scene other than the loaded one, since
        // Press rebuilds only on a reload.
        foreach (string button in args)
        {
            Console.WriteLine(Press(button));
            if (Application.levelToLoad != null)
            {
                return;
            }
        }
    }
    public static levelcomplete Load()
    {
        // Clears the old objects and coroutines so that only the new scene receives Start, Update
        // and waits.
        GameObject.scene.Clear();
        MonoBehaviour.coroutines.Clear();
        Application.levelToLoad = null;
        canvas = new GameObject("Canvas");
        levelcomplete level = canvas.AddComponent<levelcomplete>();
        level.Levels = new GameObject[] { new GameObject("Level 1"), new GameObject("Level 2"), new GameObject("Level 3") };
        new GameObject("FPS Player");
        level.pausemenu = new GameObject("Pause Menu");
        // Deactivated before Start is sent, so the pause menu gets no Start.
        level.pausemenu.SetActive(false);
        level.gamepad = new GameObject("Gamepad");
        uiHandler ui = canvas.AddComponent<uiHandler>();
        ui.pausePanel = level.pausemenu;
        ui.palyerPanel = level.gamepad;
        new GameObject("admob").AddComponent<admob>();
        Send("Start");
        return level;
    }
    public static string Press(string button)
    {
        canvas.SendMessage(button);
        object scene = Application.levelToLoad;
        // A request equal to loadedLevel rebuilds the scene, and Load clears the request; a
        // request for another scene ends here.
        if (Equals(scene, Application.loadedLevel))
        {
            Load();
        }
        else if (scene != null)
        {
            return button + ": loads the scene " + scene;
        }
        // On a reload this frame runs on the new scene.
        Frame();
        return button + ": timeScale " + Time.timeScale + ", shown: " + string.Join(", ", GameObject.scene.FindAll(o => o.activeSelf).ConvertAll(o => o.name));
    }
    public static void Frame()
    {
        // Each frame is one second scaled: with timeScale 0, Invoke waits never finish; with 1, an
        // Invoke(…, 3) runs on the third frame.
        Time.time += Time.timeScale;
        // Coroutines step before Update, and finished ones are dropped.
        MonoBehaviour.coroutines.RemoveAll(routine => !routine.MoveNext());
        Send("Update");
    }
    static void Send(string message)
    {
        // FindAll takes a copy, so handlers may add or hide objects while the message is being
        // sent.
        GameObject.scene.FindAll(o => o.activeSelf).ForEach(o => o.SendMessage(message));
    }
}
