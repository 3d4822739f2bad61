// Stands in for the Unity engine's PlayerPrefs, not Unity's own code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Keeps its values in a JSON file, written on every change, so that a later run sees what an
    /// earlier one saved. PLAYERPREFS_FILE names the file; without it the file lies in the user's
    /// application data folder.
    /// </summary>
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;
        static string loadedPath;

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "gm-toolkit", "playerprefs.json");

        static Store Load()
        {
            string path = FilePath;
            if (path != loadedPath)
            {
                store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
                loadedPath = path;
            }
            return store;
        }

        static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(loadedPath)));
            File.WriteAllText(loadedPath, JsonSerializer.Serialize(store));
        }

        static T Get<T>(Dictionary<string, T> values, string key, T defaultValue)
        {
            return values.TryGetValue(key, out T value) ? value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue) => Get(Load().ints, key, defaultValue);
        public static float GetFloat(string key, float defaultValue) => Get(Load().floats, key, defaultValue);
        public static string GetString(string key, string defaultValue) => Get(Load().strings, key, defaultValue);

        public static void SetInt(string key, int value)
        {
            Load().ints[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            Load().strings[key] = value;
            Save();
        }
    }
}
