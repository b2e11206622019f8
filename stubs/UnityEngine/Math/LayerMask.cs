// Stand-in for UnityEngine's LayerMask (Unity is not available here).
namespace UnityEngine
{
    // A bit mask of the 32 layers.
    public struct LayerMask
    {
        // The project's layer names by number (its Tags and Layers settings); empty names are unused.
        static readonly string[] layerNames =
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
            "Terrain", "Vegetation", "Actor", "CameraTrigger", "CameraTriggerSeeker", "GlobalMap", "HoldingVolume", "Occluders",
            "Reflection", "VisibilityObstacles", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
        };

        public int value { get; set; }

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int intVal) => new LayerMask { value = intVal };

        // The layer number of a name, or -1 when no layer has it.
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
                return -1;
            return System.Array.IndexOf(layerNames, layerName);
        }
    }
}
