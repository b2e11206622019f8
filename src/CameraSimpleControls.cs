/*
 * Top-down camera that pans without rotating. Axis input and screen-edge mouse position move
 * `targetTransform` over world X and Z, starting from `cameraRoot`'s pose. Each `Update` clamps
 * the result into `bounds`.
 */
using UnityEngine;

namespace Base
{
    [System.Serializable]
    public class CameraSimpleControls : CameraState
    {
        [SerializeField]
        private float panSpeed = 10;

        [SerializeField]
        private float mousePanSpeed = 10;
        [SerializeField]
        private Transform cameraRoot;
        [SerializeField]
        private CameraBounds bounds;

        private Vector2 panMovement;
        private Vector2 panMouseMovement;
        private float _zoom;

        private const int margin = 3;

        public override Vector3 CameraPivot => cameraRoot.position;

        public override void Initialize()
        {
            base.Initialize();
            targetTransform = new VirtualTransform(cameraRoot.position, cameraRoot.rotation, Vector3.one, null);
        }

        public override void Update(float deltaTime)
        {
            base.Update(deltaTime);

            var target = targetTransform.position;
            // Moves along world axes, not camera axes. Both sources add, so edge pan 1 plus axis
            // pan 1 at speed 10 each gives 20 units per second.
            target += Vector3.right * (this.panMouseMovement.x * this.mousePanSpeed + this.panMovement.x * this.panSpeed) * deltaTime;
            target += Vector3.forward * (this.panMouseMovement.y * this.mousePanSpeed + this.panMovement.y * this.panSpeed) * deltaTime;

            target.x = Mathf.Clamp(target.x, bounds.XMin, bounds.XMax);
            // The bounds' Y limits map to world Z.
            target.z = Mathf.Clamp(target.z, bounds.YMin, bounds.YMax);

            targetTransform.position = target;
        }

        public override void OnCameraPan(Vector2 movement)
        {
            this.panMovement = movement;
        }

        public override void OnMousePos(Vector2 mousePos)
        {
            // Without focus the edge pan stops, so the camera does not keep scrolling.
            if (!Application.isFocused)
            {
                this.panMouseMovement = Vector2.zero;
                return;
            }

            // A 3-pixel edge band eases the pan toward ±1 at rate 5 per unscaled second; leaving
            // the band eases it back to 0.
            if (mousePos.x > Screen.width - margin)
            {
                this.panMouseMovement.x = Mathf.Lerp(this.panMouseMovement.x, 1, Time.unscaledDeltaTime * 5.0f);
            }
            else if (mousePos.x < margin)
            {
                this.panMouseMovement.x = Mathf.Lerp(this.panMouseMovement.x, -1, Time.unscaledDeltaTime * 5.0f);
            }
            else
            {
                this.panMouseMovement.x = Mathf.Lerp(this.panMouseMovement.x, 0, Time.unscaledDeltaTime * 5.0f);
            }

            if (mousePos.y > Screen.height - margin)
            {
                this.panMouseMovement.y = Mathf.Lerp(this.panMouseMovement.y, 1, Time.unscaledDeltaTime * 5.0f);
            }
            else if (mousePos.y < margin)
            {
                this.panMouseMovement.y = Mathf.Lerp(this.panMouseMovement.y, -1, Time.unscaledDeltaTime * 5.0f);
            }
            else
            {
                this.panMouseMovement.y = Mathf.Lerp(this.panMouseMovement.y, 0, Time.unscaledDeltaTime * 5.0f);
            }
        }

        public override void OnCameraZoom(float zoom)
        {
            base.OnCameraZoom(zoom);
            // Accumulates and stays within -2..2, e.g. 1.5 + 1 gives 2.
            this._zoom = Mathf.Clamp(this._zoom + zoom, -2, 2);
        }
    }
}
