/*
 * Scene tool for exercising TriangleLookup in play mode. Awake times building a lookup for the
 * assigned mesh and reading its arrays, then builds a one-triangle lookup from three handle
 * transforms. Each frame, Update runs the query chosen by mode: containment of the target, or
 * snapping the last clicked point. The manual and sampleTriangle modes use the one-triangle
 * lookup, and continuous and sampleMesh use the mesh lookup. OnDrawGizmos draws the selected mesh
 * triangle, the handle triangle with its ground-flattened copy, and the query results.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using UnityEngine;
using UnityEngine.InputSystem;
using Debug = UnityEngine.Debug;

namespace Base
{
    public class TriangleLookupTester : MonoBehaviour
    {
        [SerializeField]
        Mesh mesh;
        [SerializeField, Range(0f, 1f)] float gizmoScale = 1f;

        [SerializeField] Transform target;
        [SerializeField] Transform[] triangleVerts;

        Vector3 wv0 => triangleVerts[0].localPosition;
        Vector3 wv1 => triangleVerts[1].localPosition;
        Vector3 wv2 => triangleVerts[2].localPosition;
        /// <summary>
        /// Awake seeds the one-triangle lookup from these flattened corners, while UpdateLookup
        /// later feeds it the raw local positions.
        /// </summary>
        Vector3 v0 => Vector3.ProjectOnPlane(wv0, Vector3.up);
        Vector3 v1 => Vector3.ProjectOnPlane(wv1, Vector3.up);
        Vector3 v2 => Vector3.ProjectOnPlane(wv2, Vector3.up);
        Vector3 targetPos => Vector3.ProjectOnPlane(target.localPosition, Vector3.up);

        [SerializeField] Mode mode;
        [SerializeField, Min(0)] int triangleID;
        [SerializeField] Camera camera;

        TriangleLookup meshLookup;
        int[] meshTriangles;
        Vector3[] meshVerts;
        [SerializeField] float selectedWeight;

        private void OnValidate()
        {
            if (meshTriangles == null) return;

            // Keeps triangleID within the mesh once its triangles are known. For example, 12
            // indices give 4 triangles, so the highest allowed ID is 3.
            triangleID = Mathf.Min(triangleID, meshTriangles.Length / 3 - 1);
        }

        void Awake()
        {
            Stopwatch sw = new Stopwatch();

            sw.Start();
            meshLookup = new TriangleLookup(mesh);
            sw.Stop();

            TimeSpan el0 = sw.Elapsed;
            sw.Restart();
            meshTriangles = mesh.triangles;
            sw.Stop();

            TimeSpan el1 = sw.Elapsed;
            sw.Restart();
            meshVerts = mesh.vertices;
            sw.Stop();

            TimeSpan el2 = sw.Elapsed;

            Debug.Log(el0);
            Debug.Log(el1);
            Debug.Log(el2);

            // The one-triangle lookup uses indices 0, 1 and 2 over the three flattened handle
            // corners.
            verts = new Vector3[] { v0, v1, v2 };
            triangles = new int[] { 0, 1, 2 };
            triangleLookup = new TriangleLookup(verts, triangles);
        }

        TriangleLookup triangleLookup;
        int foundTriangle;

        Vector3[] verts;
        int[] triangles;
        int inside;

        private void UpdateLookup()
        {
            // Copies the handle positions into the array the lookup was built from.
            // UpdatePositions then compares them against its own copy and rebuilds the tree only
            // if something moved.
            for (int i = 0; i < verts.Length; i++)
            {
                verts[i] = triangleVerts[i].localPosition;
            }

            triangleLookup.UpdatePositions(verts);
        }

        Vector3 pointToSample;
        private void Update()
        {
            // Holding the left button moves pointToSample to the raycast hit, converted into this
            // object's local space, which the sample modes and gizmos use.
            if (Mouse.current.leftButton.isPressed)
            {
                Vector2 mousePos = Mouse.current.position.ReadValue();

                if (Physics.Raycast(camera.ScreenPointToRay(mousePos), out RaycastHit hit))
                {
                    pointToSample = transform.InverseTransformPoint(hit.point);
                }
            }

            switch (mode)
            {
                case Mode.manual:
                    UpdateLookup();
                    // Manual mode queries in local space, while continuous mode passes the
                    // target's world position to the mesh lookup.
                    inside = triangleLookup.GetTriangleID(target.localPosition);
                    break;

                case Mode.continuous:
                    foundTriangle = meshLookup.GetTriangleID(target.position);
                    break;

                case Mode.sampleTriangle:
                    sampledPosition = triangleLookup.SamplePosition(pointToSample, out sampledTriangle);
                    selectedWeight = GetWeight(sampledTriangle);
                    break;

                case Mode.sampleMesh:
                    sampledPosition = meshLookup.SamplePosition(pointToSample, out sampledTriangle);
                    selectedWeight = GetWeight(sampledTriangle);
                    break;
            }
        }

        /// <summary>
        /// Reads the sampled node's weight by reflection: it takes the non-public instance field
        /// graph declared on SceneNavigation, reads it from NavigationConfig.Current, and calls
        /// GetNodeWeight on it with idx.
        /// </summary>
        private float GetWeight(int idx) => (float)typeof(NavGraphPlus).GetMethod("GetNodeWeight").Invoke(typeof(SceneNavigation).GetField("graph", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(NavigationConfig.Current), new object[] { idx});

        [ContextMenu("Process")]
        public void Calculate()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            foundTriangle = meshLookup.GetTriangleID(target.position);

            sw.Stop();

            Debug.Log($"Triangle ID: {foundTriangle}, time: {sw.Elapsed}");
        }

        [SerializeField] int sampledTriangle;
        Vector3 sampledPosition;

        private void OnDrawGizmos()
        {
            // Guarded against the triangle count, since triangleID is only clamped by OnValidate.
            if (meshTriangles != null && triangleID < meshTriangles.Length / 3)
            {
                // The selected mesh triangle gets a sphere at its centre, a larger marker above it
                // and lines to each corner, all sized by gizmoScale.
                GetVerts(triangleID, out var p0, out var p1, out var p2, true);

                Vector3 centerP = (p0 + p1 + p2) / 3f;

                Gizmos.color = Color.magenta;
                Gizmos.DrawSphere(centerP, 10f * gizmoScale);
                Gizmos.DrawSphere(centerP + Vector3.up * 50f * gizmoScale, 20f * gizmoScale);
                Gizmos.DrawLine(centerP, centerP + Vector3.up * 50f * gizmoScale);

                Gizmos.color = Color.white;
                Gizmos.DrawLine(centerP, p0);
                Gizmos.DrawLine(centerP, p1);
                Gizmos.DrawLine(centerP, p2);

                // Connects the target to the centre of the last triangle found in continuous mode
                // or by Calculate.
                if (foundTriangle >= 0)
                {
                    GetVerts(foundTriangle, out var tp0, out var tp1, out var tp2, true);

                    Vector3 centerTp = (tp0 + tp1 + tp2) / 3f;

                    Debug.DrawLine(target.position, centerTp);
                }
            }

            if (triangleVerts == null || triangleVerts.Length < 3) return;

            // Everything below draws in this object's local space, matching the local positions
            // that the handle-triangle queries use.
            Gizmos.matrix = transform.localToWorldMatrix;

            if (mode == Mode.manual)
            {
                Gizmos.color = inside >= 0 ? Color.magenta : Color.red;
                Gizmos.DrawSphere(target.localPosition, .2f);
                Gizmos.DrawSphere(targetPos, .3f);
            }

            // Red outlines the raw handle triangle, blue outlines its flattened copy, and orange
            // joins each corner to its flattened position.
            Gizmos.color = new Color(1f, 0f, 0f, .4f);
            Gizmos.DrawLine(wv0, wv1);
            Gizmos.DrawLine(wv1, wv2);
            Gizmos.DrawLine(wv2, wv0);

            Gizmos.color = new Color(0f, .5f, 1f, .8f);
            Gizmos.DrawLine(v0, v1);
            Gizmos.DrawLine(v1, v2);
            Gizmos.DrawLine(v2, v0);


            Gizmos.color = new Color(1, .4f, .2f, .3f);
            Gizmos.DrawLine(wv0, v0);
            Gizmos.DrawLine(wv1, v1);
            Gizmos.DrawLine(wv2, v2);

            Gizmos.DrawLine(target.localPosition, targetPos);

            if (sampledTriangle < 0) return;
            // Draws the sample only in the two sample modes. In sampleMesh mode the ID must also
            // fall inside the mesh's triangle list, and a null meshTriangles makes that comparison
            // false.
            if ((mode == Mode.sampleMesh && sampledTriangle * 3 < meshTriangles?.Length) || (mode == Mode.sampleTriangle && triangleVerts.Length >= 3))
            {
                Gizmos.color = sampledTriangle >= 0 ? Color.magenta : Color.red;
                Gizmos.DrawWireSphere(pointToSample, .2f);
                Gizmos.DrawSphere(sampledPosition, .4f);
                Gizmos.DrawLine(pointToSample, sampledPosition);

                Gizmos.color = Color.cyan;

                // The cyan line runs from the sampled triangle's centre to the midpoint between
                // the clicked point and the snapped point.
                GetVerts(sampledTriangle, out Vector3 p0, out Vector3 p1, out Vector3 p2, mode == Mode.sampleMesh);
                Vector3 center = (p0 + p1 + p2) / 3f;
                Gizmos.DrawLine(center, Vector3.Lerp(pointToSample, sampledPosition, .5f));
                Gizmos.DrawSphere(center, .05f);
            }
        }

        /// <summary>
        /// With mesh true, reads the corners from the cached mesh arrays at triangleID * 3.
        /// Otherwise it ignores triangleID and returns the flattened handle corners.
        /// </summary>
        private void GetVerts(int triangleID, out Vector3 v0, out Vector3 v1, out Vector3 v2, bool mesh)
        {
            if (mesh)
            {
                int i0 = meshTriangles[triangleID * 3 + 0];
                int i1 = meshTriangles[triangleID * 3 + 1];
                int i2 = meshTriangles[triangleID * 3 + 2];

                v0 = meshVerts[i0];
                v1 = meshVerts[i1];
                v2 = meshVerts[i2];
            }
            else
            {
                v0 = this.v0;
                v1 = this.v1;
                v2 = this.v2;
            }
        }

        private enum Mode
        {
            manual,
            continuous,
            sampleTriangle,
            sampleMesh,
        }
    }
}
