/*
 * Applies gamma and brightness settings to HDRP volume overrides. The static setters store values
 * in static fields and, if a component instance exists, push them at once. Awake first finds the
 * Tonemapping and Exposure overrides on the global volume, then applies whatever values were
 * stored, so settings made before the scene loaded still take effect. Each setting goes through an
 * animation curve before it is written to the volume.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

namespace Base
{
    public class GammaBrightness : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; the last component to wake receives all later updates.
        /// </summary>
        private static GammaBrightness instance;
        /// <summary>
        /// Both values start at 0.5. Because they are static, they carry over from one instance to
        /// the next.
        /// </summary>
        private static float _gamma = 0.5f;
        private static float _brightness = 0.5f;

        public Volume globalVolume;
        public AnimationCurve gammaCurve;
        public AnimationCurve brightnessCurve;

        private Exposure exposure;
        private Tonemapping tonemapping;

        void Awake()
        {
            instance = this;
            if (globalVolume.profile.TryGet(out Exposure _exposure))
            {
                exposure = _exposure;
            }

            if (globalVolume.profile.TryGet(out Tonemapping _tonemapping))
            {
                tonemapping = _tonemapping;
            }

            UpdateGammaBrightness();
        }

        public static void SetGamma(float gamma = 0.5f)
        {
            _gamma = gamma;
            if (instance != null)
            {
                instance.UpdateGammaBrightness();
            }
        }

        public static void SetBrightness(float brightness = 0.5f)
        {
            _brightness = brightness;
            if (instance != null)
            {
                instance.UpdateGammaBrightness();
            }
        }

        public static void SetGammaBrightness(float gamma = 0.5f, float brightness = 0.5f)
        {
            // The exact float comparison skips work only when both values are unchanged; SetGamma
            // and SetBrightness always reapply.
            if (_gamma == gamma && _brightness == brightness)
            {
                return;
            }
            
            _gamma = gamma;
            _brightness = brightness;
            if (instance != null)
            {
                instance.UpdateGammaBrightness();
            }
        }

        void UpdateGammaBrightness()
        {
            // Each setting is inverted before the curve lookup. For example, 0.2 evaluates the
            // curve at 0.8, and 0.5 evaluates it at 0.5. The volume profile must contain both
            // overrides, because Awake leaves a field null when its override is missing.
            tonemapping.gamma.value = gammaCurve.Evaluate(1f - _gamma);
            exposure.fixedExposure.value = brightnessCurve.Evaluate(1f - _brightness);
        }
    }
}
