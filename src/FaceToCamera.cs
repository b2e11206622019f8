/*
 * Each frame, turns the object so its forward axis points straight away from the game camera.
 */
using UnityEngine;

namespace Base
{
	public class FaceToCamera : MonoBehaviour
	{
		private void Update()
		{
			var c = RTSCamera.GameCamera;
			if (c == null) return;
			
			transform.LookAt(c.transform);
			transform.LookAt(transform.position - transform.forward);
		}
	}
}
