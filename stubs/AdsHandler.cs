// Plain stand-in for the interstitial ad service: it shows no ad, it prints one line per call.
using UnityEngine;

public class AdsHandler
{
    public static AdsHandler Instance = new AdsHandler();

    public void ShowAdmobInterstitial()
    {
        Debug.Log("AdsHandler: interstitial shown");
    }

    public void InitializeAdmobInterstitial()
    {
        Debug.Log("AdsHandler: interstitial loaded");
    }
}
