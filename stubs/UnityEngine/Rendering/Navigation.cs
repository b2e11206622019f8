// Stand-in for UnityEngine.AI's NavMesh, NavMeshPath, NavMeshHit and NavMeshAgent (Unity is not available here):
// no navigation mesh is baked, so queries find nothing and an agent walks straight to its destination.
using System;

namespace UnityEngine.AI
{
    public struct NavMeshHit
    {
        public Vector3 position;
    }

    public class NavMeshPath
    {
        public Vector3[] corners { get; internal set; } = new Vector3[0];
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        /// <summary>The project's navigation areas (32; the first three are Unity's own); the start may name and price the rest.</summary>
        // The project's navigation areas and their costs (its Navigation settings): Unity's three, then the game's.
        static readonly string[] areaNames = { "Walkable", "Not Walkable", "Jump", "Grass", "DirtHard", "Cobblestone", "Dirt", "Field" };
        static readonly float[] areaCosts = { 1f, 1f, 2f, 1f, 1f, 1.5f, 2f, 3f };

        /// <summary>No baked mesh: there is no point to find.</summary>
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = default;
            return false;
        }

        /// <summary>No baked mesh: the path is left empty.</summary>
        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.corners = new Vector3[0];
            return false;
        }

        public static int GetAreaFromName(string areaName) => Array.IndexOf(areaNames, areaName);

        /// <summary>0 for an index that is not an area.</summary>
        public static float GetAreaCost(int areaIndex) => areaIndex >= 0 && areaIndex < areaCosts.Length ? areaCosts[areaIndex] : 0f;
    }

    public class NavMeshAgent : Behaviour
    {
        [NonSerialized] Vector3 target;
        [NonSerialized] bool hasPath;

        public float speed = 3.5f;
        public bool autoBraking = true;

        /// <summary>Paths are found at once here.</summary>
        public bool pathPending => false;

        public Vector3 destination
        {
            get => hasPath ? target : transform.position;
            set
            {
                target = value;
                hasPath = true;
            }
        }

        public float remainingDistance => hasPath ? Vector3.Distance(transform.position, target) : 0f;

        /// <summary>Walks toward the destination at its speed in a straight line, facing where it goes.</summary>
        void Update()
        {
            if (!hasPath) return;
            var pos = transform.position;
            var step = Vector3.MoveTowards(pos, target, speed * Time.deltaTime);
            var flat = new Vector3(step.x - pos.x, 0f, step.z - pos.z);
            if (flat.sqrMagnitude > 1e-8f) transform.rotation = Quaternion.LookRotation(flat);
            transform.position = step;
        }
    }
}
