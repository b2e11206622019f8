/*
 * Loads the game's tab-separated data sheets and localization text from Unity Resources and serves
 * them through a singleton. The constructor reads the config asset first, because both loads
 * depend on it; it then builds the language tables and the data sheets. LoadData maps each
 * configured sheet name to a DataSheetBase subclass found by reflection, and each parsed line
 * becomes a DataRow keyed by its id. Rows hold semicolon-split cell values. Typed static accessors
 * cast named sheets to their subclasses. Numeric getters parse with a comma-decimal culture and
 * turn two-value cells into random ranges.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Base
{
    public partial class GameData : Singleton<GameData>
    {
        /// <summary>
        /// Sheet name to parsed sheet, rebuilt from scratch on every LoadData call. A sheet whose
        /// construction threw is absent here.
        /// </summary>
        private Dictionary<string, IDataSheet> sheets;
        /// <summary>
        /// Returned by the indexer for unknown sheet names. It is built with the parameterless
        /// constructor, so its rows are null and every row lookup on it yields an empty row.
        /// </summary>
        private DataSheet _nullSheet;
        /// <summary>
        /// Stays null until a LoadLanguage call gets through the LanguageSheet constructor; Lang
        /// exposes it directly.
        /// </summary>
        private LanguageSheet _langSheet;

        /// <summary>
        /// Loaded in the constructor; main drives LoadData and lockitConfig drives LoadLanguage and
        /// the font lookup.
        /// </summary>
        private GameDataConfig config;

        /// <summary>
        /// The first entry of LANGUAGES, used when a requested language is not among the configured
        /// lockit sheets.
        /// </summary>
        public static string DEFAULT_LANGUAGE => LANGUAGES[0];

        /// <summary>
        /// Asks the lockit config for the font tied to CurrentLanguage. It reads the singleton
        /// instance, so the config must already be loaded.
        /// </summary>
        public static TMPro.TMP_FontAsset GetCurrentFontOverride() => Singleton<GameData>.Instance.config.lockitConfig.GetFontForLanguage(CurrentLanguage);

        private static CultureInfo _floatParseInfo;
        /// <summary>
        /// Created lazily on first use and then reused. It is a Polish culture whose decimal
        /// separator is set to a comma, matching cells that forceCommas rewrote, so "1.5" stored as
        /// "1,5" parses to 1.5.
        /// </summary>
        public static CultureInfo FloatParseInfo
        {
            get
            {
                if (_floatParseInfo == null)
                {
                    _floatParseInfo = new CultureInfo("pl-pl");
                    _floatParseInfo.NumberFormat.NumberDecimalSeparator = ",";
                }
                return _floatParseInfo;
            }
        }

        /// <summary>
        /// Set only by LoadLanguage, which assigns it before trying to build the sheet, so it
        /// changes even when that build fails.
        /// </summary>
        public static string CurrentLanguage { get; private set; }
        /// <summary>
        /// False until the first LoadLanguage call assigns a non-empty language.
        /// </summary>
        public static bool LanguageInitialized => !string.IsNullOrEmpty(CurrentLanguage);

        public static int DUMMY_INT => 0;

        /// <summary>
        /// Config must load before both calls because LoadLanguage reads config.lockitConfig and
        /// LoadData reads config.main.
        /// </summary>
        public GameData() //constructor
        {
            config = Resources.Load("GameDataConfig") as GameDataConfig;
            LoadLanguage();
            LoadData();
        }

        /// <summary>
        /// An empty folder means the folder name comes from the GameConsts string "&lt;config
        /// name&gt;_Folder". Sheets are read from Resources at "GameData/&lt;folder&gt;/&lt;sheet
        /// name&gt;". Every sheet is built with forceCommas set to true.
        /// </summary>
        public void LoadData(string folder = "")
        {
            sheets = new Dictionary<string, IDataSheet>();

            // The local copy shadows the config field; this.config is still used below for the
            // nice-name lookup.
            GameDataConfigFile config = this.config.main;
            string customFolder = folder;
            if (string.IsNullOrEmpty(customFolder))
            {
                customFolder = GameConsts.Str(config.name + "_Folder");
            }
            string rootFolder = "GameData/" + customFolder + "/";
            for (int i = 0; i < config.SheetNames.Length; i++)
            {
                try
                {
                    string sheetName = config.SheetNames[i];
                    string affix = sheetName;
                    // A nice name, when the config has one, replaces the raw sheet name only when
                    // picking the class; the dictionary key and the file path still use the raw
                    // name.
                    if (this.config.main.TryGetNicefiedName(sheetName, out string customNiceName))
                    {
                        affix = customNiceName;
                    }

                    // The '+' is the runtime's nested-type separator, so this looks for a class
                    // such as GameData.DataSheet_Etc. When no such class exists, a plain DataSheet
                    // is built instead.
                    Type t = Type.GetType("Base.GameData+DataSheet_" + affix);
                    if (t != null)
                        sheets[sheetName] = Activator.CreateInstance(t, new object[] { $"{rootFolder}{sheetName}", true }) as IDataSheet;
                    else
                        sheets[sheetName] = new DataSheet($"{rootFolder}{sheetName}", true);
                }
                catch (Exception e)
                {
                    // One failing sheet is logged and skipped, so the remaining sheets still load
                    // and later lookups of the failed name fall back to _nullSheet.
                    Debug.LogError($"Encountered an error while initializing sheet: <color=yellow>{config.SheetNames[i]}</color>!");
                    Debug.LogException(e);
                }
            }
            _nullSheet = new DataSheet();
        }

        /// <summary>
        /// Resolves the language, falling back first to the "Language" option and then to the
        /// default. It rebuilds the text tables and returns whether the requested language was
        /// found. A language that is not listed still loads, as the default, but the call returns
        /// false.
        /// </summary>
        public bool LoadLanguage(string language = null)
        {
            if (string.IsNullOrEmpty(language))
            {
                language = GameOptions.GetStringOption("Language");
            }
            // Asking for the language already loaded does nothing and reports success.
            if (CurrentLanguage == language)
            {
                return true;
            }

            GameDataConfigFileLang langConfig = config.lockitConfig;
            // Matching is exact and case-sensitive against the lockit sheet names in the config.
            bool exists = false;
            for (int i = 0; i < langConfig.SheetNames.Length; i++)
            {
                if (langConfig.SheetNames[i] == language)
                {
                    exists = true;
                    break;
                }
            }
            if (!exists)
            {
                language = DEFAULT_LANGUAGE;
            }
            // Assigned before loading, so a failed load leaves CurrentLanguage on the new value
            // while _langSheet keeps the previous tables.
            CurrentLanguage = language;
            // Checked before the rebuild so that only a real switch fires OnLanguageChanged. The
            // first load, from the constructor, has no earlier sheet and stays silent.
            bool switchingLanguage = _langSheet != null;
            string prefix = "LOCKIT/" + language;
            try
            {
                // Every language except en-US gets the en-US sheet as a fallback for missing keys.
                // Lockit sheets keep dots because forceCommas is false.
                LangDataSheet fallbackSheet = language == "en-US" ? null : new LangDataSheet("LOCKIT/en-US", false);
                _langSheet = new LanguageSheet(new LangDataSheet(prefix, false), fallbackSheet);
            }
            catch
            {
                // The error is logged and the method carries on, so the language-changed event
                // below can still fire after a failed load.
                Debug.LogError($"Encountered an error while initializing LOCKIT: <color=blue>{language}</color>!");
            }

            if (switchingLanguage)
            {
                Events.Generic.OnLanguageChanged.Invoke();
            }
            // Reports whether the requested language existed, not whether loading succeeded.
            return exists;
        }

        /// <summary>
        /// The index is clamped into LANGUAGES, so 5 selects index 1 ("pl-PL") and -3 selects index
        /// 0 ("en-US").
        /// </summary>
        public void SetLanguageByID(int index)
        {
            LoadLanguage(LANGUAGES[Mathf.Clamp(index, 0, LANGUAGES.Length - 1)]);
        }

        /// <summary>
        /// Never returns null for a missing name. It gives _nullSheet, whose rows all read as empty
        /// strings and zeros.
        /// </summary>
        public IDataSheet this[string key]
        {
            get
            {
                if (sheets.TryGetValue(key, out IDataSheet val))
                {
                    return val;
                }
                else
                {
                    return _nullSheet;
                }
            }
        }

        /// <summary>
        /// Null until a language sheet has been built successfully.
        /// </summary>
        public static LanguageSheet Lang => Instance._langSheet;

        /// <summary>
        /// Parses key=value lines into output; a later duplicate key overwrites an earlier one.
        /// Lines are checked before trimming, so "  key = value " yields "key" mapped to "value",
        /// while an indented "#" line is not treated as a comment.
        /// </summary>
        public static void ReadIni(string[] lines, out Dictionary<string, string> output)
        {
            output = new Dictionary<string, string>(capacity: lines.Length);
            foreach (var solidLine in lines)
            {
                // Lines shorter than two characters cannot hold a key, an '=' and a value, so they
                // are skipped.
                if (solidLine.Length < 2)
                {
                    continue;
                }
                // Section headers and comment lines are ignored, so keys from every section land
                // in one flat dictionary.
                if (solidLine.StartsWith("[") || solidLine.StartsWith("#") || solidLine.StartsWith("//"))
                {
                    continue;
                }
                // Only the first two parts are used: "a=b=c" stores a mapped to "b". A line
                // without '=' gives one part and is skipped.
                string[] split = solidLine.Split('=', StringSplitOptions.None);
                if (split.Length >= 2)
                {
                    string key = split[0].Trim();
                    string value = split[1].Trim();
                    output[key] = value;
                }
            }
        }

        /// <summary>
        /// A missing file gives an empty dictionary and returns false. It also creates an empty
        /// file at the path unless createIfNotFound is false.
        /// </summary>
        public static bool ReadIniPath(string path, out Dictionary<string, string> output, bool createIfNotFound = true)
        {
            if (File.Exists(path) == false)
            {
                output = new Dictionary<string, string>();
                if (createIfNotFound)
                    File.WriteAllText(path, "");
                return false;
            }
            ReadIni(File.ReadAllLines(path), out output);
            return true;
        }


        /// <summary>
        /// Each accessor casts with 'as'. It yields null when the sheet failed to load, because the
        /// indexer then returns the plain _nullSheet, and also when the sheet was built as a plain
        /// DataSheet because no matching subclass exists.
        /// </summary>
        public static DataSheet_Etc Etc { get => Instance["Game_Constant"] as DataSheet_Etc; }

        public static DataSheet_Injuries Injuries { get => Instance["Injuries"] as DataSheet_Injuries; }

        public static DataSheet_AdInformation AdInformation { get => Instance["TEC Units_Information"] as DataSheet_AdInformation; }

        public static DataSheet_Buildings Buildings { get => Instance["TEC_Building_Structures"] as DataSheet_Buildings; }

        public static DataSheet_Feedback Feedback { get => Instance["TEC_Feedback_Event"] as DataSheet_Feedback; }

        public static DataSheet_Food Food { get => Instance["TEC_Food"] as DataSheet_Food; }

        public static DataSheet_Items Items { get => Instance["TEC_Game_Resources"] as DataSheet_Items; }

        public static DataSheet_Morale Morale { get => Instance["TEC_Morale"] as DataSheet_Morale; }

        public static DataSheet_Emergencies Emergencies { get => Instance["TEC_Operation_Emergencies"] as DataSheet_Emergencies; }

        public static DataSheet_WorkerPreferences WorkerPreferences { get => Instance["TEC_Preferences"] as DataSheet_WorkerPreferences; }

        public static DataSheet_Shifts Shifts { get => Instance["TEC_Shifts"] as DataSheet_Shifts; }

        public static DataSheet_SocialReactions SocialReactions { get => Instance["TEC_SocialReactions"] as DataSheet_SocialReactions; }

        public static DataSheet_Units Units { get => Instance["TEC_Units"] as DataSheet_Units; }

        public static DataSheet_Traits Traits { get => Instance["TEC_Units_Traits"] as DataSheet_Traits; }

        public static DataSheet_Upgrades Upgrades { get => Instance["TEC_Upgrades"] as DataSheet_Upgrades; }

        public static DataSheet_WeatherPatterns WeatherPatterns { get => Instance["TEC_Weather_Patterns"] as DataSheet_WeatherPatterns; }

        public static DataSheet_Units_Specializations_Doctor Units_Specializations_Doctor { get => Instance["Units_Specializations_Doctor"] as DataSheet_Units_Specializations_Doctor; }

        public static DataSheet_Weapons Weapons { get => Instance["Weapons"] as DataSheet_Weapons; }

        /// <summary>
        /// Order matters: index 0 is the default language, and SetLanguageByID indexes into this
        /// array.
        /// </summary>
        private static readonly string[] LANGUAGES = new string[] { "en-US", "pl-PL" };

        // There are for cleaning LOCKIT strings where there could be numbers at the end of the key, like "resting_rules1, resting_rules2, resting_rules3..."
        private static readonly char[] DIGITS = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        /// <summary>
        /// Translated text for the current language plus an optional en-US fallback. Keys ending in
        /// digits are also grouped so one of several variants can be picked.
        /// </summary>
        public class LanguageSheet
        {
            /// <summary>
            /// Current-language text, keyed exactly as in the sheet.
            /// </summary>
            Dictionary<string, string> data;
            /// <summary>
            /// en-US text consulted only when data lacks a key. It stays empty when the current
            /// language is en-US.
            /// </summary>
            Dictionary<string, string> fallback;
            /// <summary>
            /// Variants grouped by key with trailing digits removed; filled only from the current
            /// language, never from the fallback.
            /// </summary>
            Dictionary<string, List<string>> dataMultiValue;

            public LanguageSheet(LangDataSheet sheet, LangDataSheet fallbackSheet)
            {
                data = new Dictionary<string, string>(sheet.Keys.Length);
                fallback = new Dictionary<string, string>(fallbackSheet == null ? 0 : fallbackSheet.Keys.Length);
                dataMultiValue = new Dictionary<string, List<string>>(sheet.Keys.Length);
                foreach (var key in sheet.Keys)
                {
                    // Each key's text comes from the sheet's "value" column.
                    string value = sheet[key]["value"];
                    // Brackets are for checks with phone etc in the format path="[Directory/Inventory/MovementGatherBlueprint]"
                    value = value.Replace("[", "\"");
                    value = value.Replace("]", "\"");
                    data[key] = value;
                    // "resting_rules1" and "resting_rules2" both land in the group
                    // "resting_rules". An undigited "resting_rules" row stays only in data and is
                    // not added to the group. A key made only of digits is grouped under the empty
                    // string.
                    string cleanedKey = key.TrimEnd(DIGITS);
                    if (cleanedKey != key)
                    {
                        if (!dataMultiValue.ContainsKey(cleanedKey))
                            dataMultiValue.Add(cleanedKey, new List<string>());
                        dataMultiValue[cleanedKey].Add(value);
                    }
                }
                // The fallback gets the same bracket-to-quote conversion but no variant grouping.
                if (fallbackSheet != null)
                {
                    foreach (var key in fallbackSheet.Keys)
                    {
                        string value = fallbackSheet[key]["value"];
                        // Brackets are for checks with phone etc in the format path="[Directory/Inventory/MovementGatherBlueprint]"
                        value = value.Replace("[", "\"");
                        value = value.Replace("]", "\"");
                        fallback[key] = value;
                    }
                }
            }

            /// <summary>
            /// Looks up the current language, then the fallback, and returns "!!!_" plus the key
            /// when both miss. An empty translation found in data is returned as is.
            /// </summary>
            public string this[string key] { get => data.TryGetValue(key, out string value) || fallback.TryGetValue(key, out value) ? value : "!!!_" + key; }

            /// <summary>
            /// Same lookup order as the indexer, but an empty text is replaced by "???_" plus the
            /// key, and it still returns true. A key found empty in data is never looked up in the
            /// fallback.
            /// </summary>
            public bool TryGetValue(string key, out string value)
            {
                if (data.TryGetValue(key, out value) || fallback.TryGetValue(key, out value))
                {
                    //if string exists but is empty
                    if (string.IsNullOrEmpty(value))
                        value = "???_" + key;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// With a variant group, one member is picked uniformly, since the integer Range
            /// excludes its upper bound. Otherwise the exact key is read from data without a
            /// fallback, and a missing key throws KeyNotFoundException.
            /// </summary>
            public string GetRandom(string key)
            {
                if (dataMultiValue.ContainsKey(key))
                    return dataMultiValue[key][UnityEngine.Random.Range(0, dataMultiValue[key].Count)];
                return data[key];
            }

            /// <summary>
            /// Splits each variant on '/' into its parts. Variants "a/b" and "c" give [[a, b],
            /// [c]], in sheet order.
            /// </summary>
            public List<List<string>> GetAll(string key)
            {
                if (dataMultiValue.ContainsKey(key))
                {
                    List<string> multiValue = dataMultiValue[key];
                    List<List<string>> result = new List<List<string>>();
                    foreach (string item in multiValue)
                    {
                        List<string> list = new List<string>();
                        foreach (var part in item.Split('/'))
                        {
                            list.Add(part);
                        }
                        result.Add(list);
                    }
                    return result;
                }
                else
                {
                    // A key with no variants and no exact entry gives an empty list; the fallback
                    // is not consulted.
                    if (!data.ContainsKey(key))
                    {
                        return new List<List<string>>();
                    }
                    else
                    {
                        string value = data[key];
                        List<string> list = new List<string>();
                        foreach (var item in value.Split('/'))
                        {
                            list.Add(item);
                        }

                        List<List<string>> result = new List<List<string>>();
                        result.Add(list);
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// General-purpose sheet whose rows split every cell on ';' into several values.
        /// </summary>
        public class DataSheet : DataSheetBase<DataRow>, IDataSheet
        {
            public DataSheet() : base() { }

            public DataSheet(string filePath, bool forceCommas) : base(filePath, forceCommas)
            {
            }

            protected override DataRow CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null)
            {
                return new DataRow(headers, cellsRaw, forceCommas);
            }

            /// <summary>
            /// Implements IDataSheet's indexer by forwarding to the base indexer, so unknown keys
            /// give the shared empty row.
            /// </summary>
            DataRow IDataSheet.this[string key] => this[key];
        }

        /// <summary>
        /// Sheet for localization files. Rows keep each cell whole, so text containing ';' is not
        /// broken apart.
        /// </summary>
        public class LangDataSheet : DataSheetBase<DataRow>, IDataSheet
        {
            public LangDataSheet() : base() { }

            public LangDataSheet(string filePath, bool forceCommas) : base(filePath, forceCommas)
            {
            }

            protected override DataRow CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null)
            {
                // Each cell is stored as a single value; the escape tokens are still replaced.
                return new DataRow(headers, cellsRaw, forceCommas, splitValuesBySemicolon: false);
            }

            DataRow IDataSheet.this[string key] => this[key];
        }

        /// <summary>
        /// Parses a tab-separated Resources text file into rows of type T keyed by id. The
        /// parameterless constructor leaves rows, keys and headers null.
        /// </summary>
        public abstract class DataSheetBase<T> where T : DataRow, new()
        {
            /// <summary>
            /// Returned for any missing key. Built with T's parameterless constructor, so its cells
            /// are null and it reads as "" and 0.
            /// </summary>
            protected T _nullRow;
            protected string rawData;

            protected Dictionary<string, T> rows;
            protected string[] headers;
            protected string[] keys;

            protected abstract T CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null);

            public DataSheetBase()
            {
                _nullRow = new T();
            }
            /// <summary>
            /// The filePath is a Resources path without extension. The asset must exist, since its
            /// text is read directly.
            /// </summary>
            public DataSheetBase(string filePath, bool forceCommas)
            {
                _nullRow = new T();
                TextAsset file = Resources.Load<TextAsset>(filePath);
                rawData = file.text;
                // Line 0 is the header. A trailing newline is dropped, so it adds no empty row.
                string[] lines = rawData.TrimEnd('\r', '\n').Split('\n');
                // Stray '\r' characters are removed so files with CRLF line endings give clean
                // header and cell names.
                headers = lines[0].Replace("\r", "").Split('\t');
                // One key slot per data line, in file order. A duplicate id keeps both entries
                // here, while the rows dictionary keeps only the later row.
                keys = new string[lines.Length - 1];
                rows = new Dictionary<string, T>(lines.Length - 1);
                // An "advanced" sheet has columns id, parameters and modifiers. Each line then
                // lists its own parameter names and values, separated by ';', instead of sharing
                // the file header.
                bool advancedSheet = headers.Length >= 3 && headers[0] == "id" && headers[1] == "parameters" && headers[2] == "modifiers";
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] cols = lines[i].Replace("\r", "").Split('\t');

                    // The id comes from the "id" column, or from column 0 when there is none. In
                    // an advanced sheet, the line "combat_rules<TAB>hp;dmg<TAB>10;2.5" becomes a
                    // row with hp "10" and dmg "2,5" when forceCommas is set. The id is passed as
                    // the affix so subclasses can pick a row type.
                    string id = cols[IDColumnIndex];
                    keys[i - 1] = id;
                    if (advancedSheet)
                        rows[id] = CreateRow(cols[1].Split(';'), cols[2].Split(';'), forceCommas, id);
                    else
                        rows[id] = CreateRow(headers, cols, forceCommas);
                }
            }

            /// <summary>
            /// Unknown keys, and sheets without rows, give _nullRow instead of null.
            /// </summary>
            public T this[string key]
            {
                get
                {
                    if (rows != null && rows.TryGetValue(key, out T r))
                    {
                        return r;
                    }
                    else
                    {
                        return _nullRow;
                    }
                }
            }

            /// <summary>
            /// Reads one column from the row of the first data line, the first entry in keys, not
            /// the first row the dictionary happens to enumerate.
            /// </summary>
            public string GetLeadValue(string key)
            {
                if (rows == null)
                {
                    return "";
                }
                return rows[keys[0]][key];
            }

            public string[] Keys => keys;

            public string[] Headers => headers;

            public string RawData => rawData;

            /// <summary>
            /// Linear scan over keys, so cost grows with sheet length.
            /// </summary>
            public bool HasKey(string key)
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    if (keys[i] == key)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Zero-based position of the id among the data lines, or -1 when absent.
            /// </summary>
            public int GetNumberIDOf(string id) => Array.IndexOf(keys, id);


            /// <summary>
            /// Position of the first header named "id", defaulting to 0.
            /// </summary>
            int IDColumnIndex
            {
                get
                {
                    for (int i = 0; i < headers.Length; i++)
                    {
                        if (headers[i] == "id")
                            return i;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Returns the key of the first row met during enumeration that matches every query
            /// pair and none of the exclusiveQuery pairs, or "" when none does. Comparisons use a
            /// cell's first value, and a missing column compares as "".
            /// </summary>
            public string GetMatch(List<KeyValuePair<string, string>> query, List<KeyValuePair<string, string>> exclusiveQuery = null)
            {
                foreach (var keyAndRow in rows)
                {
                    var row = keyAndRow.Value;
                    bool ok = true;
                    // Any single exclusive pair that matches rules the row out before the query is
                    // checked.
                    if (exclusiveQuery != null)
                    {
                        for (int i = 0; i < exclusiveQuery.Count && ok; i++)
                        {
                            if (row[exclusiveQuery[i].Key] == exclusiveQuery[i].Value)
                                ok = false;
                        }
                        if (!ok)
                            continue;
                    }

                    // Loop stops at the first mismatch because ok is part of the condition.
                    for (int i = 0; i < query.Count && ok; i++)
                    {
                        if (row[query[i].Key] != query[i].Value)
                            ok = false;
                    }
                    if (ok)
                        return keyAndRow.Key;
                }
                return "";
            }

            /// <summary>
            /// Borrows a pooled list for the single pair and hands it back to the pool after the
            /// search.
            /// </summary>
            public string GetMatch(string key, string value)
            {
                var list = ObjectPool.GetFromGenericPool<List<KeyValuePair<string, string>>>();
                list.Add(new KeyValuePair<string, string>(key, value));
                string match = GetMatch(list);
                ObjectPool.ReturnToGenericPool(list);
                return match;
            }

            public string GetMatch(string key1, string value1, string key2, string value2)
            {
                var list = ObjectPool.GetFromGenericPool<List<KeyValuePair<string, string>>>();
                list.Add(new KeyValuePair<string, string>(key1, value1));
                list.Add(new KeyValuePair<string, string>(key2, value2));
                string match = GetMatch(list);
                ObjectPool.ReturnToGenericPool(list);
                return match;
            }

            public string GetMatch(string key1, string value1, string key2, string value2, string key3, string value3)
            {
                var list = ObjectPool.GetFromGenericPool<List<KeyValuePair<string, string>>>();
                list.Add(new KeyValuePair<string, string>(key1, value1));
                list.Add(new KeyValuePair<string, string>(key2, value2));
                list.Add(new KeyValuePair<string, string>(key3, value3));
                string match = GetMatch(list);
                ObjectPool.ReturnToGenericPool(list);
                return match;
            }

            /// <summary>
            /// Appends matching row keys to matches without clearing it. Normally a row's first
            /// value must equal value1.
            /// </summary>
            public void GetMatches(string key1, string value1, ref List<string> matches, bool checkIfCellContain = false)
            {
                foreach (var keyAndRow in rows)
                {
                    var row = keyAndRow.Value;
                    bool ok = true;
                    // With checkIfCellContain, any of the cell's semicolon-separated values may
                    // equal value1. A row without that column has no values to test, so ok stays
                    // true and the row is added.
                    if (checkIfCellContain)
                    {
                        foreach (var item in row.GetCell(key1))
                        {
                            if (item != value1)
                            {
                                ok = false;
                            }
                            else
                            {
                                ok = true;
                                break;
                            }
                        }
                    }
                    else if (row[key1] != value1)
                    {
                        ok = false;
                    }
                    if (ok)
                        matches.Add(keyAndRow.Key);
                }
            }

            /// <summary>
            /// Like GetMatch, but appends every row matching all pairs instead of stopping at the
            /// first. An empty query matches every row.
            /// </summary>
            public void GetAllMatches(List<KeyValuePair<string, string>> query, ref List<string> matches)
            {
                foreach (var keyAndRow in rows)
                {
                    var row = keyAndRow.Value;
                    bool ok = true;
                    for (int i = 0; i < query.Count && ok; i++)
                    {
                        if (row[query[i].Key] != query[i].Value)
                            ok = false;
                    }
                    if (ok)
                        matches.Add(keyAndRow.Key);
                }
            }

            /// <summary>
            /// Appends each row's first value in the column when it is not already in the list, so
            /// values passed in beforehand also count as seen.
            /// </summary>
            public void GetListOfUniqueValues(string nameOfColumn, ref List<string> uniqueValues)
            {
                foreach (var keyAndRow in rows)
                {
                    var row = keyAndRow.Value;
                    if (!uniqueValues.Contains(row[nameOfColumn]))
                        uniqueValues.Add(row[nameOfColumn]);
                }
            }

            /// <summary>
            /// Picks a key with chance proportional to its weightKey value, optionally limited to
            /// rows whose matchKey cell equals matchValue. Keys defaults to every data line. With
            /// weights 10, 30 and 60, the total is 100. A draw of 0.45 gives pick 45, which drops
            /// to 35, then 5, then -55, so the third key is returned.
            /// </summary>
            public string GetWeightedMatch(string weightKey, string matchKey = null, string matchValue = null, IEnumerable<string> keys = null)
            {
                int total = 0;
                if (keys == null)
                    keys = this.keys;
                foreach (var key in keys)
                {
                    if ((matchKey == null || this[key][matchKey] == matchValue))
                        total += this[key].GetInt(weightKey);
                }

                // The draw comes from a shared deck keyed by the weight column and is scaled down
                // by 100.
                float random = GetWeightedDeck(weightKey).Next() / 100f;
                int pick = Mathf.RoundToInt(total * random);

                foreach (var key in keys)
                {
                    // Rows with zero or negative weight are never chosen, even when a draw leaves
                    // pick at 0.
                    if (this[key].GetInt(weightKey) > 0)
                    {
                        if (matchKey == null || this[key][matchKey] == matchValue)
                        {
                            pick -= this[key].GetInt(weightKey);
                            if (pick <= 0)
                                return key;
                        }
                    }
                }

                // Reached when the loop ends with pick still above zero, for example when no row
                // qualifies.
                return "";
            }

            /// <summary>
            /// Keeps one deck per weight column name in the RandomDecksCache singleton. It is
            /// created and registered on first use and reused afterwards, so every sheet weighting
            /// by the same column shares it.
            /// </summary>
            private static RandomDeck<int> GetWeightedDeck(string key)
            {
                var cache = Singleton<RandomDecksCache>.Instance;
                RandomDeck<int> deck;
                if (cache.IsRegistered(key))
                {
                    deck = cache.GetDeck<RandomDeck<int>>(key);
                }
                else
                {
                    deck = new RandomDeck<int>(RandomDeckUtilities.CreateRange(100));
                    cache.Register(key, deck);
                }
                return deck;
            }
        }

        /// <summary>
        /// One sheet line as column name mapped to an array of values. A row built with the
        /// parameterless constructor has no cells and reads as empty everywhere.
        /// </summary>
        public class DataRow
        {
            /// <summary>
            /// Shared sentinel for missing columns; the indexer recognizes it by reference.
            /// </summary>
            static readonly string[] EmptyCell = new string[0];

            Dictionary<string, string[]> cells;

            public DataRow()
            {
            }
            /// <summary>
            /// Cells past the header count are dropped. Headers without a matching cell get no
            /// entry. A repeated header keeps the later column.
            /// </summary>
            public DataRow(string[] headers, string[] cellsRaw, bool forceCommas, bool splitValuesBySemicolon = true)
            {
                // Replaces every '.' with ',' in the caller's array itself, text cells included,
                // so numbers match FloatParseInfo.
                if (forceCommas)
                {
                    for (int i = 0; i < cellsRaw.Length; i++)
                    {
                        if (cellsRaw[i].Contains("."))
                            cellsRaw[i] = cellsRaw[i].Replace(".", ",");
                    }
                }
                cells = new Dictionary<string, string[]>(cellsRaw.Length);
                for (int i = 0; i < cellsRaw.Length; i++)
                {
                    if (i < headers.Length)
                    {
                        // Splitting happens before token replacement, so text expanded from a
                        // token is never split again.
                        cells[headers[i]] = splitValuesBySemicolon ? cellsRaw[i].Split(';') : new[] { cellsRaw[i] };
                        for (int j = 0; j < cells[headers[i]].Length; j++)
                        {
                            var val = cells[headers[i]][j];
                            // Tokens stand for characters a tab-separated cell cannot hold
                            // directly: newline, double quote, apostrophe and tab.
                            val = val.Replace("<endl>", "\n");
                            val = val.Replace("<cdz>", "\"");
                            val = val.Replace("<aps>", "\'");
                            val = val.Replace("<tab>", "\t");
                            cells[headers[i]][j] = val;
                        }
                    }
                }
            }

            /// <summary>
            /// First value of the column, or "" when the column is missing.
            /// </summary>
            public string this[string key]
            {
                get
                {
                    var cell = GetCell(key);
                    if (cell != EmptyCell)
                        return cell[0];
                    return "";
                }
            }

            /// <summary>
            /// Returns the stored array, or the shared empty sentinel when the column or the whole
            /// cell map is missing.
            /// </summary>
            public string[] GetCell(string key)
            {
                if (cells != null && cells.TryGetValue(key, out string[] cell))
                {
                    return cell;
                }
                return EmptyCell;
            }

            /// <summary>
            /// Numbers are truncated toward zero, so "2,9" gives 2. Text that fails to parse counts
            /// as 0.
            /// </summary>
            public int GetInt(string key)
            {
                if (cells == null)
                    return 0;
                var cell = GetCell(key);
                if (cell.Length == 0)
                    return 0;
                // Exactly two values mean an inclusive random integer range: "3;6" calls Range(3,
                // 7), giving 3 to 6. Three or more values fall through and use only the first.
                if (cell.Length == 2)
                {
                    float.TryParse(cell[0], NumberStyles.Any, FloatParseInfo, out float min);
                    float.TryParse(cell[1], NumberStyles.Any, FloatParseInfo, out float max);
                    return Random.Range((int)min, (int)max + 1);
                }
                float.TryParse(cell[0], NumberStyles.Any, FloatParseInfo, out float value);
                return (int)value;
            }

            /// <summary>
            /// Parses with the comma-decimal culture, so "1,5" gives 1.5. Unparsable text gives 0,
            /// and three or more values use only the first.
            /// </summary>
            public float GetFloat(string key)
            {
                if (cells == null)
                    return 0f;
                var cell = GetCell(key);
                if (cell.Length == 0)
                    return 0f;
                if (cell.Length == 2)
                {
                    float.TryParse(cell[0], NumberStyles.Any, FloatParseInfo, out float min);
                    float.TryParse(cell[1], NumberStyles.Any, FloatParseInfo, out float max);
                    // The float Range includes its upper bound: "2;5" yields any value from 2 to 5.
                    return Random.Range(min, max);
                }
                float.TryParse(cell[0], NumberStyles.Any, FloatParseInfo, out float value);
                return value;
            }

            /// <summary>
            /// Exposes the row's own dictionary, which is null for a row built with the
            /// parameterless constructor.
            /// </summary>
            public Dictionary<string, string[]> GetCells()
            {
                return cells;
            }
        }


        public partial class DataSheet_Etc : DataSheetBase<DataRow_Etc>, IDataSheet
        {
            public DataSheet_Etc() : base() { }

            public DataSheet_Etc(string filePath, bool forceCommas) : base(filePath, forceCommas)
            {
            }

            /// <summary>
            /// The affix is the row id in advanced sheets, so row "combat_rules" becomes a
            /// DataRow_Etc_combat_rules when that class exists. Other rows, and non-advanced sheets
            /// where the affix is null, get a plain DataRow_Etc.
            /// </summary>
            protected override DataRow_Etc CreateRow(string[] headers, string[] cellsRaw, bool forceCommas, string affix = null)
            {
                Type t = Type.GetType("Base.GameData+DataRow_Etc_" + affix);
                if (t != null)
                    return Activator.CreateInstance(t, args: new object[] { headers, cellsRaw, forceCommas }) as DataRow_Etc;
                else
                    return new DataRow_Etc(headers, cellsRaw, forceCommas);
            }

            /// <summary>
            /// Forwards IDataSheet's indexer to the typed base indexer.
            /// </summary>
            DataRow IDataSheet.this[string key] => this[key];

            /// <summary>
            /// Each property fetches a row by id and casts it. It yields null when the row is
            /// missing, since the sentinel row is a plain DataRow_Etc, and also when no specific
            /// class existed for that id.
            /// </summary>
            public DataRow_Etc_resting_rules resting_rules { get => this["resting_rules"] as DataRow_Etc_resting_rules; }
            public DataRow_Etc_wound_identify wound_identify { get => this["wound_identify"] as DataRow_Etc_wound_identify; }
            public DataRow_Etc_nurse_rehab_mod nurse_rehab_mod { get => this["nurse_rehab_mod"] as DataRow_Etc_nurse_rehab_mod; }
            public DataRow_Etc_nurse_admission_mod nurse_admission_mod { get => this["nurse_admission_mod"] as DataRow_Etc_nurse_admission_mod; }
            public DataRow_Etc_nurse_hospital_mod nurse_hospital_mod { get => this["nurse_hospital_mod"] as DataRow_Etc_nurse_hospital_mod; }
            public DataRow_Etc_combat_rules combat_rules { get => this["combat_rules"] as DataRow_Etc_combat_rules; }
            public DataRow_Etc_dog_scout_mod dog_scout_mod { get => this["dog_scout_mod"] as DataRow_Etc_dog_scout_mod; }
            public DataRow_Etc_scouting scouting { get => this["scouting"] as DataRow_Etc_scouting; }
            public DataRow_Etc_wakeup_debuff wakeup_debuff { get => this["wakeup_debuff"] as DataRow_Etc_wakeup_debuff; }
            public DataRow_Etc_resource_creation resource_creation { get => this["resource_creation"] as DataRow_Etc_resource_creation; }
            public DataRow_Etc_feeding_times feeding_times { get => this["feeding_times"] as DataRow_Etc_feeding_times; }
            public DataRow_Etc_hunger_data hunger_data { get => this["hunger_data"] as DataRow_Etc_hunger_data; }
            public DataRow_Etc_starvation_data starvation_data { get => this["starvation_data"] as DataRow_Etc_starvation_data; }
            public DataRow_Etc_social_reactions social_reactions { get => this["social_reactions"] as DataRow_Etc_social_reactions; }
            public DataRow_Etc_loading_screen loading_screen { get => this["loading_screen"] as DataRow_Etc_loading_screen; }
            public DataRow_Etc_casualty_clearing_station casualty_clearing_station { get => this["casualty_clearing_station"] as DataRow_Etc_casualty_clearing_station; }
            public DataRow_Etc_feedback_event feedback_event { get => this["feedback_event"] as DataRow_Etc_feedback_event; }
            public DataRow_Etc_operation_event operation_event { get => this["operation_event"] as DataRow_Etc_operation_event; }
            public DataRow_Etc_reappear_chance reappear_chance { get => this["reappear_chance"] as DataRow_Etc_reappear_chance; }
            public DataRow_Etc_trauma_reappear_chance trauma_reappear_chance { get => this["trauma_reappear_chance"] as DataRow_Etc_trauma_reappear_chance; }
            public DataRow_Etc_trauma_consequence_chance trauma_consequence_chance { get => this["trauma_consequence_chance"] as DataRow_Etc_trauma_consequence_chance; }
            public DataRow_Etc_admission_modifiers admission_modifiers { get => this["admission_modifiers"] as DataRow_Etc_admission_modifiers; }
            public DataRow_Etc_timeline_music_data timeline_music_data { get => this["timeline_music_data"] as DataRow_Etc_timeline_music_data; }
            public DataRow_Etc_resource_icon resource_icon { get => this["resource_icon"] as DataRow_Etc_resource_icon; }
            public DataRow_Etc_upgrade_rules upgrade_rules { get => this["upgrade_rules"] as DataRow_Etc_upgrade_rules; }
            public DataRow_Etc_rest_data rest_data { get => this["rest_data"] as DataRow_Etc_rest_data; }
            public DataRow_Etc_combat_power combat_power { get => this["combat_power"] as DataRow_Etc_combat_power; }
            public DataRow_Etc_sending_soldiers sending_soldiers { get => this["sending_soldiers"] as DataRow_Etc_sending_soldiers; }
            public DataRow_Etc_tooltip_data tooltip_data { get => this["tooltip_data"] as DataRow_Etc_tooltip_data; }
        }
    }
}
