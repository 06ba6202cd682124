// Stand-in for DorbeVan, the game's ad wrapper. Ad services are not rebuilt: each request is printed and
// what is shown is kept. Also the wrapper's namespaces that some scripts name.
using UnityEngine;

namespace DorbeVanAdsDemo { }

namespace DorbeVanNamespace { }

public static class DorbeVan
{
    public enum TeldetixAdPostion { TOP_LEFT, TOP_CENTER, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT }

    public static TeldetixAdPostion? banner;
    public static int interstitials, unityAds;

    public static void ShowAddBanner(TeldetixAdPostion position)
    {
        banner = position;
        Debug.Log("Ad: banner at " + position);
    }

    public static void HideAddBanner()
    {
        banner = null;
        Debug.Log("Ad: banner hidden");
    }

    public static void ShowInterstitial()
    {
        interstitials++;
        Debug.Log("Ad: interstitial");
    }

    public static void ShowUnityAd()
    {
        unityAds++;
        Debug.Log("Ad: Unity ad");
    }
}
