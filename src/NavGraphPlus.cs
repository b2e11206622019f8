using System.Collections.Generic;
using UnityEngine;

namespace Base
{
	/// <summary>
	/// Index of a triangle of the navigation mesh.
	/// </summary>
	public enum NodeID { }

	/// <summary>
	/// Index of a vertex of the navigation mesh.
	/// </summary>
	public enum VertID { }

	/// <summary>
	/// One node per triangle of the navigation mesh; triangles sharing an edge are neighbours. A
	/// triangle whose weight id is -1 is not walkable; without weights every triangle weighs 1.
	/// </summary>
	public class NavGraphPlus
	{
		readonly Vector3[] verts;
		readonly NavNode[] nodes;
		readonly INavNodeData weights;

		public NavGraphPlus(Vector3[] verts, int[] tris, INavNodeData weights)
		{
			this.verts = verts;
			this.weights = weights;
			nodes = new NavNode[tris.Length / 3];
			var byVertex = new Dictionary<int, List<NavNode>>();
			for (var idx = 0; idx < nodes.Length; idx++)
			{
				var node = new NavNode
				{
					ID = (NodeID)idx,
					vertices = new[] { (VertID)tris[idx * 3], (VertID)tris[idx * 3 + 1], (VertID)tris[idx * 3 + 2] },
					walkable = weights == null || weights.GetWeightID(idx) != -1,
				};
				nodes[idx] = node;
				foreach (var v in node.vertices)
				{
					if (!byVertex.TryGetValue((int)v, out var list))
					{
						byVertex[(int)v] = list = new List<NavNode>();
					}
					list.Add(node);
				}
			}

			var found = new HashSet<NavNode>();
			foreach (var node in nodes)
			{
				found.Clear();
				foreach (var v in node.vertices)
				{
					foreach (var other in byVertex[(int)v])
					{
						if (other != node && NavUtils.IsAdjacent(node, other))
						{
							found.Add(other);
						}
					}
				}
				node.neighbours = new NodeID[found.Count];
				var n = 0;
				foreach (var other in found)
				{
					node.neighbours[n++] = other.ID;
				}
			}
		}

		public NavNode GetNode(int idx)
		{
			return nodes[idx];
		}

		public Vector3 GetVertex(int idx)
		{
			return verts[idx];
		}

		public float GetNodeWeight(int idx)
		{
			return weights == null ? 1f : weights.GetWeightValue(idx);
		}

		/// <summary>
		/// The point of the mesh nearest to the given one on the XZ plane, with the mesh's height
		/// there.
		/// </summary>
		public Vector3 GetClosestPoint(Vector3 point)
		{
			var best = point;
			var bestDistance = float.MaxValue;
			foreach (var node in nodes)
			{
				var a = verts[(int)node.vertices[0]];
				var b = verts[(int)node.vertices[1]];
				var c = verts[(int)node.vertices[2]];
				var candidate = NavUtils.PointInsideTriangle(point, a, b, c)
					? OnPlane(point, a, b, c)
					: Closest(point, NavUtils.ClosestPointOnLine(point, a, b), NavUtils.ClosestPointOnLine(point, b, c), NavUtils.ClosestPointOnLine(point, c, a));
				var offset = candidate - point;
				var distance = offset.x * offset.x + offset.z * offset.z;
				if (distance < bestDistance)
				{
					bestDistance = distance;
					best = candidate;
				}
			}
			return best;
		}

		static Vector3 Closest(Vector3 point, params Vector3[] candidates)
		{
			var result = candidates[0];
			foreach (var candidate in candidates)
			{
				if ((candidate - point).sqrMagnitude < (result - point).sqrMagnitude)
				{
					result = candidate;
				}
			}
			return result;
		}

		static Vector3 OnPlane(Vector3 p, Vector3 a, Vector3 b, Vector3 c)
		{
			// Barycentric weights on the XZ plane give the height at the point.
			var area = NavUtils.TriangleArea(a, b, c);
			var y = area > 0f
				? (NavUtils.TriangleArea(p, b, c) * a.y + NavUtils.TriangleArea(p, c, a) * b.y + NavUtils.TriangleArea(p, a, b) * c.y) / area
				: a.y;
			return new Vector3(p.x, y, p.z);
		}
	}
}
