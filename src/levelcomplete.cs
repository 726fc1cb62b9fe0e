/*
 * Shows one level object out of Levels, chosen by the index saved under the "Level" preference,
 * and turns the static GamePause flag into Time.timeScale every frame. Button handlers save the
 * next or the same index and reload the current scene so Start reads it back, or load the main
 * menu; pause and resume toggle the flag and the panels. Each handler starts the ad coroutine only
 * if an ad is already ready.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;

public class levelcomplete : MonoBehaviour
{
    public GameObject[] Levels;

    private int level;
    public GameObject pausemenu, LevelFailMenu, objectivePannel, gamepad;
    public static bool GamePause;
    public int levelNumber;
    public Text ObjectiveText;
    private GameObject Player;
    private float time = 4f;
    void findPlayer()
    {
        Player = GameObject.Find("FPS Player");

    }
    void Start()
    {
        GamePause = false;
        // GetInt gives 0 when nothing is saved, so a first run starts at Levels[0].
        levelNumber = PlayerPrefs.GetInt("Level");
        if (levelNumber == 0)
        {
            Time.timeScale = 1;
            Debug.Log("IF");
        }
        else
        {
            Debug.Log("Else");
        }
        // Player stays null for the first three seconds.
        Invoke("findPlayer", 3f);
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);

    }
    IEnumerator ShowAdWhenReady()
    {
        // Polls once per frame; null yields keep resuming even while timeScale is 0.
        while (!Advertisement.IsReady())
        {
            yield return null;
        }
        Advertisement.Show();
    }
    // Update is called once per frame
    void Update()
    {
        Debug.Log("time " + Time.timeScale + " pause : " + GamePause);

        // Only Levels[levelNumber] stays active.
        for (int i = 0; i < Levels.Length; i++)
        {
            Debug.Log("levelnumber : " + levelNumber);

            // If the saved index is not below Levels.Length, every level is deactivated.
            if (i == levelNumber)
            {
                Levels[levelNumber].SetActive(true);
            }
            else
            {
                Levels[i].SetActive(false);
            }

        }
        Debug.Log("time : " + Time.timeScale + " pause : " + GamePause);
        // This runs every frame, so a timeScale set elsewhere lasts only until the next Update
        // unless GamePause agrees with it.
        if (GamePause)
        {
            Time.timeScale = 0f;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }
    public void next()
    {

        // Wraps around: with three levels, finishing index 2 saves (2 + 1) % 3 = 0.
        PlayerPrefs.SetInt("Level", (levelNumber + 1) % Levels.Length);
        Application.LoadLevel(Application.loadedLevel);
        if (Advertisement.IsReady())
        {
            StartCoroutine(ShowAdWhenReady());
        }

    }
    public void Home()
    {
        Application.LoadLevel("main menu");
        if (Advertisement.IsReady())
        {
            StartCoroutine(ShowAdWhenReady());
        }
    }
    public void replay()
    {
        PlayerPrefs.SetInt("Level", levelNumber);
        Debug.Log("level to reload " + PlayerPrefs.GetInt("Level"));
        Application.LoadLevel(Application.loadedLevel);
        if (Advertisement.IsReady())
        {
            StartCoroutine(ShowAdWhenReady());
        }
    }

    public void pause()
    {
        GamePause = true;

        pausemenu.SetActive(true);
        if (Advertisement.IsReady())
        {
            StartCoroutine(ShowAdWhenReady());
        }
    }
    public void resume()
    {
        gamepad.SetActive(true);
        GamePause = false;
        pausemenu.SetActive(false);
        if (Advertisement.IsReady())
        {
            StartCoroutine(ShowAdWhenReady());
        }
    }
}
