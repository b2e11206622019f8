using UnityEngine.Video;

namespace Base
{
    /// <summary>
    /// Groups of game-wide events; each holder is created once with this object and never replaced
    /// from outside.
    /// </summary>
    public class GenericEvents : Events.EventsHolder
    {
        /// <summary>
        /// Image prompt events.
        /// </summary>
        public ImagePromptHolder ImagePrompt { get; private set; } = new ImagePromptHolder();
        public class ImagePromptHolder
        {
            /// <summary>
            /// Value type, so each subscriber receives its own copy of the fields.
            /// </summary>
            public struct ImagePromptData
            {
                public string Header;
                public string Subheader;
                public string Body;
                public UnityEngine.Sprite Image;
                public bool Pause;
                public bool DontHideHUD;
                public float Lifetime;
                public string VoiceOver;

                public ImagePromptData(string header, string subheader, string body, UnityEngine.Sprite image, bool pause, bool dontHideHUD, float lifeTime, string voiceOver)
                {
                    this.Header = header;
                    this.Subheader = subheader;
                    this.Body = body;
                    this.Image = image;
                    this.Pause = pause;
                    this.DontHideHUD = dontHideHUD;
                    this.Lifetime = lifeTime;
                    this.VoiceOver = voiceOver;
                }
            }

            /// <summary>
            /// Fires when should open image prompt.
            /// Parameter: resource.
            /// </summary>
            public Events.Event<string, ImagePromptData> OnOpen = new Events.Event<string, ImagePromptData>();

            /// <summary>
            /// Fires when prompts should close by user input.
            /// </summary>
            public Events.Event<string> OnClose = new Events.Event<string>();

            /// <summary>
            /// Fires when image prompts gets stacked and will wait to be unpaused.
            /// </summary>
            public Events.Event OnPromptsStacked = new Events.Event();

            /// <summary>
            /// Fires when letters shown screen.
            /// </summary>
            public Events.Event OnLettersShown = new Events.Event();
        }

        /// <summary>
        /// Info prompt events.
        /// </summary>
        public InfoPromptHolder Info { get; private set; } = new InfoPromptHolder();
        /// <summary>
        /// Holder for queued info prompts.
        /// </summary>
        public class InfoPromptHolder
        {
            /// <summary>
            /// Fires when prompt should be queued.
            /// </summary>
            public Events.Event<string, string, UnityEngine.Sprite, VideoClip> OnQueue = new Events.Event<string, string, UnityEngine.Sprite, VideoClip>();

            /// <summary>
            /// Fires when prompt should be closed.
            /// </summary>
            public Events.Event OnClose = new Events.Event();
        }

        /// <summary>
        /// Visible UI events.
        /// </summary>
        public UIHolder UI { get; private set; } = new UIHolder();
        public class UIHolder
        {
            /// <summary>
            /// Fires when main UI visibility should be toggled.
            /// Parameter: visibility flag.
            /// </summary>
            public Events.Event<bool> OnToggle = new Events.Event<bool>();

            /// <summary>
            /// Fires when simple UI visibility should be toggled.
            /// Parameter: visibility flag.
            /// </summary>
            public Events.Event<bool> OnToggleSimple = new Events.Event<bool>();

            /// <summary>
            /// Fires when progress clock visibility should be toggled.
            /// Parameter: visibility flag.
            /// </summary>
            public Events.Event<bool> OnToggleClock = new Events.Event<bool>();

            /// <summary>
            /// Fires when building view visibility should be toggled.
            /// Parameter: visibility flag.
            /// </summary>
            public Events.Event<bool> OnToggleBuildingView = new Events.Event<bool>();

            /// <summary>
            /// Fires when UI needs to be faded on screen.
            /// </summary>
            public Events.Event<UnityEngine.GameObject> OnFadeUIOn = new Events.Event<UnityEngine.GameObject>();

            /// <summary>
            /// Fires when UI needs to be faded off screen.
            /// </summary>
            public Events.Event<UnityEngine.GameObject> OnFadeUIOff = new Events.Event<UnityEngine.GameObject>();
        }

        /// <summary>
        /// Commnication events.
        /// </summary>
        public CommunicateHolder Communicate { get; private set; } = new CommunicateHolder();
        /// <summary>
        /// The callback object is the first argument, so listeners can subscribe to one specific
        /// callback through the per-instance overload.
        /// </summary>
        public class CommunicateHolder
        {
            /// <summary>
            /// Fires when message to enqueue should be issued.
            /// Parameters: message callback.
            /// </summary>
            public Events.Event<ICommunicateCallback> OnIssue = new Events.Event<ICommunicateCallback>();

            /// <summary>
            /// Fires when communication has finished.
            /// Parameters: identifier and message callback.
            /// </summary>
            public Events.Event<string, ICommunicateCallback> OnFinish = new Events.Event<string, ICommunicateCallback>();
        }

