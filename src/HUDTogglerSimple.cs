/*
 * Sets every object in objectsToToggle active or inactive to match each simple toggle event; it
 * subscribes in Awake and unsubscribes in OnDestroy.
 */
using UnityEngine;

namespace Base {
    public class HUDTogglerSimple : MonoBehaviour {
        [SerializeField]
        private GameObject[] objectsToToggle;

        private void Awake() {
            Events.Generic.UI.OnToggleSimple += OnUIToggle;
        }

        private void OnDestroy() {
            Events.Generic.UI.OnToggleSimple -= OnUIToggle;
        }

        private void OnUIToggle(bool state) {
            foreach (var item in objectsToToggle) {
                item.SetActive(state);
            }
        }
    }
}
