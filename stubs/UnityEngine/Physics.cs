// Stand-in for Unity's Camera, Physics, colliders and Terrain (Unity is not available here): rays from the camera,
// ray tests against box, sphere and terrain colliders with layer masks, terrain heights.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.isActiveAndEnabled && c.CompareTag("MainCamera"));

        public float aspect => (float)Screen.width / Screen.height;

        Vector3 ViewDirection(Vector3 screen)
        {
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float x = (screen.x / Screen.width * 2f - 1f) * h * aspect, y = (screen.y / Screen.height * 2f - 1f) * h;
            return transform.rotation * new Vector3(x, y, 1f);
        }

        /// <summary>
        /// Unity starts this ray on the near clip plane. Here it starts at the camera's own
        /// position.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(transform.position, ViewDirection(pos));

        /// <summary>The point at pos.z units along the view axis under the screen point.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 pos) => transform.position + ViewDirection(pos) * pos.z;
    }

    public class AudioListener : Behaviour { }

    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
        public Collider collider { get; internal set; }
        public Transform transform => collider ? collider.transform : null;
    }

    public abstract class Collider : Component
    {
        public bool enabled = true;

        internal abstract bool Hit(Ray ray, out float distance, out Vector3 normal);
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override bool Hit(Ray ray, out float distance, out Vector3 normal)
        {
            // Slab test in the collider's local space.
            var toLocal = transform.worldToLocalMatrix;
            Vector3 o = toLocal.MultiplyPoint3x4(ray.origin) - center, d = toLocal.MultiplyVector(ray.direction);
            float enter = float.MinValue, exit = float.MaxValue;
            int axis = 0;
            normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                float half = size[i] * 0.5f;
                if (Mathf.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < -half || o[i] > half) { distance = 0f; return false; }
                    continue;
                }
                float t1 = (-half - o[i]) / d[i], t2 = (half - o[i]) / d[i];
                if (t1 > t2) (t1, t2) = (t2, t1);
                if (t1 > enter) { enter = t1; axis = i; }
                exit = Mathf.Min(exit, t2);
            }
            // From inside the box, enter is negative and exit positive, so this reports a hit at
            // distance 0. Unity ignores a collider that the ray starts inside.
            if (enter > exit || exit < 0f) { distance = 0f; return false; }
            var n = Vector3.zero;
            n[axis] = -Mathf.Sign(d[axis]);
            normal = transform.TransformDirection(n).normalized;
            distance = Vector3.Distance(ray.origin, transform.TransformPoint(o + center + d * Mathf.Max(enter, 0f)));
            return true;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        internal override bool Hit(Ray ray, out float distance, out Vector3 normal)
        {
            Vector3 c = transform.TransformPoint(center);
            var s = transform.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            Vector3 oc = ray.origin - c;
            float b = Vector3.Dot(oc, ray.direction), disc = b * b - (oc.sqrMagnitude - r * r);
            distance = 0f;
            normal = Vector3.zero;
            if (disc < 0f) return false;
            float t = -b - Mathf.Sqrt(disc);
            // From inside the sphere this returns the point where the ray leaves. Unity ignores a
            // collider that the ray starts inside.
            if (t < 0f) t = -b + Mathf.Sqrt(disc);
            if (t < 0f) return false;
            distance = t;
            normal = (ray.GetPoint(t) - c).normalized;
            return true;
        }
    }

    public class TerrainCollider : Collider
    {
        public TerrainData terrainData;

        internal override bool Hit(Ray ray, out float distance, out Vector3 normal)
        {
            // Clips the ray to the terrain's box, marches in half-metre steps and refines the crossing by bisection.
            Vector3 o = ray.origin - transform.position, d = ray.direction, size = terrainData.size;
            float enter = 0f, exit = 1e6f;
            distance = 0f;
            // Every terrain hit keeps this upward normal, while Unity gives the surface normal.
            normal = Vector3.up;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < 0f || o[i] > size[i]) return false;
                    continue;
                }
                float t1 = -o[i] / d[i], t2 = (size[i] - o[i]) / d[i];
                enter = Mathf.Max(enter, Mathf.Min(t1, t2));
                exit = Mathf.Min(exit, Mathf.Max(t1, t2));
            }
            float Above(float t)
            {
                Vector3 p = o + d * t;
                return p.y - terrainData.GetHeightAt(p.x, p.z);
            }
            for (float t = enter; t <= exit; t += 0.5f)
            {
                float lo = t, hi = Mathf.Min(t + 0.5f, exit);
                if (t == enter && Above(t) <= 0f) hi = t;
                else if (Above(hi) > 0f) continue;
                for (int i = 0; i < 20 && hi > lo; i++)
                {
                    float mid = (lo + hi) * 0.5f;
                    if (Above(mid) <= 0f) hi = mid; else lo = mid;
                }
                distance = hi;
                return true;
            }
            return false;
        }
    }

    public class TerrainData : Object
    {
        float[,] heights = new float[2, 2];

        public Vector3 size { get; set; } = new Vector3(1000f, 600f, 1000f);
        /// <summary>
        /// SetHeights ignores xBase and yBase and swaps in a copy of the whole array, so this
        /// follows the first dimension of the last array given. Unity writes the values into its
        /// fixed-resolution heightmap at that offset.
        /// </summary>
        public int heightmapResolution => heights.GetLength(0);
        public Texture2D heightmapTexture { get; set; }
        public Texture2D[] alphamapTextures { get; set; } = new Texture2D[0];

        /// <summary>Heights are [y, x] fractions of size.y, as Unity stores them.</summary>
        public void SetHeights(int xBase, int yBase, float[,] values) => heights = (float[,])values.Clone();

        internal float GetHeightAt(float x, float z)
        {
            int n = heights.GetLength(0) - 1;
            float fx = Mathf.Clamp(x / size.x, 0f, 1f) * n, fz = Mathf.Clamp(z / size.z, 0f, 1f) * n;
            int x0 = Mathf.Min((int)fx, n - 1), z0 = Mathf.Min((int)fz, n - 1);
            float tx = fx - x0, tz = fz - z0;
            float a = Mathf.Lerp(heights[z0, x0], heights[z0, x0 + 1], tx), b = Mathf.Lerp(heights[z0 + 1, x0], heights[z0 + 1, x0 + 1], tx);
            return Mathf.Lerp(a, b, tz) * size.y;
        }
    }

    public class Terrain : Behaviour
    {
        public TerrainData terrainData;

        public static Terrain activeTerrain => FindObjectsOfType<Terrain>().FirstOrDefault(t => t.isActiveAndEnabled);

        /// <summary>The terrain's height under a world position, relative to the terrain's own position.</summary>
        public float SampleHeight(Vector3 worldPosition)
        {
            Vector3 p = worldPosition - transform.position;
            return terrainData.GetHeightAt(p.x, p.z);
        }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        public static bool autoSimulation { get; set; } = true;

        /// <summary>
        /// Empty here, while Unity advances the physics simulation by step.
        /// </summary>
        public static void Simulate(float step) { }

        static List<RaycastHit> All(Ray ray, float maxDistance, int layerMask)
        {
            ray = new Ray(ray.origin, ray.direction.normalized);
            var hits = new List<RaycastHit>();
            foreach (var c in Object.FindObjectsOfType<Collider>())
                if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.Hit(ray, out float d, out Vector3 n) && d <= maxDistance)
                    hits.Add(new RaycastHit { point = ray.GetPoint(d), normal = n, distance = d, collider = c });
            return hits.OrderBy(h => h.distance).ToList();
        }

        /// <summary>
        /// queryTriggerInteraction is ignored here, unlike Unity.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers,
            QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            var hits = All(ray, maxDistance, layerMask);
            hitInfo = hits.FirstOrDefault();
            return hits.Count > 0;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity,
            int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask, queryTriggerInteraction);

        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = All(ray, maxDistance, layerMask);
            int count = Mathf.Min(hits.Count, results.Length);
            hits.CopyTo(0, results, 0, count);
            return count;
        }
    }
}
