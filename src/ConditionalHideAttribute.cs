/*
 * Inspector attribute storing the name of another serialized field and a negative flag. As a
 * PropertyAttribute, it takes effect only through a PropertyDrawer that reads these values.
 */
using UnityEngine;

namespace Base{
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class ConditionalHideAttribute : PropertyAttribute{
        public bool negative;

        public string source = "";
        public ConditionalHideAttribute(string conditionalSourceField, bool negative = false)
        {
            source = conditionalSourceField;
            this.negative = negative;
        }
    }
}
