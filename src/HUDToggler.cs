/*
 * Shows or hides the CanvasGroup on this object on UI toggle events, setting alpha to full or zero
 * and matching interactability to the state.
 */
using UnityEngine;

namespace Base {
    public class HUDToggler : MonoBehaviour {
        private CanvasGroup canvasGroup;
        
        private void Awake() {
            canvasGroup = GetComponent<CanvasGroup>();
            Events.Generic.UI.OnToggle += OnUIToggle;
        }

        private void OnDestroy() {
            Events.Generic.UI.OnToggle -= OnUIToggle;
        }

        private void OnUIToggle(bool state) {
            canvasGroup.alpha = state ? 1f : 0f;
            canvasGroup.interactable = state;
        }
    }
}
