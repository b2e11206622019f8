/*
 * Supplies single-bit layer masks for named layers. Each mask is looked up through
 * LayerMask.NameToLayer on first access and cached in a static field for later calls. The masks
 * can be combined with | and passed wherever a layer mask int is expected, such as
 * Physics.Raycast.
 */
using UnityEngine;

namespace Base
{
    public static class LayerMaskUtility
    {
        /// <summary>
        /// Each field holds -1 until its getter first runs. A computed mask is 1 &lt;&lt; n for a
        /// layer from 0 to 31, and that is never -1, so a stored mask cannot be mistaken for the
        /// empty marker.
        /// </summary>
        private static int _vegetation = -1;
        private static int _default = -1;
        private static int _transparentFX = -1;
        private static int _ignoreRaycast = -1;
        private static int _water = -1;
        private static int _ui = -1;
        private static int _reflection = -1;
        private static int _terrain = -1;
        private static int _cameraTrigger = -1;
        private static int _cameraTriggerSeeker = -1;
        private static int _globalMap = -1;
        private static int _actor = -1;
        private static int _holdingVolume = -1;
        private static int _visibilityObstacles = -1;
        private static int _occluders = -1;

        /// <summary>
        /// Example: if Vegetation is layer 9, the first read stores 1 &lt;&lt; 9 = 512, and later
        /// reads return 512 without a name lookup.
        /// </summary>
        public static int Vegetation     { get { if(_vegetation == -1) _vegetation = 1 << LayerMask.NameToLayer("Vegetation"); return _vegetation; } }
        public static int Default        { get { if(_default == -1) _default = 1 << LayerMask.NameToLayer("Default"); return _default; } }
        public static int TransparentFX  { get { if(_transparentFX == -1) _transparentFX = 1 << LayerMask.NameToLayer("TransparentFX"); return _transparentFX; } }
        /// <summary>
        /// The lookup string must match the layer name exactly, including the space in "Ignore
        /// Raycast".
        /// </summary>
        public static int IgnoreRaycast  { get { if(_ignoreRaycast == -1) _ignoreRaycast = 1 << LayerMask.NameToLayer("Ignore Raycast"); return _ignoreRaycast; } }
        public static int Water          { get { if(_water == -1) _water = 1 << LayerMask.NameToLayer("Water"); return _water; } }
        public static int UI             { get { if(_ui == -1) _ui = 1 << LayerMask.NameToLayer("UI"); return _ui; } }
        public static int Reflection     { get { if(_reflection == -1) _reflection = 1 << LayerMask.NameToLayer("Reflection"); return _reflection; } }
        public static int Terrain        { get { if(_terrain == -1) _terrain = 1 << LayerMask.NameToLayer("Terrain"); return _terrain; } }
        public static int CameraTrigger  { get { if(_cameraTrigger == -1) _cameraTrigger = 1 << LayerMask.NameToLayer("CameraTrigger"); return _cameraTrigger; } }
        public static int CameraTriggerSeeker    { get { if(_cameraTriggerSeeker == -1) _cameraTriggerSeeker = 1 << LayerMask.NameToLayer("CameraTriggerSeeker"); return _cameraTriggerSeeker; } }
        public static int GlobalMap      { get { if(_globalMap == -1) _globalMap = 1 << LayerMask.NameToLayer("GlobalMap"); return _globalMap; } }        
        public static int Actor          { get { if(_actor == -1) _actor = 1 << LayerMask.NameToLayer("Actor"); return _actor; } }
        public static int HoldingVolume  { get { if(_holdingVolume == -1) _holdingVolume = 1 << LayerMask.NameToLayer("HoldingVolume"); return _holdingVolume; } }
        public static int VisibilityObstacles { get { if(_visibilityObstacles == -1) _visibilityObstacles = 1 << LayerMask.NameToLayer("VisibilityObstacles"); return _visibilityObstacles; } }
        public static int Occluders { get { if(_occluders == -1) _occluders = 1 << LayerMask.NameToLayer("Occluders"); return _occluders; } }
    }
}
