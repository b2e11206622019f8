/*
 * Inspector attribute holding one label string. As a PropertyAttribute, it has effect only through
 * a matching PropertyDrawer.
 */
namespace Base{
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class CustomLabelAttribute : UnityEngine.PropertyAttribute{
        public string label;
        public CustomLabelAttribute(string label)
        {
            this.label = label;
        }
    }
}
