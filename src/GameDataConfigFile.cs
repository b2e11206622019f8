using System;
using TMPro;
using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;

#endif

namespace Base
{
    [CreateAssetMenu(fileName = "GameDataConfigFile", menuName = "BL/Gameplay/GameDataConfigFile")]
    public class GameDataConfigFile : ScriptableObject
    {
        [SerializeField] string[] sheetNames;
        [SerializeField] StringStringPair[] nicefyNamePairs;

        public string[] SheetNames
        {
            get => sheetNames;
        }

        public bool TryGetNicefiedName(string key, out string nicefied)
        {
            for (int i = 0; i < nicefyNamePairs.Length; i++)
            {
                if (nicefyNamePairs[i].key == key)
                {
                    nicefied = nicefyNamePairs[i].value;
                    return true;
                }
            }

            nicefied = null;
            return false;
        }
    }

    [CreateAssetMenu(fileName = "GameDataConfigFileLang", menuName = "BL/Gameplay/GameDataConfigFileLang")]
    public class GameDataConfigFileLang : GameDataConfigFile
    {
        [Serializable]
        public struct LanguageFont
        {
            public string language;
            public TMPro.TMP_FontAsset font;
        }

        [SerializeField] LanguageFont[] languageFonts;
        [SerializeField] private string[] languages;
        public string[] SheetNames
        {
            get => languages;
        }

        public TMP_FontAsset GetFontForLanguage(string language)
        {
            for (int i = 0; i < languageFonts.Length; i++)
            {
                if (languageFonts[i].language == language)
                {
                    return languageFonts[i].font;
                }
            }

            return null;
        }
    }

    [Serializable]
    public struct LocalisedString
    {
        [SerializeField] string key;

        public LocalisedString(string key)
        {
            this.key = key;
        }

        public string Key => key;

        public string Value => GameData.Lang?[key] ?? string.Empty;
        public string ValueRandom => GameData.Lang?.GetRandom(key);

        public static implicit operator LocalisedString(string key)
        {
            return new LocalisedString(key);
        }

        public static implicit operator string(LocalisedString self)
        {
            return self.Value;
        }
    }
}
