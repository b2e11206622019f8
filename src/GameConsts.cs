/*
 * Reads key-value constants from the GameConsts text resource, parsed once on first lookup and
 * cached, and returns them as text or numbers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    public static class GameConsts
    {
        private static Dictionary<string, string> _data;

        private static void TryInitialize()
        {
            if (_data != null)
            {
                return;
            }
            GameData.ReadIni(Resources.Load<TextAsset>("GameConsts").text.Split('\n'), out _data);
        }

        public static string Str(string key)
        {
            TryInitialize();
            // A missing key leaves value null, so Str returns null.
            _data.TryGetValue(key, out string value);
            return value;
        }

        public static int Int(string key)
        {
            // Missing or unparsable values give 0, here and in Float.
            int.TryParse(Str(key), out int value);
            return value;
        }

        public static float Float(string key)
        {
            float.TryParse(Str(key), System.Globalization.NumberStyles.Any, GameData.FloatParseInfo, out float value);
            return value;
        }
    }
}
