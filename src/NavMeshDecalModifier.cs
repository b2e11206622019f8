/*
 * Exposes a serialized area value next to the DecalProjector on the same GameObject, which is
 * fetched by GetComponent on first access and then cached.
 */
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

namespace Base
{
    public class NavMeshDecalModifier : MonoBehaviour
    {
        [SerializeField] int m_Area;
        DecalProjector _decal;

        public int Area => m_Area;
        public DecalProjector Decal
        {
            get
            {
                if (_decal == null)
                {
                    _decal = GetComponent<DecalProjector>();
                }
                return _decal;
            }
        }
    }
}
