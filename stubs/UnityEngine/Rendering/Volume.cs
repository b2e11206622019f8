// Stand-in for Unity's render-pipeline volumes (UnityEngine.Rendering) and the HDRP parts the game uses
// (UnityEngine.Rendering.HighDefinition) (Unity is not available here): nothing is rendered; the values are kept.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public class Volume : MonoBehaviour
    {
        [NonSerialized] VolumeProfile instance;

        public float weight = 1f;
        public VolumeProfile sharedProfile;

        /// <summary>The volume's own profile: on first use a copy of the shared one, so changes do not touch the asset.</summary>
        public VolumeProfile profile
        {
            get
            {
                if (instance) return instance;
                instance = ScriptableObject.CreateInstance<VolumeProfile>();
                if (sharedProfile)
                    foreach (var c in sharedProfile.components)
                        if (c) instance.components.Add(Instantiate(c));
                return instance;
            }
            set => instance = value;
        }
    }

    public class VolumeProfile : ScriptableObject
    {
        public List<VolumeComponent> components = new List<VolumeComponent>();

        public bool TryGet<T>(out T component) where T : VolumeComponent
        {
            component = (T)components.Find(c => c && c.GetType() == typeof(T));
            return component != null;
        }

        public T Add<T>() where T : VolumeComponent
        {
            if (TryGet(out T _)) throw new InvalidOperationException("Component already exists in the volume");
            var c = CreateInstance<T>();
            components.Add(c);
            return c;
        }
    }

    public class VolumeComponent : ScriptableObject
    {
        public bool active = true;
    }

    [Serializable]
    public class VolumeParameter<T>
    {
        [SerializeField] protected T m_Value;
        public bool overrideState;

        public VolumeParameter()
        {
        }

        protected VolumeParameter(T value, bool overrideState)
        {
            m_Value = value;
            this.overrideState = overrideState;
        }

        public virtual T value { get => m_Value; set => m_Value = value; }
    }

    [Serializable]
    public class FloatParameter : VolumeParameter<float>
    {
        FloatParameter()
        {
        }

        public FloatParameter(float value, bool overrideState = false) : base(value, overrideState)
        {
        }
    }

    /// <summary>A float kept at or above min.</summary>
    [Serializable]
    public class MinFloatParameter : FloatParameter
    {
        public float min;

        MinFloatParameter() : base(0f)
        {
        }

        public MinFloatParameter(float value, float min, bool overrideState = false) : base(value, overrideState) => this.min = min;

        public override float value { get => m_Value; set => m_Value = Mathf.Max(value, min); }
    }

    /// <summary>Only named by a `using static` in the game.</summary>
    public static class DebugUI
    {
    }
}

namespace UnityEngine.Rendering.HighDefinition
{
    public sealed class Tonemapping : VolumeComponent
    {
        public MinFloatParameter gamma = new MinFloatParameter(1f, 0.001f);
    }

    public sealed class Exposure : VolumeComponent
    {
        public FloatParameter fixedExposure = new FloatParameter(0f);
    }

    public class HDAdditionalCameraData : MonoBehaviour
    {
        public enum AntialiasingMode { None, FastApproximateAntialiasing, TemporalAntialiasing, SubpixelMorphologicalAntiAliasing }
        public enum TAAQualityLevel { Low, Medium, High }
        public enum SMAAQualityLevel { Low, Medium, High }

        public AntialiasingMode antialiasing = AntialiasingMode.None;
        public TAAQualityLevel TAAQuality = TAAQualityLevel.Medium;
        public SMAAQualityLevel SMAAQuality = SMAAQualityLevel.High;
    }

    /// <summary>Projects a decal; here it is only found by the navigation-area marker on its object.</summary>
    public class DecalProjector : MonoBehaviour
    {
    }
}
