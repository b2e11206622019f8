using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace Base
{
	public class NavigationNative : INavigation
	{
		/// <summary>
		/// Clears the list, then fills it; on a failed query the corners array may be empty and the
		/// list stays empty.
		/// </summary>
		public void CalculatePath(Vector3 from, Vector3 to, List<Vector3> path)
		{
			var unityPath = new NavMeshPath();
			NavMesh.CalculatePath(from, to, NavMesh.AllAreas, unityPath);
			path.Clear();
			path.AddRange(unityPath.corners);
		}

		/// <summary>
		/// Runs synchronously, so the callback fires before this method returns.
		/// </summary>
		public void CalculatePath(Vector3 from, Vector3 to, List<Vector3> path, Action<List<Vector3>> callback)
		{
			var unityPath = new NavMeshPath();
			NavMesh.CalculatePath(from, to, NavMesh.AllAreas, unityPath);
			path.Clear();
			path.AddRange(unityPath.corners);
			callback?.Invoke(path);
		}

		public bool SamplePosition(ref Vector3 position, int areaMask, float margin)
		{
			var ok = NavMesh.SamplePosition(position, out var hit, margin, areaMask);
			// A negative margin skips the distance check, leaving only the sample query's own
			// result.
			if (!ok || (margin >= 0 && (hit.position - position).sqrMagnitude > (margin * margin)))
			{
				return false;
			}
			position = hit.position;
			return true;
		}
	}
}
