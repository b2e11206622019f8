/*
 * Abstract back end that AchievementManager calls to reset, unlock and refresh achievements.
 */
namespace Base{
    public abstract class AchievementOverseer{
        public abstract void ResetAll();
        public abstract void UnlockAchievement(string name);
        public abstract void RefreshAchievementStates();
    }
}
