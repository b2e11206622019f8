using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base
{
	/// <summary>
	/// One path request for <see cref="NavAsyncWorker"/>: the search fills outNodes, then ready is
	/// called with the query.
	/// </summary>
	public class PathQuery
	{
		public Vector3 from;
		public Vector3 to;
		public NavGraphPlus graph;
		public PathfindingPlus pathfinding;
		public NavNode startNode;
		public NavNode endNode;
		public List<NavNode> outNodes;
		public List<Vector3> outPath;
		public Action<List<Vector3>> callback;
		public Action<PathQuery> ready;
	}

	/// <summary>
	/// Answers path queries off the caller's frame: each query is searched in the next frame's
	/// Update and its ready callback runs there, on the main thread, since the pools the search
	/// uses are not thread-safe.
	/// </summary>
	public class NavAsyncWorker
	{
		public void QueryPath(PathQuery query)
		{
			Runner.Queue(query);
		}

		class Runner : MonoSingleton<Runner>
		{
			readonly Queue<PathQuery> _queries = new Queue<PathQuery>();

			public static void Queue(PathQuery query)
			{
				// Creates the host object on first use, as CacheUpdateService does.
				if (!Instance)
				{
					new GameObject("__navAsyncWorker").AddComponent<Runner>();
				}

				Instance._queries.Enqueue(query);
			}

			public override void Awake()
			{
				base.Awake();
				DontDestroyOnLoad(gameObject);
			}

			void Update()
			{
				while (_queries.Count > 0)
				{
					var query = _queries.Dequeue();
					query.pathfinding.FindPath(query.graph, query.startNode, query.endNode, query.outNodes);
					query.ready?.Invoke(query);
				}
			}
		}
	}
}
