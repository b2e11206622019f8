/*
 * Gathers every active mesh in the active scene into a list of static obstacle records and draws
 * their bounds as gizmos. LoadStaticObstacle does the gathering and can be called on its own. The
 * Run context menu clears the serialized list, refills it and logs the count and the time taken.
 * Each record snapshots the mesh's transform matrices as values, its local bounds and triangle
 * indices, and a fresh list of its vertices.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;

namespace FieldHospital{
    public class NavObstacleHelper : MonoBehaviour{
        [Serializable]
        public struct StaticObstacleInfo{
            public Matrix4x4 l2w;
            public Matrix4x4 w2l;
            public Bounds bounds;
            public Collider collider;
            public MeshFilter mesh;
            public Mesh meshCached;
            public int[] triangles;
            public List<Vector3> verts;
            /// <summary>
            /// The terrain's world position at load time, or zero when no terrain is passed.
            /// </summary>
            public Vector3 terrainOffset;
            public string name;

        }

        [SerializeField] private List<StaticObstacleInfo> obstacles = new List<StaticObstacleInfo>();
        [ContextMenu("Run")]
        void TestMeshes()
        {
            Stopwatch sw = new Stopwatch();
            obstacles.Clear();
            sw.Start();
            LoadStaticObstacle(obstacles, FindObjectOfType<Terrain>());
            sw.Stop();
            Debug.Log($"total obstacles: {obstacles.Count} ({sw.Elapsed})");
        }

        public static void LoadStaticObstacle(List<StaticObstacleInfo> obstacles, Terrain t)
        {
            // AddRange appends, so callers who want a fresh list must clear it first. Records are
            // sorted by the squared length of the local bounds size multiplied by l2w as a
            // direction (w is 0, so translation is ignored). For example, a 1 by 1 by 1 box scaled
            // by 2 becomes (2,2,2) with key 12. Ties go to the mesh with more triangle indices.
            obstacles.AddRange(SceneManager.GetActiveScene().GetRootGameObjects()
                .SelectMany(r=>r.GetComponentsInChildren<MeshFilter>(false))
                .Where(m=>m)
                .Where(m=>m.gameObject.activeInHierarchy)
                .Where(m=>m.sharedMesh)
                .Select(m=>new StaticObstacleInfo()
                {
                    l2w = m.transform.localToWorldMatrix,
                    w2l = m.transform.worldToLocalMatrix,
                    mesh = m,
                    meshCached = m.sharedMesh,
                    bounds = m.sharedMesh.bounds,
                    terrainOffset = t?t.transform.position:default,
                    collider = m.GetComponent<Collider>(),
                    triangles = m.sharedMesh.triangles,
                    verts = new List<Vector3>(m.sharedMesh.vertices),
                    name= m.gameObject.name
                })
                .OrderByDescending(o=>(o.l2w*o.bounds.size).sqrMagnitude).ThenByDescending(o=>o.triangles.Length));
        }

        private void OnDrawGizmosSelected()
        {
            float max = obstacles.Count - 1;
            int index = 0;
            foreach (StaticObstacleInfo staticObstacle in obstacles)
            {
                // Hue steps from 0 to 1 across the list, so the first and last obstacles are both
                // drawn red.
                Gizmos.color = Color.HSVToRGB(index++ / max,1,1);
                // Bounds are in mesh-local space, so the gizmo matrix carries them into world
                // space.
                Gizmos.matrix = staticObstacle.l2w;
                Gizmos.DrawWireCube(staticObstacle.bounds.center,staticObstacle.bounds.size);
            }
        }
    }
}
