// Stand-in for the AdmobAd ad service (not its code): there is no ad server, so no ad ever loads;
// it only records what it is asked.
using UnityEngine;

public class AdmobAd
{
    static AdmobAd instance;

    /// <summary>How often an interstitial was requested and asked to show.</summary>
    public int interstitialLoads, interstitialShows;

    public static AdmobAd Instance() => instance ??= new AdmobAd();

    public void LoadInterstitialAd(bool showWhenLoaded)
    {
        interstitialLoads++;
    }

    public void ShowInterstitialAd()
    {
        interstitialShows++;
        Debug.Log("AdmobAd stand-in: asked to show an interstitial ad");
    }
}
