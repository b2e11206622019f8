using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
    /// <summary>
    /// Pauses and time blocks: while any pause bit or any time block is on, Time.timeScale is 0.
    /// </summary>
    public static class GameSpeedManager
    {
        [Flags]
        public enum PauseType
        {
            External = 1,
            IGM = 2,
            UI_Secondary = 4
        }

        public enum Preset
        {
            Regular
        }

        static readonly Dictionary<object, Preset> _blocks = new Dictionary<object, Preset>();
        static bool _toggleUI;

        public static PauseType PauseMask { get; private set; }

        public static bool IsPaused => PauseMask != 0;

        public static bool CheckPauseMarker(PauseType mask)
        {
            return (PauseMask & mask) != 0;
        }

        public static void Pause(PauseType type, bool toggleUI)
        {
            bool wasPaused = IsPaused;
            PauseMask |= type;
            if (!wasPaused)
            {
                _toggleUI = toggleUI;
                Events.Generic.Time.OnPause.Invoke(toggleUI);
            }
            Events.Generic.Time.OnPauseMaskChanged.Invoke();
            ApplyScale();
        }

        /// <summary>
        /// OnUnpause gets the toggle UI flag of the pause that started it.
        /// </summary>
        public static void Unpause(PauseType type)
        {
            if ((PauseMask & type) == 0)
            {
                return;
            }

            PauseMask &= ~type;
            if (!IsPaused)
            {
                Events.Generic.Time.OnUnpause.Invoke(_toggleUI);
            }
            Events.Generic.Time.OnPauseMaskChanged.Invoke();
            ApplyScale();
        }

        public static void BlockTime(object key, Preset preset)
        {
            _blocks[key] = preset;
            ApplyScale();
        }

        public static void UndoBlock(object key)
        {
            _blocks.Remove(key);
            ApplyScale();
        }

        static void ApplyScale()
        {
            float scale = IsPaused || _blocks.Count > 0 ? 0f : 1f;
            if (scale == Time.timeScale)
            {
                return;
            }

            Time.timeScale = scale;
            Events.Generic.Time.OnScaleChange.Invoke();
        }
    }
}
