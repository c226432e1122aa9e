// Stand-in for the AdmobAd plug-in: there is no ad network here, so each call says what was asked.
using UnityEngine;

public class AdmobAd
{
    static readonly AdmobAd instance = new AdmobAd();
    public static AdmobAd Instance() { return instance; }
    public void LoadInterstitialAd(bool value) { Debug.Log("AdmobAd.LoadInterstitialAd(" + value + ")"); }
    public void ShowInterstitialAd() { Debug.Log("AdmobAd.ShowInterstitialAd()"); }
}
