/*
 * Defines an attribute that holds a text string and a boolean flag, both copied from constructor
 * arguments into public fields.
 */
using UnityEngine;
using System;
using static UnityEngine.Rendering.DebugUI;

namespace Base
{
    // Attributes for debug commands
    public class DebugCommandAttribute : Attribute
    {
        public string info;
        public bool requiresSelection;
        /// <summary>
        /// The flag is false when the attribute is written with only the info argument.
        /// </summary>
        public DebugCommandAttribute(string info, bool requiresSelection = false)
        {
            this.info = info;
            this.requiresSelection = requiresSelection;
        }
    }
}
