/*
 * Defines a triangle node of the navigation graph and PathItem, the search record pairing a node
 * with its parent and its costs, where F is G plus H.
 */
namespace Base
{
	public class NavNode
	{
		public NodeID ID;
		public VertID[] vertices;
		public NodeID[] neighbours;
		public bool walkable = true;

		public override string ToString()
		{
			return string.Format("{0} walkable:{1}", ID, walkable);
		}
	}

	public struct PathItem
	{
		public NavNode Node;
		public NavNode ParentNode;
		public float G;
		public float H;
		public NodeID ID => Node?.ID ?? (NodeID)(-1);
		public float F => G + H;

		public override string ToString()
		{
			return string.Format("{0}@{1:0.00}({2:0.0}+{3:0.0})", ID, F, G, H);
		}

		/// <summary>
		/// Compares by node ID alone; two items without a node both report -1 and are equal.
		/// </summary>
		public static bool operator==(PathItem p0, PathItem p1)
		{
			return p0.ID == p1.ID;
		}

		public static bool operator!=(PathItem p0, PathItem p1)
		{
			return p0.ID != p1.ID;
		}
	}
}
