/*
 * Sets a transform's local position from three stored positions, chosen by the closest screen
 * aspect each time the component is enabled. An aspect without a matching case leaves the position
 * unchanged.
 */
using UnityEngine;

namespace Base {
    public class PerAspectTransform : MonoBehaviour {
        [SerializeField]
        private PerAspectTransformContainer container;

        private void OnEnable() {
            container.UpdatePosition();
        }
    }

    [System.Serializable]
    public struct PerAspectTransformContainer {
        /// <summary>
        /// The transform to move, which need not be this component's own.
        /// </summary>
        public Transform transform;
        public Vector3 pos1610;
        public Vector3 pos1609;
        public Vector3 pos2109;

        public void UpdatePosition() {
            switch (CanvasUtility.GetClosestScreenAspect()) {
                case CanvasUtility.ScreenAspect.A1609:
                    transform.localPosition = pos1609;
                    break;

                case CanvasUtility.ScreenAspect.A1610:
                    transform.localPosition = pos1610;
                    break;

                case CanvasUtility.ScreenAspect.A2109:
                    transform.localPosition = pos2109;
                    break;
            }
        }
    }
}
