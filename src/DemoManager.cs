/*
 * Decides which upgrades may be used in a demo build by checking an ID against a fixed list.
 * UPGRADE_NOT_ALLOWED holds the string key to use when a check fails.
 */
using System;
using UnityEngine;

namespace Base
{
    public class DemoManager : Singleton<AchievementManager>
    {
        public static string UPGRADE_NOT_ALLOWED = "HUD_Upgrade_not_allowed_DEMO";
        static string[] allowedUpgrades = new[]
        {
            "RWH_U1",
            "GWH_U1",
            "BWH_U1",
            "ADM_U1",
            "CCS_U1",
            "RHB_U1",
            "EGI_U1",
            "PHM_U1",
            "WRH_U1",
            "FKT_U1",
            "HOU_U1",
        };
        public static bool IsUpgradeAvalilableInDemo(string upgradeId)
        {
            // The match is exact and case-sensitive, so null or any ID not in the list returns
            // false.
            return Array.IndexOf(allowedUpgrades, upgradeId) > -1;
        }
    }
}
