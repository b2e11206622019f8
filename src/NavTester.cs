/*
 * Builds a triangle graph and lookup from a mesh when enabled. A left click moves the start
 * marker, and a right click moves the target, to the physics raycast hit point. After each move,
 * or a press of the Refresh button, it finds the triangle path between the markers, string-pulls
 * it and draws both with a NavVisualiser.
 */
using UnityEngine;
using UnityEngine.InputSystem;

namespace Base
{
	public class NavTester : MonoBehaviour
	{
		[SerializeField] MeshFilter source;		
		[SerializeField] Transform from;		
		[SerializeField] Transform target;

		NavGraphPlus graph;
		PathfindingPlus pathfinding;
		NavVisualiser visualiser;
		StringPulling stringPull;
		TriangleLookup lookup;
		Camera camera;

		void Update()
		{
			if (!camera)
			{
				camera = Camera.main;
			}
			// don't crash if we don't have a mouse
			if (Mouse.current == null)
			{
				return;
			}
			
			if (Mouse.current.leftButton.wasPressedThisFrame)
			{
				UpdatePosition(from);
				// Returning here means a right click in the same frame is ignored.
				return;
			}

			if (Mouse.current.rightButton.wasPressedThisFrame)
			{
				UpdatePosition(target);
			}
		}

		void UpdatePosition(Transform t)
		{
			// The view ray through the pointer.
			var ray = camera.ScreenPointToRay(Mouse.current.position.ReadValue());
			if (Physics.Raycast(ray, out var hit, 10000))
			{
				t.position = hit.point;
				ProcessPath();
			}
		}
		
		void OnValidate()
		{
		}

		void OnEnable()
		{
			var verts = source.sharedMesh.vertices;
			var tris = source.sharedMesh.triangles;
			graph = new NavGraphPlus(verts, tris, null);
			lookup = new TriangleLookup(verts, tris);
			
			pathfinding = new PathfindingPlus();
			visualiser = FindObjectOfType<NavVisualiser>();
			// The visualiser reads vertex positions from this graph, so the scene must hold a
			// NavVisualiser before this component is enabled.
			visualiser.graph = this.graph;
			
			stringPull = new StringPulling();
			
			OnValidate();
		}

		void OnGUI()
		{
			if (GUILayout.Button("Refresh"))
			{
				ProcessPath();
			}
		}

		void ProcessPath()
		{
			var from = this.from.transform.position;
			var to = this.target.transform.position;
			
			// Both pooled lists go back at the end of the method; the visualiser copies their
			// contents before then.
			var nodePath = ObjectPool.GetFromGenericPool<System.Collections.Generic.List<NavNode>>();
			var optimisedPath = ObjectPool.GetFromGenericPool<System.Collections.Generic.List<Vector3>>();
			
			// Each marker is snapped onto its nearest triangle, then the triangles between are searched.
			lookup.SamplePosition(from, out var startID);
			lookup.SamplePosition(to, out var endID);
			pathfinding.FindPath(graph, (NodeID)startID, (NodeID)endID, nodePath);
			visualiser.ShowPath(nodePath);

			stringPull.Optimize(graph, from, to, nodePath, optimisedPath);

			visualiser.ShowOptimisedPath(optimisedPath);
			
			ObjectPool.ReturnToGenericPool(nodePath);
			ObjectPool.ReturnToGenericPool(optimisedPath);
		}
	}
}
