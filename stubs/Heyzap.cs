// Stand-in for the Heyzap ads SDK: no ad network; it prints the ads it would show.
using System.Collections.Generic;
using UnityEngine;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;

    public static void start(string publisherId, int flags) => Debug.Log("Heyzap started");

    // No ad stays on screen to take the back key.
    public static bool onBackPressed() => false;
}

public static class HZInterstitialAd
{
    public static void show(string tag) => Debug.Log("Heyzap interstitial shown");
}

public static class HZIncentivizedAd
{
    public delegate void AdDisplayListener(string adState, string adTag);

    // The tags with a fetched video.
    public static readonly HashSet<string> available = new HashSet<string>();
    static AdDisplayListener listener;

    public static void fetch(string tag)
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
            available.Add(tag);
    }

    public static bool isAvailable(string tag) => available.Contains(tag);
    public static void setDisplayListener(AdDisplayListener displayListener) => listener = displayListener;

    public static void show(string tag)
    {
        string[] states = available.Remove(tag) ? new[] { "show", "incentivized_result_complete", "hide" } : new[] { "failed" };
        foreach (string state in states)
            listener?.Invoke(state, tag);
    }
}
