/*
 * Draws a triangle path through the triangle centres and a point path, each on its own
 * LineRenderer; graph must be set before ShowPath.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Base
{
	public class NavVisualiser : MonoBehaviour
	{
		[SerializeField] LineRenderer source;
		[SerializeField] LineRenderer source2;
		public NavGraphPlus graph;

		public void ShowPath(List<NavNode> path)
		{
			source.positionCount = path.Count;
			source.SetPositions(path.Select(n =>
			{
				// Centre of the triangle.
				var v1 = graph.GetVertex((int)n.vertices[0]);
				var v2 = graph.GetVertex((int)n.vertices[1]);
				var v3 = graph.GetVertex((int)n.vertices[2]);
				return (v1 + v2 + v3) / 3;
			}).ToArray());
		}

		public void ShowOptimisedPath(List<Vector3> optimised)
		{
			// Positions are copied into the renderer, so the list can be reused afterwards.
			source2.positionCount = optimised.Count;
			source2.SetPositions(optimised.ToArray());
		}
	}
}
