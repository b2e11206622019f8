// Stand-in for UnityEngine's Renderer, MeshRenderer, LineRenderer, Material, Shader, Mesh, MeshFilter, ParticleSystem,
// ScreenCapture and Gizmos (Unity is not available here): nothing is drawn; values, positions and mesh data are kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }

    public class Mesh : Object
    {
        Vector3[] vertexData = new Vector3[0];
        int[] indexData = new int[0];

        public Bounds bounds { get; set; }

        /// <summary>Copies in and out, as Unity does.</summary>
        public Vector3[] vertices
        {
            get => (Vector3[])vertexData.Clone();
            set => vertexData = (Vector3[])value.Clone();
        }

        /// <summary>Setting checks the indices and recalculates the bounds.</summary>
        public int[] triangles
        {
            get => (int[])indexData.Clone();
            set => SetIndices(value, MeshTopology.Triangles, 0);
        }

        public void Clear()
        {
            vertexData = new Vector3[0];
            indexData = new int[0];
            bounds = default;
        }

        public void SetVertices(Vector3[] inVertices) => vertices = inVertices;

        /// <summary>
        /// Appends to what the list already holds; Unity replaces the list's contents with the
        /// vertices.
        /// </summary>
        public void GetVertices(List<Vector3> results) => results.AddRange(vertexData);

        /// <summary>
        /// Topology and submesh are ignored and one index list is kept; Unity also requires a
        /// triangle count that is a multiple of 3, which is not checked here.
        /// </summary>
        public void SetIndices(int[] indices, MeshTopology topology, int submesh)
        {
            foreach (int i in indices)
                if (i < 0 || i >= vertexData.Length)
                {
                    Debug.LogError("Failed setting triangles. Some indices are referencing out of bounds vertices.");
                    return;
                }
            indexData = (int[])indices.Clone();
            RecalculateBounds();
        }

        public void RecalculateBounds()
        {
            if (vertexData.Length == 0)
            {
                bounds = default;
                return;
            }
            Vector3 lo = vertexData[0], hi = vertexData[0];
            foreach (var v in vertexData)
            {
                lo = new Vector3(Mathf.Min(lo.x, v.x), Mathf.Min(lo.y, v.y), Mathf.Min(lo.z, v.z));
                hi = new Vector3(Mathf.Max(hi.x, v.x), Mathf.Max(hi.y, v.y), Mathf.Max(hi.z, v.z));
            }
            bounds = new Bounds((lo + hi) * 0.5f, hi - lo);
        }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;

        /// <summary>Creates an empty mesh when none is set.</summary>
        public Mesh mesh
        {
            // Gives the shared mesh itself, so edits reach all its users; Unity's getter first
            // copies an assigned shared mesh and returns that copy.
            get => sharedMesh ? sharedMesh : sharedMesh = new Mesh();
            set => sharedMesh = value;
        }
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    public class Renderer : Component
    {
        Material instance;

        public bool enabled { get; set; } = true;

        /// <summary>The renderer's own material, made on first use.</summary>
        public Material material
        {
            // A blank Material named from this renderer's name is made here; Unity instead copies
            // the shared material and names the copy after that material.
            get => instance ? instance : instance = new Material { name = name + " (Instance)" };
            set => instance = value;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = { Vector3.zero, new Vector3(0f, 0f, 1f) };

        /// <summary>Resizing keeps the first positions; new ones are zero.</summary>
        public int positionCount
        {
            get => positions.Length;
            set => System.Array.Resize(ref positions, Mathf.Max(0, value));
        }

        public void SetPositions(Vector3[] values) => System.Array.Copy(values, positions, Mathf.Min(values.Length, positions.Length));

        public Vector3 GetPosition(int index) => positions[index];
    }

    public static class Shader
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<int, Vector4> vectors = new Dictionary<int, Vector4>();

        public static int PropertyToID(string name) => ids.TryGetValue(name, out int id) ? id : ids[name] = ids.Count + 1;

        public static void SetGlobalVector(int nameID, Vector4 value) => vectors[nameID] = value;

        public static Vector4 GetGlobalVector(int nameID) => vectors.TryGetValue(nameID, out var v) ? v : default;
    }

    public class ParticleSystem : Component
    {
        float duration = 5f;

        public MainModule main => new MainModule(this);

        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system) => this.system = system;

            public float duration { get => system.duration; set => system.duration = value; }
        }
    }

    public static class ScreenCapture
    {
        /// <summary>Nothing is drawn here, so there is no picture to save.</summary>
        public static void CaptureScreenshot(string filename, int superSize) { }
    }

    /// <summary>Gizmos are drawn only in the editor: the calls do nothing but the state is kept.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);

        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }
}
