/*
 * Orbits the camera around a fixed pivot (`cameraTargetTransform`) at a fixed distance and pitch.
 * The player turns the yaw with axis input, or by dragging the mouse while the rotate button is
 * held. `Jump` measures distance, pitch and yaw from `target` to the pivot, so it must run before
 * orbiting; until then `distance` is zero and the camera sits on the pivot. Input callbacks only
 * store values. Each focused `Update` turns them into smoothed yaw, then places the virtual
 * transform and moves the audio listener.
 */
using UnityEngine;

namespace Base
{
    [System.Serializable]
    public class CameraCutsceneRotatingPoint : CameraState
    {
        /// <summary>
        /// Static, so one flag covers every instance; when set, both axis and mouse rotation
        /// targets are forced to zero.
        /// </summary>
        public static bool RotationBlocked { get; set; }

        [SerializeField]
        private float smoothRot = 14f;
        [SerializeField]
        private float rotateSpeed = 50f;
        [SerializeField]
        private float rotateSpeedMouse = 10f;
        [SerializeField]
        private float minAngle = -360f;
        [SerializeField]
        private float maxAngle = 360f;

        [SerializeField]
        private Transform cameraTargetTransform;

        public Transform target;

        // Camera Rotation
        private float angle = 0f;
        /// <summary>
        /// Cached by `Update` so `ProcessRotating` can scale by the same frame time.
        /// </summary>
        private float deltaTime;
        private float distance;
        private Vector2 lastMousePos = Vector2.zero;
        /// <summary>
        /// Difference between the last two `OnMousePos` positions; `Update` decays it toward zero
        /// between calls.
        /// </summary>
        private Vector2 mouseDelta = Vector2.zero;

        private bool rotateInputDetected = false;
        private float yaw = 0f;
        private float yawDelta = 0f;
        // Rotating
        private float yawInput = 0f;
        private float yawMouseDelta = 0f;

        // Camera Pivot
        public override Vector3 CameraPivot => cameraTargetTransform.position;

        public override void Initialize()
        {
            base.Initialize();

            // The pose starts empty because `Update` overwrites position and rotation every
            // focused frame.
            targetTransform = new VirtualTransform(Vector3.zero, Quaternion.identity, Vector3.one, null);
        }

        /// <summary>
        /// `angle` and `distance` are kept; only `Jump` sets them.
        /// </summary>
        public override void Reset()
        {
            base.Reset();

            yawInput = 0f;

            yaw = 0f;
            yawDelta = 0f;
            yawMouseDelta = 0f;
            mouseDelta = Vector2.zero;
            lastMousePos = Vector2.zero;
            rotateInputDetected = false;
            deltaTime = 0f;
        }

        public void Jump()
        {
            Reset();
            // `dir` runs from `target` to the pivot. `LookRotation` then gives a rotation whose
            // forward is `dir`, so in `UpdateTransform` `pivot - rotation * forward * distance`
            // lands exactly on `target.position`.
            Vector3 dir = CameraPivot - target.position;
            distance = dir.magnitude;
            Vector3 euler = Quaternion.LookRotation(dir).eulerAngles;
            // `eulerAngles` returns 0..360 values, so a slight upward look reads near 360 rather
            // than negative.
            angle = euler.x;
            yaw = euler.y;
        }

        #region Input

        public override void OnCameraRotate(Vector2 rotation)
        {
            yawInput = RotationBlocked ? 0f : rotation.x;
        }

        public override void OnRotateButton(bool state)
        {
            rotateInputDetected = state;
        }

        #endregion

        private void ProcessRotating()
        {
            // Rotation
            if (!Mathf.Approximately(yawDelta, 0f)) yaw += yawDelta * rotateSpeed * deltaTime;
            // Mouse drag adds its own term with its own speed, so it stacks with axis input.
            if (!Mathf.Approximately(yawMouseDelta, 0f)) yaw += yawMouseDelta * rotateSpeedMouse * deltaTime;

            // The clamp window moves with whole turns; (int) truncates toward zero, so at yaw 725
            // the offset is 720, and with the default ±360 limits the window is 360..1080.
            float clampedYaw = Mathf.Clamp(yaw, (int)(yaw / 360) * 360 + minAngle, (int)(yaw / 360) * 360 + maxAngle);
            // Easing toward the clamped value lets an overshoot drift back over a few frames
            // instead of snapping.
            yaw = Mathf.Lerp(yaw, clampedYaw, smoothRot * deltaTime);

            float yawDeltaDest = RotationBlocked ? 0f : yawInput;
            // `yawDelta` eases toward the input, so a turn ramps up and keeps drifting briefly
            // after release.
            if (!Mathf.Approximately(yawDelta, yawDeltaDest)) yawDelta = Mathf.Lerp(yawDelta, yawDeltaDest, deltaTime * smoothRot);

            float yawMouseDeltaDest = (!rotateInputDetected || RotationBlocked) ? 0f : mouseDelta.x;
            if (!Mathf.Approximately(yawMouseDelta, yawMouseDeltaDest))
            {
                // `MoveTowards` caps the target at 5 from the current value, e.g. current 0 and
                // drag 40 gives target 5, which is then lerped.
                yawMouseDeltaDest = Mathf.MoveTowards(yawMouseDelta, yawMouseDeltaDest, 5);
                yawMouseDelta = Mathf.Lerp(yawMouseDelta, yawMouseDeltaDest, smoothRot * deltaTime);
            }
        }

        private void UpdateTransform()
        {
            Vector3 pivot = CameraPivot;
            Quaternion rotation = Quaternion.Euler(angle, yaw, 0);
            Vector3 offset = rotation * Vector3.forward * distance;
            targetTransform.position = pivot - offset;
            targetTransform.rotation = rotation;
        }

        public override void Update(float deltaTime)
        {
            base.Update(deltaTime);
            this.deltaTime = deltaTime;

            // While unfocused, `deltaTime` is still cached but nothing moves.
            if (!Application.isFocused) return;

            ProcessRotating();

            UpdateTransform();

            UpdateAudio();

            if (!Mathf.Approximately(this.mouseDelta.sqrMagnitude, 0f))
                this.mouseDelta = Vector2.Lerp(this.mouseDelta, Vector2.zero, deltaTime * smoothRot);
        }

        private void UpdateAudio()
        {
            // The listener sits 10 units ahead of the camera along its view and shares its
            // rotation.
            RTSCamera.SetAudioListener(targetTransform.position + targetTransform.forward * 10, targetTransform.rotation);
        }

        /// <summary>
        /// After `Reset` `lastMousePos` is zero, so the first delta equals the whole mouse
        /// position.
        /// </summary>
        public override void OnMousePos(Vector2 mousePos)
        {
            if (!Application.isFocused) return;
            // Mouse Delta
            mouseDelta = mousePos - lastMousePos;
            lastMousePos = mousePos;
        }
    }
}
