/*
 * Swaps the post-processing profile on a serialized HDRP Volume for one picked by index from a
 * serialized array, ignoring any index outside that array.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

namespace Base
{
    public class PPTester : MonoSingleton<PPTester>
    {
        public void SwitchVolume(int index)
        {
            if (index < 0 || index >= profiles.Length)
                return;
            ppVolume.profile = profiles[index];
        }

        [SerializeField]
        Volume ppVolume;

        [SerializeField]
        VolumeProfile[] profiles;

    }
}
