/*
 * Activates the given object while the pointer is over this UI element and deactivates it when the
 * pointer leaves.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Base {
    public class HoverToggle : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {
        [SerializeField]
        private GameObject objectToToggle;

        public void OnPointerEnter(PointerEventData eventData) {
            objectToToggle.SetActive(true);
        }

        public void OnPointerExit(PointerEventData eventData) {
            objectToToggle.SetActive(false);
        }
    }
}
