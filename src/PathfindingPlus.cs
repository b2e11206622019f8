/*
 * Runs A* over the triangles of a NavGraphPlus and outputs the node list from start to end.
 * Per-node PathItem records live in a dictionary that is either caller-supplied or pooled, beside
 * pooled open and closed collections, all returned on both exits. Step costs are distances between
 * triangle centres scaled by the entered node's weight.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
	public class PathfindingPlus
	{
		public void FindPath(NavGraphPlus graph, NodeID startNode, NodeID endNode, List<NavNode> outPath, Dictionary<NodeID, PathItem> processCache = null)
		{
			FindPath(graph, graph.GetNode((int) startNode), graph.GetNode((int) endNode), outPath, processCache);
		}
		public void FindPath(NavGraphPlus graph, NavNode startNode, NavNode endNode, List<NavNode> outPath, Dictionary<NodeID, PathItem> processCache = null)
		{
			// Cleared first, so an unreachable end leaves the list empty.
			outPath.Clear();
			var isLocalCache = false;
			if (processCache == null)
			{
				processCache = ObjectPool.GetFromGenericPool<Dictionary<NodeID, PathItem>>();
				isLocalCache = true;
			}
			// A supplied cache is wiped, so it serves only as reusable storage.
			processCache.Clear();
			
			var openList = ObjectPool.GetFromGenericPool<List<NavNode>>();
			var closedList = ObjectPool.GetFromGenericPool<HashSet<NavNode>>();
			closedList.Clear();
			
			openList.Add(startNode);
			while (openList.Count > 0)
			{
				var nodeWithLowestF = GetNodeWithLowestF(openList, processCache);

				var node = nodeWithLowestF.Node;
				openList.Remove(node);
				closedList.Add(node);
				var gNode = nodeWithLowestF.G;
				if (node == endNode)
				{
					RetracePath(startNode, endNode, processCache, outPath);
					ObjectPool.ReturnToGenericPool(openList);
					ObjectPool.ReturnToGenericPool(closedList);
					if (isLocalCache)
					{
						ObjectPool.ReturnToGenericPool(processCache);
					}
					return;
				}
						
				foreach (var nodeId in node.neighbours)
				{
					var neighbour = graph.GetNode((int)nodeId);
					// This also caches a fresh item with G of zero for a node not seen before.
					var itemNeighbour = GetItem(neighbour, processCache);

					if (!neighbour.walkable ||
						closedList.Contains(neighbour))
					{
						continue;
					}
					// Step cost is the centroid distance times the neighbour's weight; the end node
					// only supplies the argument order.
					var newMovementCostToNeighbour = gNode + GetDistance(graph, node, neighbour, endNode);
					// A neighbour new to the open list is always taken, since its G of zero would
					// otherwise block the first update.
					if (newMovementCostToNeighbour < itemNeighbour.G || 
						!openList.Contains(neighbour))
					{
						// The heuristic is the distance weighted by the end triangle, so it is not
						// guaranteed to underestimate.
						var euclideanDistance = GetDistance(graph, neighbour, endNode, endNode);
						itemNeighbour.G = newMovementCostToNeighbour;
						itemNeighbour.H = euclideanDistance;
						itemNeighbour.ParentNode = node;
						// PathItem is a struct, so the updated copy must be written back to take
						// effect.
						processCache[itemNeighbour.ID] = itemNeighbour;

						if (!openList.Contains(neighbour))
						{
							openList.Add(neighbour);
						}
					}
				}
			}
			
			// Reached when the open list empties without meeting the end node.
			ObjectPool.ReturnToGenericPool(openList);
			ObjectPool.ReturnToGenericPool(closedList);
			if (isLocalCache)
			{
				ObjectPool.ReturnToGenericPool(processCache);
			}
		}

		PathItem GetItem(NavNode node, Dictionary<NodeID, PathItem> cache)
		{
			if (node == null)
			{
				return new PathItem();
			}
			if (!cache.TryGetValue(node.ID, out var result))
			{
				result = new PathItem
				{
					Node = node,
				};
				cache[node.ID] = result;
			}
			return result;
		}

		PathItem GetNodeWithLowestF(List<NavNode> open, Dictionary<NodeID, PathItem> cache)
		{
			var result = GetItem(open[0], cache);
			// Ties within Approximately go to the smaller H: F 10 with H 3 beats F 10 with H 5.
			for (var idx = 1; idx < open.Count; idx++)
			{
				var item = GetItem(open[idx], cache);
				if (item.F < result.F)
				{
					result = item;
				}
				else if (NavUtils.Approximately(result.F, item.F) && item.H < result.H)
				{
					result = item;
				}
			}
			return result;
		}

		NodeID FindNodeID(TriangleLookup lookup, Vector3 point)
		{
			var sampled = lookup.SamplePosition(point);
			var n = lookup.GetTriangleID(sampled);
			return (NodeID) n;
		}

		/// <summary>
		/// Follows ParentNode links back from the end and reverses the list to run start to end;
		/// when start and end are the same node the result holds just that node.
		/// </summary>
		void RetracePath(NavNode startNode, NavNode endNode, Dictionary<NodeID, PathItem> cache, List<NavNode> path)
		{
			path.Clear();
			var current = endNode;
			do
			{
				path.Add(current);
				current = GetItem(current, cache).ParentNode;
			} while (current != null && current != startNode);

			// The loop stops before adding the start node, so it is appended when the chain
			// reached it.
			if (current == startNode)
			{
				path.Add(current);
			}
			path.Reverse();
		}
		
		/// <summary>
		/// Returns the centre-to-centre distance from from to to, times the graph's weight for to;
		/// centres 4 apart into a node of weight 2.5 cost 10.
		/// </summary>
		float GetDistance(NavGraphPlus graph, NavNode from, NavNode to, NavNode endNode)
		{
			var vID1 = endNode.vertices[0];
			var vID2 = endNode.vertices[1];
			var vID3 = endNode.vertices[2];

			var v0 = graph.GetVertex((int)vID1);
			var v1 = graph.GetVertex((int)vID2);
			var v2 = graph.GetVertex((int)vID3);
			var centre = (v0 + v1 + v2) / 3;
			var weight = graph.GetNodeWeight((int) to.ID);
			return GetNodeDistance(graph, from, to, centre) * weight;
		}
		
		/// <summary>
		/// Centres are vertex averages and the distance is in 3D, so height differences add to the
		/// cost.
		/// </summary>
		float GetNodeDistance(NavGraphPlus graph, NavNode from, NavNode to, Vector3 target)
		{
			var vID1 = from.vertices[0];
			var vID2 = from.vertices[1];
			var vID3 = from.vertices[2];

			var v0 = graph.GetVertex((int)vID1);
			var v1 = graph.GetVertex((int)vID2);
			var v2 = graph.GetVertex((int)vID3);
			var centre = (v0 + v1 + v2) / 3;
			
			vID1 = to.vertices[0];
			vID2 = to.vertices[1];
			vID3 = to.vertices[2];

			var v3 = graph.GetVertex((int)vID1);
			var v4 = graph.GetVertex((int)vID2);
			var v5 = graph.GetVertex((int)vID3);
			var centreTo = (v3 + v4 + v5) / 3;
			return (centre - centreTo).magnitude;
		}

		/// <summary>
		/// Returns the point unchanged if it lies in the triangle when seen on the XZ plane,
		/// otherwise the closest of the three nearest edge points.
		/// </summary>
		Vector3 GetClosestPointOnNode(NavGraphPlus graph, NavNode from, Vector3 to)
		{
			var vID1 = from.vertices[0];
			var vID2 = from.vertices[1];
			var vID3 = from.vertices[2];

			var v0 = graph.GetVertex((int)vID1);
			var v1 = graph.GetVertex((int)vID2);
			var v2 = graph.GetVertex((int)vID3);

			if (NavUtils.PointInsideTriangle(to, v0, v1, v2))
			{
				return to;
			}
			
			var p0 = NavUtils.ClosestPointOnLine(to, v0, v1);
			var p1 = NavUtils.ClosestPointOnLine(to, v1, v2);
			var p2 = NavUtils.ClosestPointOnLine(to, v2, v0);
			var m0 = (to - p0).sqrMagnitude;
			var m1 = (to - p1).sqrMagnitude;
			var m2 = (to - p2).sqrMagnitude;

			// Three comparisons pick the smallest of three distances; on a tie the later edge's
			// point wins.
			GetMin(m0, m1, p0, p1, out var mm0, out var mp0);
			GetMin(m1, m2, p1, p2, out var mm1, out var mp1);
			GetMin(mm0, mm1, mp0, mp1, out mm0, out mp0);
			
			return mp0;
		}

		void GetMin<T>(float a, float b, T aItem, T bItem, out float min, out T minItem)
		{
			if (a < b)
			{
				min = a;
				minItem = aItem;
				return;
			}

			min = b;
			minItem = bItem;
		}
	}
}
