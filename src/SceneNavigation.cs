/*
 * Answers path and position queries on a custom triangle mesh. Both ends are mapped to graph
 * nodes; ends on the same node give a straight two-point path, otherwise the A* node path is
 * string-pulled into points. The callback overload passes the search to a NavAsyncWorker, with
 * HandlePathProcessed as the ready step that smooths the path, returns the pooled node list and
 * invokes the callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace Base
{
	public class SceneNavigation : INavigation
	{
		readonly NavGraphPlus graph;
		readonly PathfindingPlus pathfinding;
		readonly StringPulling stringPulling;
		readonly TriangleLookup lookup;
		readonly NavAsyncWorker navAsync;

		public SceneNavigation(Mesh mesh, INavNodeData weights)
		{
			var verts = mesh.vertices;
			var tris = mesh.triangles;
			this.graph = new NavGraphPlus(verts, tris, weights);
			lookup = new TriangleLookup(verts, tris);
			
			pathfinding = new PathfindingPlus();
			stringPulling = new StringPulling();
			
			navAsync = new NavAsyncWorker();
		}

		public void CalculatePath(Vector3 from, Vector3 to, List<Vector3> path)
		{
			var nodePath = ObjectPool.GetFromGenericPool<List<NavNode>>();
			path.Clear();
			var startNode = FindNode(from);
			var endNode = FindNode(to);

			// Nodes compare by reference, so this holds when both points fall in one triangle.
			if (startNode == endNode)
			{
				path.Add(from);
				path.Add(to);
			}
			else
			{
				pathfinding.FindPath(graph, startNode, endNode, nodePath, processCache: null);
				stringPulling.Optimize(graph, from, to, nodePath, path);
			}
			
			ObjectPool.ReturnToGenericPool(nodePath);
		}

		public void CalculatePath(Vector3 from, Vector3 to, List<Vector3> path, Action<List<Vector3>> callback)
		{
			var nodePath = ObjectPool.GetFromGenericPool<List<NavNode>>();
			path.Clear();
			var startNode = FindNode(from);
			var endNode = FindNode(to);

			if (startNode == endNode)
			{
				path.Add(from);
				path.Add(to);
				// Returned here because this branch never reaches HandlePathProcessed, which
				// returns it otherwise.
				ObjectPool.ReturnToGenericPool(nodePath);
				callback?.Invoke(path);
				return;
			}
			
			var query = new PathQuery
			{
				from = from,
				to = to,
				graph = graph,
				pathfinding = pathfinding,
				startNode = startNode,
				endNode = endNode,
				outNodes = nodePath,
				outPath = path,
				callback = callback,
				ready = HandlePathProcessed
			};
			
			navAsync.QueryPath(query);
		}

		void HandlePathProcessed(PathQuery query)
		{
			stringPulling.Optimize(graph, query.from, query.to, query.outNodes, query.outPath);

			ObjectPool.ReturnToGenericPool(query.outNodes);
			
			query.callback?.Invoke(query.outPath);
		}

		NavNode FindNode(Vector3 point)
		{
		    // Snapping to the graph's closest point comes first; a negative ID means no triangle
		    // held it, so the lookup's sampling picks one.
		    var closestPoint = graph.GetClosestPoint(point);
            var triangleId = lookup.GetTriangleID(closestPoint);
            if (triangleId < 0)
            {
		        lookup.SamplePosition(closestPoint, out triangleId);
            }
            return graph.GetNode(triangleId);
		}

		public bool SamplePosition(ref Vector3 position, int areaMask, float margin)
		{
			var sampled = lookup.SamplePosition(position);
			// A negative margin accepts any distance; otherwise a sample beyond it is rejected and
			// position kept, e.g. margin 2 rejects one 2.5 away as 6.25 > 4.
			if (margin >= 0)
			{
				if ((position - sampled).sqrMagnitude > margin * margin)
				{
					return false;
				}
			}
			position = sampled;
			return true;
		}
	}
}
