// Stand-in for Steamworks.NET and its SteamManager (no Steam client runs here, so Steam is never initialized
// and every Steam call answers that nothing was done).
namespace Steamworks
{
    public static class SteamManager
    {
        public static bool Initialized => false;
    }

    public struct CSteamID
    {
        public ulong m_SteamID;
    }

    public static class SteamUser
    {
        public static CSteamID GetSteamID() => default;
    }

    public static class SteamUserStats
    {
        public static bool RequestCurrentStats() => false;
        public static bool ResetAllStats(bool bAchievementsToo) => false;
        public static bool SetAchievement(string pchName) => false;
        public static bool StoreStats() => false;

        public static bool GetAchievement(string pchName, out bool pbAchieved)
        {
            pbAchieved = false;
            return false;
        }
    }
}
