/*
 * Inspector attribute naming a sheet and, optionally, a query key and value. A PropertyDrawer for
 * it decides how they are used.
 */
using UnityEngine;

namespace Base{
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class GameDataSheetKeyAttribute : PropertyAttribute{
        public string sheet;
        public string queryKey;
        public string queryValue;
        /// <summary>
        /// This form leaves queryKey and queryValue null.
        /// </summary>
        public GameDataSheetKeyAttribute(string sheet)
        {
            this.sheet = sheet;
        }
        public GameDataSheetKeyAttribute(string sheet, string queryKey, string queryValue)
        {
            this.sheet = sheet;
            this.queryKey = queryKey;
            this.queryValue = queryValue;
        }
    }
}
