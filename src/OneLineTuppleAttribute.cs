/*
 * Inspector attribute holding a key name, two value names and a useLabel flag that stays on unless
 * false is passed. A PropertyDrawer for it reads these values.
 */
using UnityEngine;

namespace Base{
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class OneLineTuppleAttribute : PropertyAttribute{
        public string keyName;
        public string v1Name;
        public string v2Name;
        public bool useLabel;
        
        public OneLineTuppleAttribute(string keyName,string v1Name, string v2Name, bool useLabel = true)
        {
            this.keyName = keyName;
            this.v1Name = v1Name;
            this.v2Name = v2Name;
            this.useLabel = useLabel;
        }
    }
}
