using UnityEngine;

#if COMPILER_ONLY
#pragma warning disable
#endif

namespace Base
{
    #region SceneFlowManager
    [System.Serializable]
    internal struct DesaturationFocus
    {
        public float                    desaturationRadius;
        public Transform                desaturationRoot;
    }
    #endregion
}
