/*
 * Inspector attribute holding names for a key part and a value part, a useLabel flag and two
 * widths. Only a PropertyDrawer gives it effect.
 */
using UnityEngine;

namespace Base{
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class OneLinePairAttribute : PropertyAttribute{
        public string keyName;
        public string valueName;
        public bool useLabel;
        public float keyWidth;
        public float valueWidth;
        
        /// <summary>
        /// Defaults: the label is on and both widths are 0.5.
        /// </summary>
        public OneLinePairAttribute(string keyName,string valueName, bool useLabel = true, float keyWidth=.5f,float valueWidth=.5f)
        {
            this.keyName = keyName;
            this.valueName = valueName;
            this.useLabel = useLabel;
            this.keyWidth = keyWidth;
            this.valueWidth = valueWidth;
        }
    }
}
