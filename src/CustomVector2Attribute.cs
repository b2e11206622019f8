/*
 * Inspector attribute holding a label plus separate names for a field's x and y parts, for a
 * matching PropertyDrawer to read.
 */
using UnityEngine;

namespace Base{
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class CustomVector2Attribute : PropertyAttribute{
        public string label;
        public string xName;
        public string yName;
        public CustomVector2Attribute(string label,string xName, string yName)
        {
            this.label = label;
            this.xName = xName;
            this.yName = yName;
        }
    }
}
