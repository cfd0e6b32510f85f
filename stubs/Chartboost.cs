// Stand-in for the Chartboost SDK: prints the ad it would show.
namespace ChartboostSDK
{
    public enum CBLocation
    {
        Default
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location) => UnityEngine.Debug.Log("Chartboost interstitial shown");
    }
}
