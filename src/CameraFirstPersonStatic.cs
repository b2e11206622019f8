/*
 * A camera state that holds a first person view on a fixed pivot and turns it a limited amount
 * toward the mouse or rotate input. On entry, the virtual pivot eases toward pivotTarget for
 * initialLeanTime seconds, and input is ignored during that time. After that, input in -1..1
 * passes through a deadzone, is smoothed, and becomes the local rotation of targetTransform, which
 * is a child of the pivot. Leaving the state resets the virtual pivot to the scene pivot.
 */
using System;

using UnityEngine;

namespace Base {
    [System.Serializable]
    public class CameraFirstPersonStatic : CameraState {
        [SerializeField]
        private float maxHorizontalAngle = 30.0f;

        [SerializeField]
        private float maxVerticalAngle = 30.0f;

        [SerializeField]
        [Range(0, 1f)]
        private float deadzoneX = 0.5f;

        [SerializeField]
        [Range(0, 1f)]
        private float deadzoneY = 0.5f;

        [SerializeField]
        private float rotationSpeed = 5f;

        [SerializeField]
        protected Transform pivot;
        [SerializeField]
        protected Transform pivotTarget;
        [SerializeField]
        protected float initialLeanTime;

        protected Vector2 LastTargetInput;
        protected Vector2 LastTarget;

        private VirtualTransform _pivot;
        /// <summary>
        /// Seconds left of the entry lean; while this is above zero, mouse and rotate input are
        /// dropped.
        /// </summary>
        protected float InitialTargetMovement;

        public override Vector3 CameraPivot => _pivot.position;

        public override void Initialize() {
            base.Initialize();
            _pivot = new VirtualTransform(pivot.position, pivot.rotation, Vector3.one, null);
            // Because targetTransform is parented to the virtual pivot, Update writes only its
            // local rotation, and the pivot supplies its position.
            targetTransform = new VirtualTransform(Vector3.zero, Quaternion.identity, Vector3.one, _pivot);
        }

        public override void OnEnter() {
            base.OnEnter();
            InitialTargetMovement = initialLeanTime;
            LastTargetInput = Vector2.zero;
        }

        public override void OnExit() {
            base.OnExit();
            _pivot.position = pivot.position;
            _pivot.rotation = pivot.rotation;
        }

        public override void Update(float deltaTime) {
            base.Update(deltaTime);

            // Nothing moves while the External or IGM pause marker is set.
            if (GameSpeedManager.CheckPauseMarker(GameSpeedManager.PauseType.External | GameSpeedManager.PauseType.IGM)) {
                return;
            }

            if (InitialTargetMovement > 0f) {
                InitialTargetMovement -= deltaTime;
                // The blend factor is deltaTime itself, so at 60 fps the pivot closes about a
                // sixtieth of the remaining gap per frame.
                _pivot.position = Vector3.Lerp(_pivot.position, pivotTarget.position, deltaTime);
                _pivot.rotation = Quaternion.Slerp(_pivot.rotation, pivotTarget.rotation, deltaTime);
            }

            var lerp = ApplyDeadzone(LastTargetInput);
            // This smoothing uses unscaled time, while the slerp below uses the deltaTime passed
            // to the state.
            lerp = LastTarget = Vector2.Lerp(LastTarget, lerp, Time.unscaledDeltaTime);
            // With 30 degree limits, full right input gives 30 degrees of yaw and -15 degrees of
            // roll; vertical input maps straight to pitch.
            var targetRotation = Quaternion.Euler(lerp.y * maxVerticalAngle, lerp.x * maxHorizontalAngle, -lerp.x * maxHorizontalAngle / 2);

            var curRotation = targetTransform.localRotation;
            targetTransform.localRotation = Quaternion.Slerp(curRotation, targetRotation, deltaTime * rotationSpeed);
        }

        private Vector2 ApplyDeadzone(Vector2 lerp) {
            // Apply the deadzone by taking the absolute value and excluding the part in the dead zone
            float signX = lerp.x < 0f ? -1 : 1;
            float signY = lerp.y < 0f ? -1 : 1;
            lerp.x = Math.Abs(lerp.x);
            lerp.y = Math.Abs(lerp.y);

            // A deadzone above MINIMUM_WEIGHT_FOR_INPUT zeroes the axis outright, which also keeps
            // 1 - deadzoneX away from zero. Otherwise the remainder is stretched back to 0..1, so
            // with deadzone 0.5 an input of 0.75 becomes 0.5.
            if (deadzoneX > MINIMUM_WEIGHT_FOR_INPUT || lerp.x < deadzoneX) {
                lerp.x = 0f;
            } else {
                lerp.x = (lerp.x - deadzoneX) / (1f - deadzoneX);
            }

            if (deadzoneY > MINIMUM_WEIGHT_FOR_INPUT || lerp.y < deadzoneY) {
                lerp.y = 0f;
            } else {
                lerp.y = (lerp.y - deadzoneY) / (1f - deadzoneY);
            }

            // Reapply the signs
            lerp.x *= signX;
            lerp.y *= signY;
            return lerp;
        }

        public override void OnMousePos(Vector2 mousePos) {
            base.OnMousePos(mousePos);
            if (InitialTargetMovement > 0f) {
                return;
            }

            // Maps the screen to -1..1 with y flipped: the left edge and the top edge give -1, and
            // the screen centre gives zero.
            LastTargetInput = new Vector2(mousePos.x / Screen.width * 2 - 1, (1f - mousePos.y / Screen.height) * 2 - 1);
            // Clamping covers mouse positions outside the window.
            LastTargetInput.x = Mathf.Clamp(LastTargetInput.x, -1f, 1f);
            LastTargetInput.y = Mathf.Clamp(LastTargetInput.y, -1f, 1f);
        }

        public override void OnCameraRotate(Vector2 movement) {
            base.OnCameraRotate(movement);
            if (InitialTargetMovement > 0f) {
                return;
            }

            // Rotate input is used as is, with y negated to match the screen mapping above.
            LastTargetInput = new Vector2(movement.x, -movement.y);
        }
    }
}
