// Part of the stand-in for the Unity engine: PlayerPrefs, kept in PlayerPrefs.txt under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // key -> int, float or string
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
        const string FileName = "PlayerPrefs.txt";

        /// <summary>
        /// With no persistentDataPath, values are kept only in memory and are never written,
        /// whereas Unity keeps prefs in the platform's own store, such as the Windows registry.
        /// </summary>
        static string FilePath => string.IsNullOrEmpty(Application.persistentDataPath) ? null : Path.Combine(Application.persistentDataPath, FileName);

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

        /// <summary>
        /// Each Set here rewrites the whole file at once, while Unity writes prefs on quit or when
        /// its public PlayerPrefs.Save is called.
        /// </summary>
        public static void SetInt(string key, int value) { values[key] = value; Save(); }
        public static void SetFloat(string key, float value) { values[key] = value; Save(); }
        public static void SetString(string key, string value) { values[key] = value ?? ""; Save(); }

        static string TypeOf(object v) => v is int ? "int" : v is float ? "float" : "string";
        static string Text(object v) => v is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);

        internal static IEnumerable<(string key, string type, string value)> List()
        {
            foreach (var kv in values) yield return (kv.Key, TypeOf(kv.Value), Text(kv.Value));
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        // One line a key: <type> TAB <key> TAB <value>, written through on every change.
        internal static void Save()
        {
            string path = FilePath;
            if (path == null) return;
            var sb = new StringBuilder();
            foreach (var e in List()) sb.Append(e.type).Append('\t').Append(Escape(e.key)).Append('\t').Append(Escape(e.value)).Append('\n');
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, sb.ToString());
        }

        internal static void Load()
        {
            values.Clear();
            string path = FilePath;
            if (path == null || !File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), text = Unescape(p[2]);
                if (p[0] == "int" && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) values[key] = i;
                else if (p[0] == "float" && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) values[key] = f;
                else if (p[0] == "string") values[key] = text;
            }
        }
    }
}
