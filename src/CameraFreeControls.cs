/*
 * Free-flying camera starting at `startPos`. Pan input moves it along its own facing, free-move
 * input turns it, and the pan and rotate buttons switch to slower speeds. Each `Update` integrates
 * the latest stored inputs into `targetTransform`.
 */
using UnityEngine;

namespace Base
{
    [System.Serializable]
    public class CameraFreeControls : CameraState
    {
        [SerializeField]
        private Vector3 startPos;

        /// <summary>
        /// Held until the next `OnFreeMove` and used as a rate, so a nonzero value keeps turning
        /// every frame.
        /// </summary>
        private Vector2 _mouseRelative;
        private Vector2 _cameraMovement;

        private float _pitch;
        private float _yaw;

        private bool _slowerMovement;
        private bool _slowerRotation;

        public override Vector3 CameraPivot => this.targetTransform.position;

        public override void Initialize()
        {
            base.Initialize();
            targetTransform = new VirtualTransform(startPos, Quaternion.identity, Vector3.one, null);
        }

        public override void Update(float deltaTime)
        {
            base.Update(deltaTime);
            // Units per second per unit of input: 60 normally, 12 with the pan button held;
            // rotation 13 or 5 with the rotate button.
            int camSpeed = _slowerMovement ? 12 : 60;
            int rotSpeed = _slowerRotation ? 5 : 13;
            // The move vector is rotated by the full rotation, so pitching down makes forward
            // movement descend.
            targetTransform.position += targetTransform.rotation * new Vector3(_cameraMovement.x, 0, _cameraMovement.y) * deltaTime * camSpeed;
            // Mouse y drives the pitch (the X Euler angle) and mouse x the yaw (the Y angle);
            // neither is clamped.
            _pitch -= _mouseRelative.y * deltaTime * rotSpeed;
            _yaw += _mouseRelative.x * deltaTime * rotSpeed;
            // Roll is always zero.
            targetTransform.rotation = Quaternion.Euler(_pitch, _yaw, 0);
        }

        public override void OnCameraPan(Vector2 movement)
        {
            base.OnCameraPan(movement);
            _cameraMovement = movement;
        }

        public override void OnFreeMove(Vector2 movement)
        {
            base.OnFreeMove(movement);
            _mouseRelative = movement;
        }

        public override void OnPanButton(bool state)
        {
            base.OnPanButton(state);
            // Here the pan button slows movement instead of starting a pan.
            _slowerMovement = state;
        }

        public override void OnRotateButton(bool state)
        {
            base.OnRotateButton(state);
            _slowerRotation = state;
        }
    }
}
