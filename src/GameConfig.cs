/*
 * Holds the game's settings as a list of typed option objects in one shared instance and moves
 * them to and from a saved text file. Each option validates its value, reacts to it and raises
 * OnOptionsChanged whenever it is set, defaults included. Loading first fills a key-to-text table
 * from "key = value" lines, then each option pulls its own entry back through GetRawOptionData, so
 * the table must be filled before options deserialize. Static getters and setters find an option
 * by key and kind and fall back to a neutral value when none matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    public class GameOptions : Singleton<GameOptions>
    {
        //DATA
        private List<OptionInstance> _options;
        private bool                 _loadQueued;
        /// <summary>
        /// Text values read from the save, keyed by option key; a load replaces entries by key and
        /// nothing here removes them.
        /// </summary>
        private Dictionary<string, string> _rawData;

        #region OPTIONS
        public GameOptions()
        {
            // Set before the defaults fire OnOptionsChanged, so a listener that reads an option
            // gets this instance instead of constructing another one.
            _instance = this;
            _rawData = new Dictionary<string, string>();
            _options = new List<OptionInstance>();

            //AUDIO
            _options.Add(new Option_Audio("VolumeMaster"));
            _options.Add(new Option_Audio("VolumeSfx"));
            _options.Add(new Option_Audio("VolumeMx"));
            _options.Add(new Option_Audio("VolumeDx"));
            _options.Add(new Option_Audio("VolumeCinematics"));

            //GRAPHICS
            _options.Add(new Option_VSync());
            _options.Add(new Option_Brightness());
            _options.Add(new Option_Gamma());
            _options.Add(new Option_Language());
            _options.Add(new Option_Antialiasing());
            _options.Add(new Option_RenderingMode());
            _options.Add(new Option_Resolution());
            _options.Add(new Option_ShadowQuality());
            _options.Add(new Option_TextureQuality());
            _options.Add(new Option_ParticlesQuality());

            //OTHER
            _options.Add(new Option_Tutorials());

            // Applying defaults here gives every option a validated value even if no save is ever
            // loaded.
            ResetDefaults();
        }

        #endregion

        public void LoadOptions()
        {
            // DeserializeData is handed to GameSave as the callback that receives the file text.
            GameSave.Load("Options", DeserializeData);
        }
        public void SaveOptions()
        {
            GameSave.Save("Options", SerializeData());
        }
        public void ResetDefaults()
        {
            foreach (OptionInstance option in _options)
            {
                option.SetDefault();
            }
        }

        private void DeserializeData(string file)
        {
            string[] lines = file.Split('\n');
            foreach (string line in lines)
            {
                // Requiring exactly two parts skips blank lines, such as the one after the final
                // newline, lines without '=' and values that contain '='; "Key = 1" yields key
                // "Key" and value "1" after trimming.
                string[] parts = line.Split('=');
                if (parts.Length == 2)
                {
                    _rawData[parts[0].Trim()] = parts[1].Trim();
                }
            }

            // Runs after the table is filled, since each option reads its entry back through
            // GetRawOptionData.
            foreach(var option in _options)
            {
                option.Deserialize();
            }
        }
        private string SerializeData()
        {
            string rawData = "";
            foreach(var option in _options)
            {
                // One line per option in list order; the spaces around '=' are removed again by
                // Trim on load.
                rawData += option.Key + " = " + option.Serialize() + "\n";
            }

            return rawData;
        }

        //GLOBAL HELPER GETTERS
        public static int GetIntOption(string key)
        {
            // When Exists is false, saved options are loaded through Instance before the lookup;
            // every getter and setter opens with this guard.
            if (!Exists) Instance.LoadOptions();
            // A missing key and an option of another kind both give null, so the result is 0.
            var instance = FindInstance<IntOptionInstance>(key);
            if (instance != null)
                return instance.Value;
            return 0;
        }
        public static bool GetBoolOption(string key)
        {
            if (!Exists) Instance.LoadOptions();
            var instance = FindInstance<BoolOptionInstance>(key);
            return instance != null ? instance.Value : false;
        }
        public static float GetFloatOption(string key)
        {
            if (!Exists) Instance.LoadOptions();
            var instance = FindInstance<FloatOptionInstance>(key);
            if (instance != null)
                return instance.Value;
            return 0;
        }
        public static string GetStringOption(string key)
        {
            if (!Exists) Instance.LoadOptions();
            var instance = FindInstance<StringOptionInstance>(key);
            if (instance != null)
                return instance.Value;
            return "";
        }
        //GLOBAL HELPER SETTERS
        public static void SetIntOption(string key, int value)
        {
            if (!Exists) Instance.LoadOptions();
            var instance = FindInstance<IntOptionInstance>(key);
            // An unknown key, or a key of another kind, leaves everything unchanged without any
            // message.
            if (instance != null)
                instance.SetValue(value);
        }
        public static void SetBoolOption(string key, bool value)
        {
            if (!Exists) Instance.LoadOptions();
            var instance = FindInstance<BoolOptionInstance>(key);
            if (instance != null)
                instance.SetValue(value);
        }
        public static void SetFloatOption(string key, float value)
        {
            if (!Exists) Instance.LoadOptions();
            var instance = FindInstance<FloatOptionInstance>(key);
            if (instance != null)
                instance.SetValue(value);
        }
        public static void SetStringOption(string key, string value)
        {
            if (!Exists) Instance.LoadOptions();
            var instance = FindInstance<StringOptionInstance>(key);
            if (instance != null)
                instance.SetValue(value);
        }
        public static string GetRawOptionData(string key)
        {
            // Null for a key never read from a save; Deserialize treats that like empty text and
            // applies the default.
            return Instance._rawData.TryGetValue(key, out var val) ? val : null;
        }
        public static T FindInstance<T>(string key) where T : OptionInstance
        {
            // Returns the first option whose key matches; the as cast yields null when that option
            // is not a T.
            foreach (var option in Instance._options)
                if (option.Key == key)
                    return option as T;
            return null;
        }
    }

    /// <summary>
    /// Untyped base so options of different value types share one list and are saved, defaulted and
    /// loaded alike.
    /// </summary>
    public abstract class OptionInstance
    {
        public abstract string Key { get; }
        public abstract string Serialize();
        public abstract void SetDefault();
        public abstract void Deserialize();
        protected abstract void OnValueSet();
        public virtual bool Valid => true;
    }
    public abstract class OptionInstance<T> : OptionInstance
    {
        public T Value { get; protected set; }
        public abstract T DefaultValue { get; }
        public abstract T Validate(T value);

        public override void SetDefault() => SetValue(DefaultValue);

        protected abstract T DeserializeValue(string rawValue);

        public override void Deserialize()
        {
            // An option that reports itself not Valid ignores saved data and takes its default.
            if (!Valid)
            {
                SetDefault();
                return;
            }

            var raw = GameOptions.GetRawOptionData(Key);
            // Missing or empty saved text also falls back to the default.
            if (string.IsNullOrEmpty(raw)) { SetDefault(); return; }
            SetValue(DeserializeValue(raw));
        }

        public void SetValue(T value)
        {
            // Loaded and default values alike pass Validate before being stored; OnValueSet and
            // then OnOptionsChanged see the stored value.
            Value = Validate(value);
            OnValueSet();
            Events.Generic.OnOptionsChanged.Invoke(Key);
        }
    }
    public abstract class BoolOptionInstance : OptionInstance<bool>
    {
        public override bool Validate(bool value) => value;
        public override string Serialize() 
        {
            if (Value == false)
                return "0";
            return "1";
        }
        /// <summary>
        /// Only the exact text "1" reads as true; anything else, including "true", reads as false.
        /// </summary>
        protected override bool DeserializeValue(string rawValue) => rawValue == "1";
    }
    public abstract class IntOptionInstance : OptionInstance<int>
    {
        public abstract int MinValue { get; }
        public abstract int MaxValue { get; }
        public override int Validate(int value) => Mathf.Clamp(value, MinValue, MaxValue);
        public override string Serialize() => Value.ToString();
        protected override int DeserializeValue(string rawValue)
        {
            // A failed parse leaves 0, which SetValue then clamps; with a range of 1 to 3, text
            // "abc" becomes 0 and then 1.
            int.TryParse(rawValue, out int val);
            return val;
        }
        /// <summary>
        /// For example, key "K" and option 2 give "K_2".
        /// </summary>
        public virtual string GetNameOf(int option) => $"{Key}_{option}";
    }
}
