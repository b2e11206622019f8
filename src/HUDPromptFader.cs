/*
 * Dims the HUD while at least one object asks for it. Requests are counted in a list of objects:
 * the first request raises the target to 1, and removing the last drops it to 0. Update eases a
 * shared level toward the target, driving both the overlay colour's alpha and the canvas group's
 * alpha from it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Base {
    public class HUDPromptFader : MonoBehaviour {
        private const float CANVAS_GROUP_ALPHA_TARGET = 0.55f;
        private const float OVERLAY_ALPHA_TARGET = 0.65f;
        [SerializeField]
        private CanvasGroup canvasGroup;
        [SerializeField]
        private Image overlay;

        private float _current;
        private float _target;
        private Color _color;
        private List<GameObject> _fadeObjects = new List<GameObject>();

        private void Awake() {
            Events.Generic.UI.OnFadeUIOn += FadeBy;
            Events.Generic.UI.OnFadeUIOff += FadeOutBy;

            if (overlay) {
                if (overlay.raycastTarget) {
                    // The overlay must not catch pointer events meant for the UI beneath it.
                    overlay.raycastTarget = false;
                }
                _color = overlay.color;
                overlay.enabled = false;
            }
        }

        private void OnDestroy() {
            Events.Generic.UI.OnFadeUIOn -= FadeBy;
            Events.Generic.UI.OnFadeUIOff -= FadeOutBy;

            _fadeObjects.Clear();
        }

        private void FadeBy(GameObject target) {
            // Adding the same object twice needs two removals before the fade ends.
            _fadeObjects.Add(target);
            if (_fadeObjects.Count == 1) {
                Fade(true);
            }
        }
        private void FadeOutBy(GameObject target) {
            _fadeObjects.Remove(target);
            if (_fadeObjects.Count == 0) {
                Fade(false);
            }
        }

        private void Fade(bool state) {
            _target = state ? 1 : 0;
            if (state && overlay && !overlay.enabled) {
                overlay.enabled = true;
            }
        }

        private void Update() {
            if (Mathf.Approximately(_current, _target)) {
                return;
            }

            // Moves 2.8 per unscaled second, so a full fade takes about 0.36 seconds even when the
            // time scale is 0.
            _current = Mathf.MoveTowards(_current, _target, Time.unscaledDeltaTime * 2.8f);

            if (overlay) {
                overlay.color = new Color(_color.r, _color.g, _color.b, _current * OVERLAY_ALPHA_TARGET);
            }

            if (canvasGroup) {
                canvasGroup.alpha = Mathf.Lerp(1, CANVAS_GROUP_ALPHA_TARGET, _current);
            }

            // The overlay is switched off once it has fully faded out, and the next fade-in
            // enables it again.
            if (overlay && Mathf.Approximately(_current, 0)) {
                overlay.enabled = false;
            }
        }
    }
}
