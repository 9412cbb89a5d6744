// Stand-in for the ad service: no ad is ever ready, an interstitial shows nothing (the call is
// logged), and leaving through the ad flow quits.
using UnityEngine;

public static class MyAdvertisement {
    public static bool isAd() { return false; }
    public static void ShowFullNormal() { Debug.Log("MyAdvertisement.ShowFullNormal"); }
    public static void ExitGame() { Debug.Log("MyAdvertisement.ExitGame"); Application.Quit(); }
}
