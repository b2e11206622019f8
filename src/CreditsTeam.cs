/*
 * Holds the title text CreditsCompany sets to a team's name.
 */
using UnityEngine;

namespace Base {
    public class CreditsTeam : MonoBehaviour {
        public TextLocalised teamTitle;
    }
}
