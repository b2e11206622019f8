/*
 * Holds the category name CreditsCompany matches against credits entries.
 */
using UnityEngine;

namespace Base {
    public class CreditsCategory : MonoBehaviour {
        public string categoryName;
    }
}
