using System;
using System.Collections;
using UnityEngine;

namespace Base
{
    /// <summary>
    /// Saves the strategic camera's pivot, yaw and zoom, and teleports the camera back to them on
    /// load.
    /// </summary>
    public class CameraSaveContainer : GameSaveContainer<CameraSaveContainer.CameraData, CameraSaveContainer.LoadStage>
    {
        [Serializable]
        public struct CameraData
        {
            public Vector3 position;
            public float yaw;
            public float zoom;
        }

        public enum LoadStage
        {
            Teleport
        }

        public override void GatherData()
        {
            RTSCamera.GetCameraDataForSerialization(out var position, out var yaw, out var zoom);
            Elements.Clear();
            Elements.Add(new CameraData { position = position, yaw = yaw, zoom = zoom });
        }

        public override IEnumerator SetData()
        {
            foreach (var data in Elements)
            {
                RTSCamera.TeleportTo(data.position, data.yaw, data.zoom);
            }

            yield break;
        }
    }
}
