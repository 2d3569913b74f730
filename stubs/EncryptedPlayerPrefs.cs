// Stand-in for EncryptedPlayerPrefs (a Unity community script): each value stays in PlayerPrefs under its own key,
// beside a check value (key + "_chk", a SHA-256 of the key, the value and `keys`); Get answers the default
// when the check does not match (a value edited by hand, or saved with other keys).
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
    public static string[] keys;

    static string Check(string key, string value)
    {
        string text = key + "\n" + value + "\n" + string.Join("\n", keys ?? Array.Empty<string>());
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text)));
    }

    static bool Matches(string key, string value) => PlayerPrefs.GetString(key + "_chk", "") == Check(key, value);

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.SetString(key + "_chk", Check(key, value.ToString(CultureInfo.InvariantCulture)));
    }

    public static void SetFloat(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
        PlayerPrefs.SetString(key + "_chk", Check(key, value.ToString("R", CultureInfo.InvariantCulture)));
    }

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.SetString(key + "_chk", Check(key, value));
    }

    public static int GetInt(string key)
    {
        int value = PlayerPrefs.GetInt(key, 0);
        return Matches(key, value.ToString(CultureInfo.InvariantCulture)) ? value : 0;
    }

    public static string GetString(string key, string defaultValue)
    {
        string value = PlayerPrefs.GetString(key, defaultValue);
        return Matches(key, value) ? value : defaultValue;
    }
}
