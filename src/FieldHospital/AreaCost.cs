/*
 * Integer movement costs for five ground kinds, handed to an agent through INavAgent.SetupCost.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace FieldHospital
{
    [System.Serializable]
    public struct AreaCost
    {
        public int Grass;
        public int Dirt;
        public int DirtHard;
        /// <summary>
        /// Lets data saved under the lowercase field name still load into this field.
        /// </summary>
        [FormerlySerializedAs("dirtRoad")]
        public int DirtRoad;
        [FormerlySerializedAs("field")]
        public int Field;
    }
}
