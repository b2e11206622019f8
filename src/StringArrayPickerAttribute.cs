/*
 * Inspector attribute storing a property name, a singleton Type, whether an empty choice is
 * allowed and the label for that choice, which defaults to three spaced dashes. Its effect comes
 * from a PropertyDrawer.
 */
using System;
using UnityEngine;

namespace Base
{
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class StringArrayPickerAttribute : PropertyAttribute
    {
        public string propertyName;
        public string labelIfEmpty;
        public Type singletonType;
        public bool canBeEmpty;
        public StringArrayPickerAttribute(string propertyName, Type singletonType, bool canBeEmpty = true, string labelIfEmpty = "- - -")
        {
            this.propertyName = propertyName;
            this.singletonType = singletonType;
            this.canBeEmpty = canBeEmpty;
            this.labelIfEmpty = labelIfEmpty;
        }
    }
}
