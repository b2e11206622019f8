/*
 * Keeps a static registry of bounds components so a camera can look one up by GameObject name and
 * test whether a point lies inside its area. The area is a rectangle centred on the transform,
 * with size.x along world X and size.y along world Z. The point test uses a polygon built once in
 * Awake from that rectangle, grown by 10 units on every side.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Base {
    public class CameraBounds : MonoBehaviour {
        private static List<CameraBounds> _bounds;
        private readonly List<Vector3> _polygon = new List<Vector3>();

        [SerializeField]
        private Vector2 size;

        public float XMin => transform.position.x - size.x / 2;
        public float XMax => transform.position.x + size.x / 2;

        /// <summary>
        /// The Y bounds run along world Z, so size.y sets the depth of the area rather than its
        /// height.
        /// </summary>
        public float YMin => transform.position.z - size.y / 2;
        public float YMax => transform.position.z + size.y / 2;

        private void Awake() {
            if (_bounds == null) {
                _bounds = new List<CameraBounds>();
            }
            _bounds.Add(this);

            // Corners use the position at Awake plus a 10 unit margin, so moving the transform
            // later leaves the polygon unchanged. With size (20, 40) at the origin the polygon
            // spans X -20..20 and Z -30..30.
            var p1 = new Vector3(XMin - 10, 0, YMin - 10);
            var p2 = new Vector3(XMax + 10, 0, YMin - 10);
            var p3 = new Vector3(XMax + 10, 0, YMax + 10);
            var p4 = new Vector3(XMin - 10, 0, YMax + 10);
            _polygon.Add(p1);
            _polygon.Add(p4);
            _polygon.Add(p3);
            _polygon.Add(p3);
            _polygon.Add(p2);
            _polygon.Add(p1);
        }

        private void OnDestroy() {
            _bounds.Remove(this);
        }

        private void OnDrawGizmos() {
            Gizmos.color = Color.green;
            Gizmos.DrawWireCube(transform.position, new Vector3(size.x, 50, size.y));
        }

        public bool IsPointWithinBounds(Vector3 point) {
            return PolygonUtility.IsPointWithinPolygon(_polygon, point);
        }

        public static CameraBounds GetBounds(string name) {
            for (int i = 0; i < _bounds.Count; i++) {
                // Returns the first registered bounds whose GameObject name matches, or null when
                // none does.
                if (_bounds[i].name == name) {
                    return _bounds[i];
                }
            }

            return null;
        }
    }
}
