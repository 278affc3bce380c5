// Plain stand-in for the game's PlayerPrefsX helper (typed values and UnityScript arrays over PlayerPrefs), written
// from the game's callers. Booleans are kept as ints 0/1. An array is one string value: its length, then each
// element, separated by '|' ("3|a|b|c", "0" when empty); '\' and '|' inside an element are escaped with '\'.
// Getting a missing key gives 0 / 0.0 / "" / false, and an empty Array for the array forms.
using System;
using System.Globalization;
using System.Text;
using Boo.Lang.Runtime;
using UnityEngine;
using Array = UnityScript.Lang.Array;

public static class PlayerPrefsX
{
    public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
    public static int GetInt(string key) { return PlayerPrefs.GetInt(key); }

    public static void SetFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }
    public static float GetFloat(string key) { return PlayerPrefs.GetFloat(key); }

    public static void SetString(string key, string value) { PlayerPrefs.SetString(key, value ?? ""); }
    public static string GetString(string key) { return PlayerPrefs.GetString(key); }

    public static void SetBoolean(string key, bool value) { PlayerPrefs.SetInt(key, value ? 1 : 0); }
    public static bool GetBoolean(string key) { return PlayerPrefs.GetInt(key) != 0; }

    // Elements: any number (boxed int, float...), stored as ints.
    public static void SetInts(string key, Array values)
    {
        SetList(key, values, o => RuntimeServices.UnboxInt32(o ?? 0).ToString(CultureInfo.InvariantCulture));
    }

    public static Array GetInts(string key) { return GetList(key, s => int.Parse(s, CultureInfo.InvariantCulture)); }

    // Elements: anything with a truth value (bool, 0/1...), stored as booleans.
    public static void SetBooleans(string key, Array values) { SetList(key, values, o => RuntimeServices.ToBool(o) ? "1" : "0"); }

    public static Array GetBooleans(string key) { return GetList(key, s => s == "1"); }

    // Elements: strings (null is kept as "", other values as their text).
    public static void SetStrings(string key, Array values)
    {
        SetList(key, values, o => o == null ? "" : System.Convert.ToString(o, CultureInfo.InvariantCulture));
    }

    public static Array GetStrings(string key) { return GetList(key, s => s); }

    static void SetList(string key, Array values, Func<object, string> format)
    {
        int count = values != null ? values.Count : 0;
        StringBuilder sb = new StringBuilder();
        sb.Append(count.ToString(CultureInfo.InvariantCulture));
        for (int i = 0; i < count; ++i)
        {
            sb.Append('|');
            sb.Append(format(values[i]).Replace("\\", "\\\\").Replace("|", "\\|"));
        }
        PlayerPrefs.SetString(key, sb.ToString());
    }

    static Array GetList(string key, Func<string, object> parse)
    {
        Array items = new Array();
        if (!PlayerPrefs.HasKey(key)) return items;
        string s = PlayerPrefs.GetString(key);
        StringBuilder cur = new StringBuilder();
        bool first = true;
        for (int i = 0; i <= s.Length; ++i)
        {
            if (i == s.Length || s[i] == '|')
            {
                if (!first) items.Add(parse(cur.ToString()));
                first = false;
                cur.Length = 0;
            }
            else if (s[i] == '\\' && i + 1 < s.Length) cur.Append(s[++i]);
            else cur.Append(s[i]);
        }
        return items;
    }
}
