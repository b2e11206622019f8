/*
 * A camera state that follows a scene Transform, either snapping to it or easing toward it each
 * frame, and moves the audio listener with the resulting view.
 */
using System;

using UnityEngine;

namespace Base {
    [Serializable]
    public class CameraCutscenePoint : CameraState {
        [SerializeField]
        private float laziness;
        public Transform target;

        public override Vector3 CameraPivot => target.position;

        public override void Initialize() {
            base.Initialize();
            targetTransform = new VirtualTransform(Vector3.zero, Quaternion.identity, Vector3.one, null);
        }

        public void Jump() {
            targetTransform.position = target.position;
            targetTransform.rotation = target.rotation;
        }

        public override void Update(float deltaTime) {
            base.Update(deltaTime);

            var tempEuler = target.eulerAngles;
            // Pitch and yaw come from the target, while roll keeps the camera's current z angle.
            Quaternion targetRotation = Quaternion.Euler(tempEuler.x, tempEuler.y, targetTransform.rotation.eulerAngles.z);

            // With laziness at zero the camera snaps to the target. Otherwise the blend factor is
            // scaled by deltaTime / 0.016, so laziness 0.1 blends 0.1 per 16 ms frame and 0.2 when
            // a frame takes 32 ms.
            if (Mathf.Approximately(laziness, 0)) {
                targetTransform.position = target.position;
                targetTransform.rotation = targetRotation;
            } else {
                targetTransform.position = Vector3.Lerp(targetTransform.position, target.position, laziness * deltaTime / 0.016f);
                targetTransform.rotation = Quaternion.Slerp(targetTransform.rotation, targetRotation,
                    laziness * deltaTime / 0.016f);
            }

            UpdateAudio();
        }

        private void UpdateAudio() {
            // The listener sits 10 units ahead of the camera along its forward axis.
            RTSCamera.SetAudioListener(targetTransform.position + targetTransform.forward * 10f, targetTransform.rotation);
        }
    }
}
