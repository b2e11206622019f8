/*
 * Asset holding a flat list of credit entries, each naming a person, a company, a category and a
 * team.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base {
    [CreateAssetMenu(fileName = "CreditsConfig", menuName = "BL/Credits")]
    public class CreditsConfig : ScriptableObject {
        /// <summary>
        /// A linear scan returns a new list of the entries whose category and company both match
        /// exactly; with no match, the list is empty.
        /// </summary>
        public List<CreditsConfigInstance> GetCreditsInstances(string companyName, string categoryName) {
            var instances = new List<CreditsConfigInstance>();
            foreach (var item in credits) {
                if (item.category == categoryName && item.company == companyName) {
                    instances.Add(item);
                }
            }

            return instances;
        }

        [SerializeField]
        private CreditsConfigInstance[] credits = new CreditsConfigInstance[0];
    }

    [Serializable]
    public class CreditsConfigInstance {
        public string name;
        public string company;
        public string category;
        public string team;
    }
}
