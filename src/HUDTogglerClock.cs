/*
 * Sets every object in objectsToToggle active or inactive to match each clock toggle event; it
 * subscribes in Awake and unsubscribes in OnDestroy.
 */
using UnityEngine;

namespace Base {
    public class HUDTogglerClock : MonoBehaviour {
        [SerializeField]
        private GameObject[] objectsToToggle;

        private void Awake() {
            Events.Generic.UI.OnToggleClock += OnUIToggle;
        }

        private void OnDestroy() {
            Events.Generic.UI.OnToggleClock -= OnUIToggle;
        }

        private void OnUIToggle(bool state) {
            foreach (var item in objectsToToggle) {
                item.SetActive(state);
            }
        }
    }
}
