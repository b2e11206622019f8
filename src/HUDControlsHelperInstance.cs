/*
 * Pooled icon image that attaches to a target RectTransform at a given anchor, with a size kept
 * fixed in world terms.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Base {
    public class HUDControlsHelperInstance : MonoBehaviour, IAutoPoolable {
        [SerializeField]
        private float iconSize = 60f;
        private Image _image;

        public PoolableObject Poolable {
            get;
            private set;
        }

        public void AssignPoolable(PoolableObject poolable) {
            Poolable = poolable;
        }

        private void Awake() {
            _image = GetComponent<Image>();
        }

        public void Attach(Sprite sprite, RectTransform rectTransform, Vector2 anchor, float scale) {
            var rt = transform as RectTransform;

            // Parenting and the scale reset come first, so that lossyScale below reflects only the
            // new parent's scale.
            rt.SetParent(rectTransform);
            rt.localRotation = Quaternion.identity;
            rt.localScale = Vector3.one;

            rt.anchorMin = rt.anchorMax = anchor;
            rt.anchoredPosition = Vector2.zero;
            // Dividing by lossyScale undoes parent scaling: iconSize 60, lossyScale 0.5 and scale
            // 1 give 120 local units, which show as 60.
            rt.sizeDelta = new Vector2(
                iconSize / rt.lossyScale.x * scale, 
                iconSize / rt.lossyScale.y * scale);

            _image.sprite = sprite;
        }
    }
}
