// Stand-in for Vungle's Unity plugin (Vungle, AdFinishedEventArgs): after init an ad is playable; playAd plays it
// at once, raising onAdStartedEvent and then onAdFinishedEvent; pause and resume are kept.
using System;
using UnityEngine;

public class AdFinishedEventArgs
{
}

public static class Vungle
{
    static bool initialized;
    static bool paused;

    public static event Action onAdStartedEvent;
    public static event Action<AdFinishedEventArgs> onAdFinishedEvent;
    public static event Action<bool> adPlayableEvent;
    public static event Action<string> onLogEvent;

    static Vungle()
    {
        Engine.Resetting += () =>
        {
            initialized = paused = false;
            onAdStartedEvent = null; onAdFinishedEvent = null; adPlayableEvent = null; onLogEvent = null;
        };
    }

    public static void init(string androidAppId, string iosAppId, string windowsAppId)
    {
        initialized = true;
        onLogEvent?.Invoke("Vungle initialized with " + androidAppId);
        adPlayableEvent?.Invoke(true);
    }

    public static bool isAdvertAvailable() => initialized && !paused;

    public static void playAd(bool incentivized)
    {
        if (!isAdvertAvailable()) { onLogEvent?.Invoke("no ad available"); return; }
        onAdStartedEvent?.Invoke();
        onAdFinishedEvent?.Invoke(new AdFinishedEventArgs());
    }

    public static void onPause() { paused = true; }

    public static void onResume() { paused = false; }
}
