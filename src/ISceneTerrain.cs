using Base;
using UnityEngine;
#if NOT_TEST
using FieldHospital;
#endif

namespace Base
{
    public interface ISceneTerrain
    {
        float GetHeightAtPosition(Vector3 point);
        Vector3 GetTerrainPoint(Vector3 point);
    }
}
