/*
 * Steam implementation of the achievement back end, built on Steamworks.NET's SteamUserStats.
 * Unlock and reset do nothing when SteamManager is not initialized. The refresh instead waits in a
 * coroutine until Steam is ready, then pushes Steam's unlocked flags into AchievementManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Steamworks;
using static Base.GameSave;

namespace Base{
    public class AchievementsPC : AchievementOverseer{
        
        public AchievementsPC(){
            if(!SteamManager.Initialized)
                return;
            SteamUserStats.RequestCurrentStats();
        }

        public override void ResetAll(){
            if (!SteamManager.Initialized) return;
            SteamUserStats.ResetAllStats(true);
        }

        public override void UnlockAchievement(string achievement){
            if(!SteamManager.Initialized)
                return;
            SteamUserStats.SetAchievement(achievement);
            // SetAchievement only changes the local copy; StoreStats sends the change to Steam.
            SteamUserStats.StoreStats();
        }

        public override void RefreshAchievementStates(){
            CoroutineDummy.StartCoroutine(RefreshAchievementStatesDelayed());
        }

        IEnumerator RefreshAchievementStatesDelayed(){
            while (!SteamManager.Initialized)
                yield return null;
            foreach (string achievementName in AchievementManager.AchievementNames) {
                // The Steam query uses the achievement name itself as the API name, not its
                // console ID.
                SteamUserStats.GetAchievement(achievementName, out bool unlocked);
                if (unlocked) {
                    AchievementManager.MarkAsUnlocked(achievementName);
                }
            }
        }
    }
}
