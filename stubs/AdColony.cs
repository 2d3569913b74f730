// Stand-in for AdColony's Unity plugin (AdColony) and its sample helper ADCAdManager: a zone asked for by key
// becomes available; a video of it plays at once and, as a V4VC video, adds one to the regular currency amount.
using System.Collections.Generic;
using UnityEngine;

public class AdColony
{
    public delegate void AdAvailabilityChangeDelegate(bool available, string zone_id);

    public static bool IsVideoAvailable(string zoneId) => ADCAdManager.HasZone(zoneId);
}

public static class ADCAdManager
{
    static readonly HashSet<string> zones = new HashSet<string>();
    static AdColony.AdAvailabilityChangeDelegate onAvailabilityChange;
    static int regularCurrency;

    static ADCAdManager()
    {
        Engine.Resetting += () => { zones.Clear(); onAvailabilityChange = null; regularCurrency = 0; };
    }

    internal static bool HasZone(string zoneId) => zones.Contains(zoneId);

    // The zone id of a key: "vz" + the key, made available the first time it is asked for.
    public static string GetZoneIdByKey(string key)
    {
        string zoneId = "vz" + key;
        if (zones.Add(zoneId)) onAvailabilityChange?.Invoke(true, zoneId);
        return zoneId;
    }

    public static void AddOnAdAvailabilityChangeMethod(AdColony.AdAvailabilityChangeDelegate method)
    {
        onAvailabilityChange += method;
    }

    public static int GetRegularCurrencyAmount() => regularCurrency;

    public static void ShowVideoAdByZoneKey(string key, bool showPrePopup, bool showPostPopup)
    {
        if (HasZone("vz" + key)) regularCurrency += 1;
    }
}
