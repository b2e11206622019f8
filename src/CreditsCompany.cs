/*
 * Fills the credits layout for one company. For each CreditsCategory under this object, it asks
 * the config for entries matching both the company and the category name, then groups their member
 * names by team. It then pulls title, team and member texts from named pools and parents them
 * under the category in that order. Entries with an empty team skip the team header, and their
 * names go directly under the category.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace Base {
    public class CreditsCompany : MonoBehaviour {
        [SerializeField]
        private string companyName;

        private const string creditsTeamCategoryPool = "HUD_CreditsTeamCategory";
        private const string creditsTeamPool = "HUD_CreditsTeam";
        private const string creditsMemberPool = "HUD_CreditsMember";

        private void Awake() {
        }

        public void GenerateCreditsCategory(CreditsConfig creditsConfig) {
            // Only active children are found, and this object itself is included if it has the
            // component.
            var categories = GetComponentsInChildren<CreditsCategory>();

            foreach (CreditsCategory category in categories) {
                var configInstances = creditsConfig.GetCreditsInstances(companyName, category.categoryName);

                // Maps team name to member names, so entries for the same team collect in one
                // list; e.g. (A, X), (B, X), (C, empty) give X with A and B, plus empty with C.
                var membersByTeam = ObjectPool.GetFromGenericPool<Dictionary<string, List<string>>>();

                foreach (var item in configInstances) {
                    if (!membersByTeam.ContainsKey(item.team)) {
                        membersByTeam.Add(item.team, new List<string>());
                    }
                    membersByTeam[item.team].Add(item.name);
                }

                // An empty category gets no title; the categories after it are still filled.
                if (membersByTeam.Count == 0) {
                    continue;
                }

                var poolCategory = ObjectPool.GetFromPool(creditsTeamCategoryPool).GetComponent<TextLocalised>();
                poolCategory.SetText(category.categoryName);
                poolCategory.transform.SetParent(category.transform);
                poolCategory.transform.LocalReset();
                foreach (var team in membersByTeam) {
                    CreditsTeam poolTeam = null;

                    // An empty team key gets no header, so its members fall back to the category
                    // transform below.
                    if (!string.IsNullOrEmpty(team.Key)) {
                        poolTeam = ObjectPool.GetFromPool(creditsTeamPool).GetComponent<CreditsTeam>();
                        poolTeam.transform.SetParent(category.transform);
                        poolTeam.teamTitle.SetText(team.Key);
                        poolTeam.transform.LocalReset();
                    }

                    foreach (var member in team.Value) {
                        var poolMember = ObjectPool.GetFromPool(creditsMemberPool).GetComponent<TMP_Text>();
                        poolMember.text = member;
                        if (poolTeam != null) {
                            poolMember.transform.SetParent(poolTeam.transform);
                        }
                        else {
                            poolMember.transform.SetParent(category.transform);
                        }
                        poolMember.transform.LocalReset();
                    }
                }
            }
        }
    }
}
