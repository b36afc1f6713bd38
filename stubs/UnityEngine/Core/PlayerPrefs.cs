// Stand-in for the Unity engine: PlayerPrefs, kept in a file under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// In this stub, keys live in one JSON file that is read lazily on first use, whereas Unity on
    /// Windows keeps them in the registry and on macOS in a plist file.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints;
        static Dictionary<string, float> floats;
        static Dictionary<string, string> strings;
        static bool dirty;
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { WriteIndented = true, NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals };

        /// <summary>Stand-in only: the file the preferences are kept in.</summary>
        public static string filePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        sealed class Store
        {
            public Dictionary<string, int> ints { get; set; }
            public Dictionary<string, float> floats { get; set; }
            public Dictionary<string, string> strings { get; set; }
        }

        static void Ensure()
        {
            if (ints != null) return;
            ints = new Dictionary<string, int>(); floats = new Dictionary<string, float>(); strings = new Dictionary<string, string>();
            try
            {
                if (!File.Exists(filePath)) return;
                var s = JsonSerializer.Deserialize<Store>(File.ReadAllText(filePath), options);
                if (s?.ints != null) ints = s.ints;
                if (s?.floats != null) floats = s.floats;
                if (s?.strings != null) strings = s.strings;
            }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs: could not read " + filePath + ": " + e.Message); }
        }

        // Written at the end of each frame where something changed, on Save and on quit.
        internal static void Flush()
        {
            if (!dirty || ints == null) return;
            dirty = false;
            try
            {
                File.WriteAllText(filePath, JsonSerializer.Serialize(new Store { ints = ints, floats = floats, strings = strings }, options));
            }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs: could not write " + filePath + ": " + e.Message); }
        }
        internal static void Reset() { ints = null; floats = null; strings = null; dirty = false; }

        static void Remove(string key) { ints.Remove(key); floats.Remove(key); strings.Remove(key); }

        public static void SetInt(string key, int value) { Ensure(); Remove(key); ints[key] = value; dirty = true; }
        public static void SetFloat(string key, float value) { Ensure(); Remove(key); floats[key] = value; dirty = true; }
        public static void SetString(string key, string value) { Ensure(); Remove(key); strings[key] = value ?? ""; dirty = true; }
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) { Ensure(); return ints.TryGetValue(key, out var v) ? v : defaultValue; }
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) { Ensure(); return floats.TryGetValue(key, out var v) ? v : defaultValue; }
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) { Ensure(); return strings.TryGetValue(key, out var v) ? v : defaultValue; }
        public static bool HasKey(string key) { Ensure(); return ints.ContainsKey(key) || floats.ContainsKey(key) || strings.ContainsKey(key); }
        public static void DeleteKey(string key) { Ensure(); Remove(key); dirty = true; }
        public static void DeleteAll() { Ensure(); ints.Clear(); floats.Clear(); strings.Clear(); dirty = true; }
        public static void Save() { Ensure(); dirty = true; Flush(); }
    }
}
