// Stand-in for UnityEngine.PlayerPrefs (Unity is not available here): kept as JSON in PlayerPrefs.json under persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, string> Read()
            => File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();

        static void Write(Dictionary<string, string> prefs) => File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));

        static void Set(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            Write(prefs);
        }

        public static bool HasKey(string key) => Read().ContainsKey(key);
        public static string GetString(string key, string defaultValue = "") => Read().TryGetValue(key, out var v) ? v : defaultValue;
        /// <summary>
        /// Keys hold untyped text here, so GetInt parses a string set by SetString; Unity keeps the
        /// types apart and returns the default.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0) => int.TryParse(GetString(key), out int v) ? v : defaultValue;
        public static void SetString(string key, string value) => Set(key, value);
        public static void SetInt(string key, int value) => Set(key, value.ToString());

        public static void DeleteKey(string key)
        {
            var prefs = Read();
            prefs.Remove(key);
            Write(prefs);
        }

        public static void DeleteAll() => Write(new Dictionary<string, string>());
    }
}
