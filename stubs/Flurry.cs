// Stand-in for the Flurry analytics SDK: prints what it would send.
using UnityEngine;

public class FlurryAgent
{
    public static readonly FlurryAgent Instance = new FlurryAgent();

    public void onStartSession(string apiKey) => Debug.Log("Flurry session started");
    public void logEvent(string eventName) => Debug.Log("Flurry event " + eventName);
}
