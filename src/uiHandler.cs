/*
 * Pause handler that shows a Unity ad if one is ready, otherwise asks the "admob" object to show
 * an interstitial and request another, then pauses through levelcomplete's static flag and swaps
 * the panels.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class uiHandler : MonoBehaviour {
    public GameObject pausePanel,palyerPanel;
	// Use this for initialization
	void Start () {
        GameObject.Find("admob").SendMessage("RequestInterstitial");
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
    }
    IEnumerator ShowAdWhenReady()
    {
        while (!Advertisement.IsReady())
        {
            yield return null;
        }
        Advertisement.Show();
    }
    // Update is called once per frame
    void Update () {
	
	}
    public void Pause()
    {
        if (Advertisement.IsReady())
        {
            StartCoroutine(ShowAdWhenReady());
        }
        else
        {

            GameObject.Find("admob").SendMessage("ShowInterstitial");
            GameObject.Find("admob").SendMessage("RequestInterstitial");
        }
        levelcomplete.GamePause = true;
            // levelcomplete.Update also keeps timeScale at 0 while the flag is set.
            Time.timeScale = 0;
        pausePanel.SetActive(true);
        palyerPanel.SetActive(false);
    }
}
