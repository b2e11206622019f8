/*
 * Path queries fill a list the caller owns, either directly or followed by a callback;
 * SamplePosition snaps a point by area mask.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Base
{
    public interface INavigation
    {
        void CalculatePath(Vector3 from, Vector3 to, List<Vector3> path);
        void CalculatePath(Vector3 from, Vector3 to, List<Vector3> path, System.Action<List<Vector3>> callback);
        bool SamplePosition(ref Vector3 position, int areaMask, float margin = -1.0f);
    }
}