        /// <summary>
        /// Communication choice events.
        /// </summary>
        public ChoicePromptHolder ChoicePrompt { get; private set; } = new ChoicePromptHolder();
        public class ChoicePromptHolder
        {
            /// <summary>
            /// Value type passed by copy to each OnAddChoice subscriber.
            /// </summary>
            public struct CommunicateChoiceInfo
            {
                public string header;
                public string contents;
                public string lockedText;
                public bool isDefault;

                /// <summary>
                /// lockedText is set to null explicitly because a struct constructor must assign
                /// every field.
                /// </summary>
                public CommunicateChoiceInfo(string header, string contents, bool isDefault = false)
                {
                    this.header = header;
                    this.contents = contents;
                    this.isDefault = isDefault;
                    this.lockedText = null;
                }

                public CommunicateChoiceInfo(string header, string contents, string lockedText, bool isDefault = false)
                {
                    this.header = header;
                    this.contents = contents;
                    this.lockedText = lockedText;
                    this.isDefault = isDefault;
                }
            }

            /// <summary>
            /// Fires when message should be opened.
            /// Parameter: callback, pauses.
            /// </summary>
            public Events.Event<ICommunicateChoiceCallback, bool, bool> OnOpen = new Events.Event<ICommunicateChoiceCallback, bool, bool>();

            /// <summary>
            /// Fires when message should be force closed.
            /// </summary>
            public Events.Event ForceClose = new Events.Event();

            /// <summary>
            /// Fires when message option has been chosen.
            /// Parameters: identifier, message callback and choice index.
            /// </summary>
            public Events.Event<string, ICommunicateChoiceCallback, int> OnOption = new Events.Event<string, ICommunicateChoiceCallback, int>();

            /// <summary>
            /// Fires when choice should be added.
            /// </summary>
            public Events.Event<CommunicateChoiceInfo> OnAddChoice = new Events.Event<CommunicateChoiceInfo>();
        }

        /// <summary>
        /// Visual events.
        /// </summary>
        public VisualHolder Visual { get; private set; } = new VisualHolder();
        /// <summary>
        /// Holder for screen effect toggles.
        /// </summary>
        public class VisualHolder
        {
            /// <summary>
            /// Fires when desaturation should be turned on.
            /// Parameter: color, alpha.
            /// </summary>
            public Events.Event<UnityEngine.Vector3, float> OnDesaturateViewOn = new Events.Event<UnityEngine.Vector3, float>();

            /// <summary>
            /// Fires when desaturation should be turned off.
            /// Parameter: none.
            /// </summary>
            public Events.Event OnDesaturateViewOff = new Events.Event();

            /// <summary>
            /// Fires when PP toggle should be called.
            /// Parameter: toggle flag.
            /// </summary>
            public Events.Event<bool> OnTogglePP = new Events.Event<bool>();
        }


        /// <summary>
        /// Camera events.
        /// </summary>
        public CameraHolder Camera { get; private set; } = new CameraHolder();
        /// <summary>
        /// Holder for camera state and bounds requests.
        /// </summary>
        public class CameraHolder
        {
            /// <summary>
            /// Fires when camera state change should be applied.
            /// Parameters: state name.
            /// </summary>
            public Events.Event<string> OnCameraCustomStateChange = new Events.Event<string>();

            /// <summary>
            /// Fires when camera bounds change should be applied.
            /// Parameters: bounds group.
            /// </summary>
            public Events.Event<int> OnCameraBoundsChange = new Events.Event<int>();
        }

        /// <summary>
        /// Time events.
        /// </summary>
        public TimeHolder Time { get; private set; } = new TimeHolder();
        /// <summary>
        /// Holder for pause and time scale notices.
        /// </summary>
        public class TimeHolder
        {
            /// <summary>
            /// Fires when game should be paused.
            /// Parameter: toggle UI.
            /// </summary>
            public Events.Event<bool> OnPause = new Events.Event<bool>();

            /// <summary>
            /// Fires when game should be unpaused.
            /// Parameter: toggle UI.
            /// </summary>
            public Events.Event<bool> OnUnpause = new Events.Event<bool>();

            /// <summary>
            /// Fires when pause mask was changed.
            /// </summary>
            public Events.Event OnPauseMaskChanged = new Events.Event();

            /// <summary>
            /// Fires when time scale got changed.
            /// </summary>
            public Events.Event OnScaleChange = new Events.Event();
        }

        /// <summary>
        /// Overlay events.
        /// </summary>
        public OverlayHolder Overlay { get; private set; } = new OverlayHolder();
        /// <summary>
        /// Holder for overlay and title screen events.
        /// </summary>
        public class OverlayHolder
        {
            /// <summary>
            /// Fires when prompts should be shown in overlay.
            /// Parameter: caption panel toggle state, duration.
            /// </summary>
            public Events.Event<bool, float> OnToggle = new Events.Event<bool, float>();

