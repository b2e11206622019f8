/*
 * Base class for paths whose positions are looked up by distance along the curve. Subclasses
 * supply the length, sampling, endpoints and nearest-point search. This class holds the obstacle
 * flag and a cached name built from the object's place in the hierarchy.
 */
using UnityEngine;

namespace Base
{
    public abstract class BezierSpline : MonoBehaviour
    {
        [SerializeField]
        protected bool dontRaycastObstacles;

        /// <summary>
        /// Negative means not yet computed; subclasses overwrite it with the summed length.
        /// </summary>
        protected float _totalLength = -1f;
        private string _serializationName;

        public string SerializationName
        {
            get
            {
                // Built once from the object's name and all ancestor names, e.g.
                // Root/Track/Spline, then cached, so later renames or reparenting are not
                // reflected.
                if (string.IsNullOrEmpty(_serializationName))
                {
                    _serializationName = name;
                    for (var parent = transform.parent; parent; parent = parent.parent)
                    {
                        _serializationName = parent.name + "/" + _serializationName;
                    }
                }
                return _serializationName;
            }
        }
        public bool StopOnObstacles => !dontRaycastObstacles;

        public abstract float GetTotalLength();
        public abstract Vector3 GetPoint(float distance);

        public abstract Vector3 GetStart();
        public abstract Vector3 GetEnding();

        public abstract Vector3 FindClosestPoint(Vector3 reference, out float distance);

        public void SetDontRaycastObstacles(bool dontRaycastObstacles)
        {
            this.dontRaycastObstacles = dontRaycastObstacles;
        }
    }
}
