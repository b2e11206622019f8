/*
 * Supplies a scene's navigation mesh and node weights, preferring nodeData and falling back to
 * dummyData if it implements INavNodeData.
 */
using UnityEngine;

namespace Base
{
	public class NavSetup : MonoBehaviour
	{
		[SerializeField] Mesh navMesh;
		[SerializeField] NavNodeData nodeData;
		[SerializeField] ScriptableObject dummyData;

		public Mesh NavMesh => navMesh;
		public INavNodeData NodeData => nodeData ? nodeData : dummyData as INavNodeData;
	}
}