            /// <summary>
            /// Fires when overlay should set image.
            /// Parameter: image.
            /// </summary>
            public Events.Event<UnityEngine.Sprite> OnImageChange = new Events.Event<UnityEngine.Sprite>();


            /// <summary>
            /// Fires when overlay should enter title screen.
            /// </summary>
            public Events.Event<string, string, float> OnTitleScreen = new Events.Event<string, string, float>();

            /// <summary>
            /// Fires when title screen is skipped early.
            /// </summary>
            public Events.Event OnTitleScreenSkip = new Events.Event();

            /// <summary>
            /// Fires when title screen ends showing (not ended, just max visibility have been reached).
            /// </summary>
            public Events.Event OnTitleScreenShowingEnd = new Events.Event();
        }

        /// <summary>
        /// Save state events.
        /// </summary>
        public SaveStateHolder SaveState { get; private set; } = new SaveStateHolder();
        /// <summary>
        /// Parameterless save and load requests; listeners get no state through the event.
        /// </summary>
        public class SaveStateHolder
        {
            /// <summary>
            /// Fires when save should be written.
            /// </summary>
            public Events.Event OnSave = new Events.Event();

            /// <summary>
            /// Fires when chapter save should be written.
            /// </summary>
            public Events.Event OnChapterSave = new Events.Event();

            /// <summary>
            /// Fires when save should be loaded.
            /// </summary>
            public Events.Event OnLoad = new Events.Event();

            /// <summary>
            /// Fires when chapter save should be loaded.
            /// </summary>
            public Events.Event OnChapterLoad = new Events.Event();

            /// <summary>
            /// Fires when chapter save fails to load.
            /// </summary>
            public Events.Event OnChapterLoadFailed = new Events.Event();
        }

        /// <summary>
        /// Sound events.
        /// </summary>
        public SoundHolder Sounds { get; private set; } = new SoundHolder();
        /// <summary>
        /// Holder for 2D sound requests keyed by event name.
        /// </summary>
        public class SoundHolder
        {
            /// <summary>
            /// Fires when 2d sound should be played.
            /// Parameter: event name.
            /// </summary>
            public Events.Event<string> OnPlay2DSound = new Events.Event<string>();

            /// <summary>
            /// Fires when 2d sound should be stopped.
            /// Parameter: event name.
            /// </summary>
            public Events.Event<string> OnStop2DSound = new Events.Event<string>();
        }

        /// <summary>
        /// Subtitle events.
        /// </summary>
        public SubtitlesHolder Subtitles { get; private set; } = new SubtitlesHolder();
        /// <summary>
        /// Holder for subtitle preparation and display.
        /// </summary>
        public class SubtitlesHolder
        {
            /// <summary>
            /// Fires when subtitle resource should be prepared.
            /// </summary>
            public Events.Event<SubtitlesResource> OnPrepareSubtitles = new Events.Event<SubtitlesResource>();

            /// <summary>
            /// Fires when subtitles should start displaying.
            /// </summary>
            public Events.Event OnStartDisplayingSubtitles = new Events.Event();


            /// <summary>
            /// Fires when subtitles should stop displaying.
            /// </summary>
            public Events.Event OnStopDisplayingSubtitles = new Events.Event();
        }

        /// <summary>
        /// Cinematic events.
        /// </summary>
        public CinematicHolder Cinematics { get; private set; } = new CinematicHolder();
        /// <summary>
        /// The VideoPlayer is the instance key, so listeners can follow one player alone.
        /// </summary>
        public class CinematicHolder
        {
            /// <summary>
            /// Fires when cinematic has started playing.
            /// </summary>
            public Events.Event<VideoPlayer> OnCinematicStarted = new Events.Event<VideoPlayer>();

            /// <summary>
            /// Fires when cinematic as has ended.
            /// </summary>
            public Events.Event<VideoPlayer> OnCinematicEnded = new Events.Event<VideoPlayer>();
        }

        /// <summary>
        /// Fires whenever temp param should be changed.
        /// Argument: id of a 'TempParam'.
        /// </summary>
        public Events.Event<string> OnTempParamChange = new Events.Event<string>();

        /// <summary>
        /// Fires whenever languages changed.
        /// </summary>
        public Events.Event OnLanguageChanged = new Events.Event();

        /// <summary>
        /// Fires whenever options changed.
        /// </summary>
        public Events.Event<string> OnOptionsChanged = new Events.Event<string>();

        /// <summary>
        /// Fires whenever achievement was unlocked.
        /// </summary>
        public Events.Event<string> OnAchievementUnlocked = new Events.Event<string>();

        /// <summary>
        /// Fires whenever cheat is called.
        /// </summary>
        public Events.Event<string, int> OnCheat = new Events.Event<string, int>();

        /// <summary>
        /// Fires whenever controller changes from keyboard to gamepad or vice versa.
        /// </summary>
        public Events.Event OnControllerStateChange = new Events.Event();
    }
}
