/*
 * Draws lines on a UI canvas as strips of quads. The base class asks a subclass for a polyline in
 * RebuildPoints each time the mesh is populated. It then emits one quad per segment, joining
 * consecutive quads through a shared edge. The Bezier subclass samples a cubic curve, taking more
 * points the farther apart its endpoints are. The simple subclass draws its serialized point list
 * with its own loop of independent, overlapping quads.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Base
{
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class UILineRendererBase : MaskableGraphic
    {
        public float width = 5f;
        protected const int DENSITY_PER_100PX = 50;
        /// <summary>
        /// Filled by RebuildPoints before each mesh build; fewer than two points produce an empty
        /// mesh.
        /// </summary>
        protected List<Vector2> points;

        public override Texture mainTexture => material.mainTexture;
        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();

            RebuildPoints();

            Vector2 lastEndT1 = Vector2.zero;
            Vector2 lastEndT2 = Vector2.zero;
            Vector2 lastDir = Vector2.zero;

            for (int i = 1; i < points.Count; i++)
            {
                Vector2 p = points[i - 1];
                Vector2 end = points[i];

                Vector2 dir = (end - p).normalized;
                // Segments within about 5.7 degrees of the last emitted direction are merged,
                // except the first and last; the lastEnd values then stay put, so the next quad
                // stretches from the last emitted edge.
                if (i > 1 && i < points.Count - 1 && Vector2.Dot(dir, lastDir) > 0.995f)
                {
                    continue;
                }

                // Left-hand perpendicular scaled to half the width, so the quad is width units
                // across.
                Vector2 normal = Quaternion.Euler(0, 0, 90) * dir;
                normal *= width / 2f;

                // After the first segment, the start edge reuses the previous end edge so joints
                // have no gap.
                Vector2 start = i == 1 ? p + normal : lastEndT1;
                Vector2 endT1 = end + normal;
                Vector2 endT2 = end - normal;
                Vector2 startT = i == 1 ? p - normal : lastEndT2;


                UIVertex vert = UIVertex.simpleVert;
                vert.color = color;

                int vertIndex = vh.currentVertCount;

                vert.position = start;
                // u runs across the line, and v runs from 0 to 1 along each quad.
                vert.uv0 = new Vector2(0, 0);
                vh.AddVert(vert);

                vert.position = endT1;
                vert.uv0 = new Vector2(0, 1);
                vh.AddVert(vert);

                vert.position = endT2;
                vert.uv0 = new Vector2(1, 1);
                vh.AddVert(vert);

                vert.position = startT;
                vert.uv0 = new Vector2(1, 0);
                vh.AddVert(vert);

                vh.AddTriangle(vertIndex, vertIndex + 1, vertIndex + 2);
                vh.AddTriangle(vertIndex + 2, vertIndex + 3, vertIndex);

                lastDir = dir;
                lastEndT2 = endT2;
                lastEndT1 = endT1;
            }
        }
        protected abstract void RebuildPoints();
    }

    [RequireComponent(typeof(CanvasRenderer))]
    public class UILineRendererBezier : UILineRendererBase
    {
        public Vector2 start, startTangent, endTangent, end;

        protected override void RebuildPoints()
        {
            // One point per 2 px of straight endpoint distance plus one, at least two; e.g.
            // endpoints 300 px apart give 151 points.
            int count = (int)((start - end).magnitude / 100f * DENSITY_PER_100PX) + 1;
            if (count < 2)
            {
                count = 2;
            }
            if (points == null)
            {
                points = new List<Vector2>(count);
            }
            if (points.Count > 0)
            {
                points.Clear();
            }
            for (int i = 0; i < count; i++)
            {
                points.Add(PointAt((float)i / (count - 1)));
            }
        }
        private Vector2 PointAt(float t)
        {
            float omt = 1f - t;

            // Tangents are offsets from their endpoints, so the inner control points are start +
            // startTangent and end + endTangent.
            Vector4 first = omt * omt * omt * start;
            Vector4 second = 3f * omt * omt * t * (start + startTangent);
            Vector4 third = 3f * omt * t * t * (end + endTangent);
            Vector4 fourth = t * t * t * end;
            return first + second + third + fourth;
        }
    }

    [RequireComponent(typeof(CanvasRenderer))]
    public class UILineRendererSimple : UILineRendererBase
    {
        [SerializeField]
        private List<Vector2> linePoints;

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();

            RebuildPoints();

            for (int i = 1; i < points.Count; i++)
            {
                Vector2 p = points[i - 1];
                Vector2 end = points[i];

                Vector2 dir = (end - p).normalized;

                Vector2 normal = Quaternion.Euler(0, 0, 90) * dir;
                normal *= width / 2f;

                // Each quad's far edge is pushed half a width past the segment end, overlapping
                // the next quad to cover the corner.
                Vector2 forward = dir * width / 2;
                Vector2 start = p + normal;
                Vector2 endT1 = end + normal + forward;
                Vector2 endT2 = end - normal + forward;
                Vector2 startT = p - normal;


                UIVertex vert = UIVertex.simpleVert;
                vert.color = color;

                int vertIndex = vh.currentVertCount;

                vert.position = start;
                vert.uv0 = new Vector2(0, 0);
                vh.AddVert(vert);

                vert.position = endT1;
                vert.uv0 = new Vector2(0, 1);
                vh.AddVert(vert);

                vert.position = endT2;
                vert.uv0 = new Vector2(1, 1);
                vh.AddVert(vert);

                vert.position = startT;
                vert.uv0 = new Vector2(1, 0);
                vh.AddVert(vert);

                vh.AddTriangle(vertIndex, vertIndex + 1, vertIndex + 2);
                vh.AddTriangle(vertIndex + 2, vertIndex + 3, vertIndex);
            }

        }
        protected override void RebuildPoints()
        {
            // points becomes the serialized list itself, so edits to linePoints show on the next
            // rebuild; linePoints must not be null.
            if (points != linePoints)
            {
                points = linePoints;
            }
        }
    }
}
