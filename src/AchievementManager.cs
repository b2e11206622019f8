/*
 * Keeps the achievement list and each achievement's unlocked flag in static tables, which the
 * constructor fills from a tab-separated text resource. The constructor then creates the
 * Steam-backed AchievementsPC and asks it to refresh, which calls back into MarkAsUnlocked for
 * each achievement Steam reports. UnlockAchievement goes the other way: it tells the back end,
 * then updates the local table. The other static methods only read these tables, so they rely on
 * the constructor having run first. An achievement's position in the list is its console number,
 * and the resource's second column gives its console ID.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Base{
    public class AchievementManager : Singleton<AchievementManager>{
        /// <summary>
        /// Created in the constructor. UnlockAchievement is static, so it reaches this field
        /// through the singleton Instance.
        /// </summary>
        private AchievementOverseer achievementBackEnd;

        /// <summary>
        /// Unlocked flag per achievement name. Loaded entries start false and are only ever
        /// switched to true.
        /// </summary>
        private static Dictionary<string,bool> _achievementStates;
        private static Dictionary<string, string> _achievementConsoleIDs;
        /// <summary>
        /// Names in file order, and a name's index here is its console number. A name repeated in
        /// the file appears twice here but only once in the dictionaries.
        /// </summary>
        private static List<string> _achievementNames;

        public static IEnumerable<string> AchievementNames => _achievementNames;
      
        public AchievementManager()
        {
            // A missing asset gives null and takes the else branch.
            TextAsset achievementListAsset = Resources.Load("AchievementsList") as TextAsset;
            if (achievementListAsset)
            {
                string[] achievementsText = achievementListAsset.text.Split('\n');
                _achievementNames = new List<string>(achievementsText.Length);
                _achievementStates = new Dictionary<string, bool>(achievementsText.Length);
                _achievementConsoleIDs = new Dictionary<string, string>(achievementsText.Length);
                
                
                for (int i = 0; i < achievementsText.Length; i++)
                {
                    // Each line should read name, a tab, then console ID, so a line such as
                    // FirstWin, tab, ACH_01 gives name FirstWin and ID ACH_01. Trim also removes a
                    // trailing carriage return left by Windows line endings. Blank lines and lines
                    // without exactly two columns are skipped.
                    string[] kvp = achievementsText[i].Trim().Split('\t');
                    if (kvp.Length == 2)
                    {
                        string name = kvp[0].Trim();
                        string consoleID = kvp[1].Trim();
                        // Skips the header row. A row is also dropped if either column alone
                        // equals its header word.
                        if (name != "name" && consoleID != "console_id")
                        {
                            _achievementNames.Add(name);
                            _achievementConsoleIDs[name] = consoleID;
                            _achievementStates[name] = false;
                        }
                    }
                }
            }
            else
            {
                // Without the resource, only the state dictionary is created here. The names list
                // and the console-ID map are not assigned.
                _achievementStates = new Dictionary<string, bool>(0);                
            }

            // This runs after the tables are filled because the refresh walks AchievementNames and
            // may call MarkAsUnlocked straight away.
            achievementBackEnd = new AchievementsPC();
            if (achievementBackEnd != null)
                achievementBackEnd.RefreshAchievementStates();
        }

        public void Initialize() { }

        public static void UnlockAchievement(string name)
        {
            // The back end is told first. The unlock is then recorded locally whether or not the
            // back end acted on it.
            Singleton<AchievementManager>.Instance.achievementBackEnd.UnlockAchievement(name);
            MarkAsUnlocked(name);
        }

        public static void MarkAsUnlocked(string name)
        {
            // The indexer adds a name that was never loaded, so CountUnlockedAchievements can then
            // exceed GetTotalAchievementsCount. The event fires on every call, including repeats
            // and calls made by the back-end refresh.
            _achievementStates[name] = true;
            Events.Generic.OnAchievementUnlocked.Invoke(name);
        }

        public static bool IsUnlocked(string name)
        {
            // An unknown name leaves the out value at its default, so it reads as locked.
            _achievementStates.TryGetValue(name, out bool unlocked);
            return unlocked;
        }

        /// <returns>The number of unlocked achievements.</returns>
        public static int CountUnlockedAchievements()
        {
            int numUnlocked = 0;
            foreach (KeyValuePair<string, bool> kvp in _achievementStates)
            {
                if (kvp.Value)
                    ++numUnlocked;
            }

            return numUnlocked;
        }

        /// <returns>The total number of achievements.</returns>
        public static int GetTotalAchievementsCount()
        {
            // Counts list entries, so a duplicated line counts twice and names added only by
            // MarkAsUnlocked are not counted.
            return _achievementNames.Count;
        }

        /// <returns>
        /// The achievement's console ID. 
        /// It may be different from the achievement's name.
        /// </returns>
        public static string GetAchievementConsoleID(string achievement)
        {
            // Returns null for a name that has no console ID.
            _achievementConsoleIDs.TryGetValue(achievement, out string consoleID);
            return consoleID;
        }

        /// <returns>The achievement name with the given console ID.</returns>
        public static string GetAchievementNameFromConsoleID(string consoleID)
        {
            // Linear scan. If two names share a console ID, the one found first in dictionary
            // enumeration order is returned.
            foreach (KeyValuePair<string, string> kvp in _achievementConsoleIDs) {
                if (kvp.Value == consoleID) { 
                    return kvp.Key; 
                } 
            } 
            return null;
        }

        /// <summary>
        /// Gets the integer representation of an achievement 
        /// console ID. This is NOT the achievement console id. 
        /// </summary>
        public static int GetAchievementConsoleNumber(string achievement)
        {
            // Returns the name's index in file order, or -1 when the name is absent. For a
            // duplicated name, this is its first position.
            return _achievementNames.IndexOf(achievement);
        }

        /// <returns>The name of the achievement with the given console number.</returns>
        public static string GetAchievementByConsoleNumber(int id)
        {
            if (id < 0 || id >= _achievementNames.Count) { return null; } // out of bounds
            // Inverse of GetAchievementConsoleNumber, so number 0 is the first name in the file.
            return _achievementNames[id];
        }
    }
}
