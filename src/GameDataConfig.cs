/*
 * Asset that references two data configs: a language config that also carries per-language fonts,
 * and the main config.
 */
using TMPro;
using UnityEngine;

namespace Base
{
    [CreateAssetMenu(fileName = "GameDataConfig", menuName = "BL/Gameplay/GameDataConfig")]
    public class GameDataConfig : ScriptableObject
    {
        public GameDataConfigFileLang lockitConfig;
        public GameDataConfigFile main;
    }
}
