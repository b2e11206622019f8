/*
 * Marker attribute with no data. Only a PropertyDrawer registered for it gives it any effect.
 */
using UnityEngine;

namespace Base{
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class DateAttribute : PropertyAttribute{
        public DateAttribute(){
            
        }
    }
}
