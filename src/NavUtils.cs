using UnityEngine;

namespace Base
{
	public static class NavUtils
	{
		/// <summary>
		/// Used as an absolute floor so comparisons near zero do not require exact equality.
		/// </summary>
		const float Epsilon = (float)1E-08;
		/// <summary>
		/// Works on the XZ plane only because TriangleArea ignores height.
		/// </summary>
		public static bool PointInsideTriangle(Vector3 p, Vector3 a, Vector3 b, Vector3 c)
		{
			// Calculate the area of the triangle ABC
			float triangleArea = TriangleArea(a, b, c);
    
			// Calculate the area of triangle PAB
			float areaPAB = TriangleArea(p, a, b);
    
			// Calculate the area of triangle PBC
			float areaPBC = TriangleArea(p, b, c);
    
			// Calculate the area of triangle PCA
			float areaPCA = TriangleArea(p, c, a);
    
			// Calculate the total area of sub-triangles PAB, PBC, and PCA
			float totalArea = areaPAB + areaPBC + areaPCA;
    
			// Check if the point is inside the triangle
			// If the sum of the areas of sub-triangles is approximately equal to the area of the triangle,
			// then the point is inside the triangle
			return Approximately(triangleArea, totalArea);
		}

		public static float TriangleArea(Vector3 a, Vector3 b, Vector3 c)
		{
			var ax = a.x;
			var ay = a.z;
			var bx = b.x;
			var by = b.z;
			var cx = c.x;
			var cy = c.z;
			// Half the absolute cross product; for (0,0),(2,0),(0,2) it gives 2.
			return Mathf.Abs((ax * (by - cy) + bx * (cy - ay) + cx * (ay - by))) / 2;
		}

		public static bool IsAdjacent(NavNode node, NavNode other)
		{
			var count = 0;
			for (var idx0=0;idx0<3;idx0++)
			{
				var id0 = node.vertices[idx0];
				for (var idx1=0;idx1<3;idx1++)
				{
					var id1 = other.vertices[idx1];
					if (id0 == id1)
					{
						count++;
					}
				}
			}
			// Two shared vertex IDs mean a shared edge; one means the triangles only touch at a
			// corner.
			return count >= 2;
		}

		// Function to calculate the closest point on a line segment to a point
		public static Vector3 ClosestPointOnLine(Vector3 p0, Vector3 pA, Vector3 pB)
		{
			// Vector from A to P
			Vector3 vecAP = p0 - pA;
    
			// Vector from A to B
			Vector3 vecAB = pB - pA;
    
			// Square of the magnitude of AB
			float magAB = vecAB.sqrMagnitude;
    
			// Dot product of AP and AB
			float dotProduct = Vector3.Dot(vecAP, vecAB);
    
			// Parameter that represents the position of the projection of P onto AB
			float projection = dotProduct / magAB;
    
			// If the projection is less than 0, then P is closest to A
			if (projection < 0)
			{
				// Assumes A and B differ; a zero-length segment makes the division NaN and falls
				// through to the final return.
				return pA;
			}

			// If the projection is greater than 1, then P is closest to B
			if (projection > 1)
			{
				return pB;
			}

			// Otherwise, find the closest point on the line segment
			Vector3 closestPoint = pA + vecAB * projection;

			return closestPoint;
		}

		public static float PointSegmentDistanceSq(
			float px, float py,
			float ax, float ay,
			float bx, float by
		)
		{
			var abx = bx - ax;
			var aby = by - ay;

			var apx = px - ax;
			var apy = py - ay;
 
			var abLenSq = abx * abx + aby * aby;
			// A degenerate segment is treated as its start point.
			if (Approximately(abLenSq, 0))
			{
				return apx * apx + apy * apy;
			}
 
			var t = (apx * abx + apy * aby) / abLenSq;
 
			if (t < 0)
			{
				return apx * apx + apy * apy;
			}
			if (t > 1)
			{
				var dx2 = px - bx;
				var dy2 = py - by;
				return dx2 * dx2 + dy2 * dy2;
			}
 
			var dx = ax + t * abx - px;
			var dy = ay + t * aby - py;
 
			return dx * dx + dy * dy;
		}
		
		public static bool SegmentsIntersect(int ax, int ay, int bx, int by, int cx, int cy, int dx, int dy)
		{
			var r = bx - ax;
			var s = by - ay;
			var qx = ax - cx;
			var qy = ay - cy;
			var dx2 = dx - cx;
			var dy2 = dy - cy;

			var numerT = qy * dx2 - qx * dy2;
			var numerIFactor = r * dy2 - s * dx2;

			// Parallel but not collinear segments never meet; collinear ones fall through with a
			// zero divisor.
			if (numerIFactor == 0 && numerT != 0)
			{
				return false;
			}

			var iFactor = (float) numerT / numerIFactor;
			var t = (float) (qy * r - qx * s) / numerIFactor;

			// are t and u between 0 and 1, respectively?
			if (iFactor >= 0 && iFactor <= 1.0f && t >= 0 && t <= 1.0f)
			{
				return true;
			}

			return false;
		}

		public static bool Approximately(float a, float b)
		{
			// Relative tolerance of 1e-6, never smaller than 8e-8 absolute; e.g. 1000 and
			// 1000.0005 count as equal.
			return Abs((b - a)) < Max(1E-06f * Max(Abs(a), Abs(b)), Epsilon * 8);
		}

		public static float Abs(float a) => a < 0 ? -a : a;
		public static float Max(float a, float b) => a > b ? a : b;
		public static float Min(float a, float b) => a < b ? a : b;
		
		public static int Max(int a, int b) => a > b ? a : b;
		public static int Min(int a, int b) => a < b ? a : b;
		
		public static int FloorToInt(float a) => (int) System.Math.Floor(a);
		public static int CeilToInt(float a) => (int) System.Math.Ceiling(a);
		public static int RoundToInt(float a) => (int) System.Math.Round(a);
	}
}
