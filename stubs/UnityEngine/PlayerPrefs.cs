// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
// Keys live in memory and in a text file (one "type<TAB>key<TAB>value" line each), rewritten after a frame that
// changed them (and on Save, or before another file is set).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, KeyValuePair<char, string>> s_Keys = new Dictionary<string, KeyValuePair<char, string>>();
        static string s_Path;
        static bool s_Dirty;

        public static string path
        {
            get { return s_Path; }
            set
            {
                Save();
                s_Path = value;
                // Keys set before the path changes are dropped from memory (after Save writes them
                // to any old file), then replaced by the new file's lines, with malformed lines
                // skipped.
                s_Keys.Clear();
                if (string.IsNullOrEmpty(value) || !File.Exists(value)) return;
                foreach (string line in File.ReadAllLines(value))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length != 3 || parts[0].Length != 1) continue;
                    s_Keys[Unescape(parts[1])] = new KeyValuePair<char, string>(parts[0][0], Unescape(parts[2]));
                }
            }
        }

        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }

        public static int GetInt(string key)
        {
            string s = Get(key, 'i');
            return s == null ? 0 : int.Parse(s, CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key)
        {
            string s = Get(key, 'f');
            return s == null ? 0f : float.Parse(s, CultureInfo.InvariantCulture);
        }

        public static string GetString(string key) { return Get(key, 's') ?? ""; }

        public static bool HasKey(string key) { return s_Keys.ContainsKey(key); }

        public static void Save()
        {
            // With no path set, nothing is written and keys last only for the run, unlike Unity,
            // which keeps them in a per-platform store.
            if (!s_Dirty || string.IsNullOrEmpty(s_Path)) return;
            s_Dirty = false;
            var sb = new StringBuilder();
            foreach (var entry in s_Keys)
                sb.Append(entry.Value.Key).Append('\t').Append(Escape(entry.Key)).Append('\t').Append(Escape(entry.Value.Value)).Append('\n');
            string dir = Path.GetDirectoryName(Path.GetFullPath(s_Path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(s_Path, sb.ToString());
        }

        static void Set(string key, char type, string value)
        {
            s_Keys[key] = new KeyValuePair<char, string>(type, value);
            s_Dirty = true;
        }

        static string Get(string key, char type)
        {
            KeyValuePair<char, string> entry;
            return s_Keys.TryGetValue(key, out entry) && entry.Key == type ? entry.Value : null;
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t");
        }

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 'n' ? '\n' : n == 'r' ? '\r' : n == 't' ? '\t' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
