using System;

using FMODUnity;

using UnityEngine;
using UnityEngine.EventSystems;

namespace Base {
    /// <summary>
    /// Base camera behaviour blended by weight. Update toggles OnEnter and OnExit as the weight
    /// crosses zero.
    /// </summary>
    [System.Serializable]
    public abstract class CameraState {
        /// <summary>
        /// RTSCamera passes input only to states whose local weight is at least this.
        /// </summary>
        public const float MINIMUM_WEIGHT_FOR_INPUT = 0.99f;

        [Range(0, 1f)]
        public float weight = 1;
        /// <summary>
        /// Priority from 0 to 255; how it is ordered is left to the owner.
        /// </summary>
        [Range(0, 255)]
        public byte prioryty = 128;

        private float _localWeight;
        private bool _movedThisFrame;

        public abstract Vector3 CameraPivot { get; }

        protected RTSCamera owner => MonoSingleton<RTSCamera>.Instance;
        public float localWeight {
            get => _localWeight;
            // The setter fires OnWeightChanged on every assignment, even when the value is
            // unchanged.
            set {
                _localWeight = value;
                OnWeightChanged();
            }
        }
        public bool IsActive { get; private set; }

        public Vector3 CameraPosition => owner.camTr.position;
        public Vector3 CameraEuler => owner.camTr.eulerAngles;

        public VirtualTransform targetTransform { get; protected set; }

        public virtual void Initialize() { }

        public virtual void OnEnter() {
            IsActive = true;
        }

        public virtual void OnExit() {
            IsActive = false;
        }

        public virtual void Reset() {
            //override me
        }

        protected virtual void OnWeightChanged() {}

        public virtual void Focus(Bounds bound, float crossfade = 0) {
            //override me
        }

        /// <summary>
        /// Activation follows weight: above zero enters, zero or below exits. Overrides must call
        /// base for this to happen.
        /// </summary>
        public virtual void Update(float deltaTime) {
            if (IsActive) {
                //test if inactive
                if (weight <= 0) {
                    OnExit();
                }
            } else if (weight > 0) {
                //test if active
                OnEnter();
            }
        }

        public virtual void FixedUpdate() {
            //override me
        }

        public virtual void PostUpdate() {
            //override me
        }

        /// <summary>
        /// A weight of 1 or more snaps to the target. Below 1 the camera lerps by weight each call,
        /// so 0.5 closes half the remaining gap per frame.
        /// </summary>
        public virtual void ApplyTransform() {
            if (weight <= 0) {
                return;
            }

            if (targetTransform == null) {
                return;
            }

            var prevPosition = owner.camTr.position;
            if (weight >= 1) {
                owner.camTr.position = targetTransform.position;
                owner.camTr.rotation = targetTransform.rotation;
            } else {
                owner.camTr.position = Vector3.Lerp(owner.camTr.position, targetTransform.position, weight);
                owner.camTr.rotation = Quaternion.Lerp(owner.camTr.rotation, targetTransform.rotation, weight);
            }

            // Movement under about 0.07 units (a squared distance of 0.005) does not count as
            // moved.
            _movedThisFrame = (prevPosition - owner.camTr.position).sqrMagnitude > 0.005f;
        }

        public bool CameraMoved => _movedThisFrame;

        public virtual void SetZoomRanges(float min, float max) {
            //override me
        }

        /// <summary>
        /// Passes input for camera movement to all active camera states
        /// </summary>
        public virtual void OnCameraPan(Vector2 movement) {
            //override me
        }

        /// <summary>
        /// Passes input for camera zoom to all active camera states
        /// </summary>
        public virtual void OnCameraZoom(float zoom) {
            //override me
        }

        /// <summary>
        /// Passes input for camera rotation to all active camera states
        /// </summary>
        public virtual void OnCameraRotate(Vector2 rotation) {
            //override me
        }
        public virtual void OnMousePos(Vector2 mousePos) {
            //override me
        }

        public virtual void OnFreeMove(Vector2 movement) {
            //override me
        }

        public virtual void OnPanButton(bool state) {
            //override me
        }

        public virtual void OnRotateButton(bool state) {
            //override me
        }

        /// <summary>
        /// Called by the RTS camera when the game focus has shifted (be it to the UI or the port, or anywhere else)
        /// </summary>
        public virtual void OnResetInputs() {
            //override me
        }
    }
}
