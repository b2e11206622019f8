/*
 * Singleton that shows a video's raw image and steps through subtitles once per unscaled second.
 * The event subscriptions are chained. Preparing subtitles starts listening for the start event.
 * Starting enables the image, begins the clock and listens for the stop event, and stopping clears
 * the subtitles and hides everything. While playing, _timePlayed counts seconds since start and
 * _subtitleDuration counts seconds the current line has been shown; a _timePlayed of -1 marks the
 * idle state.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

namespace Base {
    public class HUDVideo : MonoSingleton<HUDVideo> {
        public static VideoPlayer VideoPlayer => Instance == null ? null : Instance.videoPlayer;

        [SerializeField]
        private VideoPlayer videoPlayer;
        [SerializeField]
        private TMP_Text subtitleText;

        private SubtitlesResource _currentSubtitles;
        private int _currentIndex = 0;
        private int _subtitleDuration = 0;
        private int _timePlayed = 0;
        private int _timeDelay = 0;
        private RawImage _rawImage;
        private float _rareUpdateTimer;

        /// <summary>
        /// Past the last entry this yields the default Subtitle, whose IsValid is false, and that
        /// is what stops Update from ticking.
        /// </summary>
        private Subtitle _currentSubtitle => (_currentSubtitles == null || _currentIndex >= _currentSubtitles.Subtitles.Count) ?
            default :
            _currentSubtitles.Subtitles[_currentIndex];

        public override void Awake() {
            base.Awake();
            _rawImage = videoPlayer.GetComponent<RawImage>();

            // int.MaxValue and -1 mark that no line is shown and that playback has not started.
            _subtitleDuration = int.MaxValue;
            _timePlayed = -1;

            Events.Generic.Subtitles.OnPrepareSubtitles += OnPrepareSubtitles;
        }

        public void OnPrepareSubtitles(SubtitlesResource subtitles) {
            // A null resource keeps whatever subtitles were set before, but the start listener is
            // still added.
            if (subtitles != null) {
                _currentSubtitles = subtitles;
                _currentIndex = 0;
            }

            Events.Generic.Subtitles.OnStartDisplayingSubtitles += OnStartDisplayingSubtitles;
        }

        private void Update() {
            if (_currentSubtitles == null || _timePlayed < 0 || !_currentSubtitle.IsValid) {
                return;
            }

            _rareUpdateTimer += Time.unscaledDeltaTime;
            if (_rareUpdateTimer < 1f) {
                return;
            }

            RareUpdate();
        }

        private void RareUpdate() {
            // Subtracting one keeps the leftover fraction, so ticks stay aligned to whole seconds.
            _rareUpdateTimer--;
            _timePlayed++;
            _subtitleDuration++;

            if (subtitleText.gameObject.activeInHierarchy) {
                // A shown line advances once its count exceeds its duration: a line shown at
                // second 5 with duration 3 is replaced at second 9.
                if (_subtitleDuration > _currentSubtitle.duration) {
                    _currentIndex++;
                }
                else {
                    return;
                }
            }

            TryDisplaySubtitle();
        }

        public void OnStartDisplayingSubtitles() {
            _rawImage.enabled = true;

            if (_currentSubtitles != null) {
                _timePlayed = 0;
                TryDisplaySubtitle();
            }

            Events.Generic.Subtitles.OnStartDisplayingSubtitles -= OnStartDisplayingSubtitles;
            Events.Generic.Subtitles.OnStopDisplayingSubtitles += OnStopDisplayingSubtitles;
        }

        private void TryDisplaySubtitle() {
            // A line is held back until its start second; while hidden, each tick comes straight
            // here to try again.
            if (_timePlayed < _currentSubtitle.time) {
                subtitleText.gameObject.SetActive(false);
                return;
            }

            if (_currentIndex >= _currentSubtitles.Subtitles.Count) {
                subtitleText.gameObject.SetActive(false);
                _subtitleDuration = int.MaxValue;
                return;
            }

            // The line's key is looked up in the current language table.
            subtitleText.SetText(GameData.Lang[_currentSubtitle.lockit]);
            _subtitleDuration = 0;
            _timeDelay = _currentSubtitle.duration;

            subtitleText.gameObject.SetActive(true);
        }

        private void OnStopDisplayingSubtitles() {
            _currentSubtitles = null;
            _timePlayed = -1;
            subtitleText.gameObject.SetActive(false);
            _rawImage.enabled = false;

            Events.Generic.Subtitles.OnStopDisplayingSubtitles -= OnStopDisplayingSubtitles;
        }

        public override void OnDestroy() {
            base.OnDestroy();
            _rawImage.enabled = false;

            Events.Generic.Subtitles.OnPrepareSubtitles -= OnPrepareSubtitles;
            Events.Generic.Subtitles.OnStartDisplayingSubtitles -= OnStartDisplayingSubtitles;
            Events.Generic.Subtitles.OnStopDisplayingSubtitles -= OnStopDisplayingSubtitles;
        }
    }
}
