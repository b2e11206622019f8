/*
 * Carries the settings of one on-screen message: its text, look, timing, how it is shown and an
 * optional action. CommunicatesHolder reads Notification to choose between a side notification and
 * a prompt, and reads Timer to pick the timed pool. CommunicatePromptCenter uses Timer as a
 * display time. A default-constructed value has Notification None, so the holder drops it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base {
    public struct CallbackParam {
        public enum TimerEndEffect {
            Dispose,
            ForceShow
        }

        public enum NotificationFormat {
            None,
            Notification,
            Prompt
        }

        public int CommunicateType;
        public Color CommunicateColor;
        public List<int> HidesCommunicates;

        public string Communicate;
        public Sprite Image;

        public float Timer;
        public bool AutoEnd;
        public bool StayOnTop;
        public TimerEndEffect TimerEnd;

        public NotificationFormat Notification;

        public Action Callback;

        /// <summary>
        /// Short form: every other field gets a neutral value, with Timer 0 (so the holder takes
        /// the untimed pool) and TimerEnd Dispose, unlike the full constructor's ForceShow default.
        /// </summary>
        public CallbackParam(string communicate, bool autoEnd = true) {
            Communicate = communicate;

            CommunicateType = 0;
            CommunicateColor = Color.white;
            HidesCommunicates = null;
            Image = null;
            StayOnTop = false;
            Timer = 0;
            TimerEnd = TimerEndEffect.Dispose;
            AutoEnd = autoEnd;
            Notification = NotificationFormat.Notification;
            Callback = null;
        }

        public CallbackParam(string communicate, int type, Color color, List<int> hides, Sprite image, float time, TimerEndEffect endEffect = TimerEndEffect.ForceShow, bool autoEnd = true, NotificationFormat notification = NotificationFormat.Notification, bool stayOnTop = false, Action callback = null) {
            Communicate = communicate;

            CommunicateType = type;
            CommunicateColor = color;
            HidesCommunicates = hides;
            Image = image;
            Timer = time;
            TimerEnd = endEffect;
            AutoEnd = autoEnd;
            StayOnTop = stayOnTop;
            Notification = notification;

            Callback = callback;
        }
    }
}
