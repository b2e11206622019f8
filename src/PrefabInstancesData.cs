using System.Collections.Generic;
using UnityEngine;
#if NOT_TEST
using FieldHospital;
#endif
using Base;

namespace Base
{
    [System.Serializable]
    public struct PrefabInstancesData
    {
        public string                   Name;
        public int                      Count;
        public Object                   ParentPrefab;
        public List<GameObject>         Instances;
    }
}
