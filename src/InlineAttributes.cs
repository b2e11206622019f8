/*
 * Inspector attributes that only store options for property drawers: TimeAttribute holds whether
 * days are used, and ZeroIsEmptyAttribute holds a message, defaulting to "- - -", and a default
 * value.
 */
using UnityEngine;

namespace Base {
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Property | System.AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public class TimeAttribute : PropertyAttribute {
        public bool useDays;

        public TimeAttribute(bool useDays = true) {
            this.useDays = useDays;
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Property | System.AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public class ZeroIsEmptyAttribute : PropertyAttribute {
        public int defaultValue;
        public string msg;

        public ZeroIsEmptyAttribute(string msg = "- - -", int defaultValue = 1) {
            this.msg = msg;
            this.defaultValue = defaultValue;
        }
    }
}
