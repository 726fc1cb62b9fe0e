// Stand-in for the AdMob interstitial script of the scene object "admob", which can't be had here.
using UnityEngine;

public class admob : MonoBehaviour
{
    bool loaded;

    void RequestInterstitial()
    {
        loaded = true;
    }
    void ShowInterstitial()
    {
        if (loaded)
        {
            Debug.Log("Interstitial shown");
            loaded = false;
        }
    }
}
