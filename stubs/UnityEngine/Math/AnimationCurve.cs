// Stand-in for UnityEngine's AnimationCurve, Keyframe and WeightedMode (Unity is not available here).
using System;

namespace UnityEngine
{
    // Which of a key's tangents use their weight.
    public enum WeightedMode
    {
        None = 0,
        In = 1,
        Out = 2,
        Both = 3,
    }

    // A curve point: time, value, the slopes arriving (in) and leaving (out), and their weights
    // (the tangent handle's length as a fraction of the segment; 1/3 when not weighted).
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;
        public float inWeight;
        public float outWeight;
        public WeightedMode weightedMode;

        public Keyframe(float time, float value, float inTangent, float outTangent, float inWeight, float outWeight)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
            this.inWeight = inWeight;
            this.outWeight = outWeight;
            weightedMode = WeightedMode.None;
        }
    }

    [Serializable]
    public class AnimationCurve
    {
        Keyframe[] k = Array.Empty<Keyframe>();

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        // Kept sorted by time.
        public Keyframe[] keys
        {
            get => (Keyframe[])k.Clone();
            set
            {
                k = (Keyframe[])(value ?? Array.Empty<Keyframe>()).Clone();
                Array.Sort(k, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public int length => k.Length;
        public Keyframe this[int index] => k[index];

        // Before the first key and after the last the end values hold (clamped wrap mode).
        public float Evaluate(float time)
        {
            if (k.Length == 0)
                return 0f;
            if (time <= k[0].time)
                return k[0].value;
            int i = 1;
            while (i < k.Length && k[i].time < time)
                i++;
            if (i == k.Length)
                return k[i - 1].value;
            Keyframe a = k[i - 1], b = k[i];
            float dt = b.time - a.time;
            if (time == b.time)
                return b.value;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent))
                return a.value;
            bool outW = (a.weightedMode & WeightedMode.Out) != 0, inW = (b.weightedMode & WeightedMode.In) != 0;
            if (!outW && !inW)
            {
                // Cubic Hermite spline over the segment.
                float s = (time - a.time) / dt, s2 = s * s, s3 = s2 * s;
                return (2f * s3 - 3f * s2 + 1f) * a.value + (s3 - 2f * s2 + s) * a.outTangent * dt
                    + (-2f * s3 + 3f * s2) * b.value + (s3 - s2) * b.inTangent * dt;
            }
            // Weighted: a cubic Bezier in (time, value) whose handles run along the tangents for
            // weight * dt in time; solve its time for the parameter, then read the value.
            float w1 = outW ? Math.Clamp(a.outWeight, 0f, 1f) : 1f / 3f, w2 = inW ? Math.Clamp(b.inWeight, 0f, 1f) : 1f / 3f;
            float x1 = w1, x2 = 1f - w2, x = (time - a.time) / dt;
            float y1 = a.value + a.outTangent * w1 * dt, y2 = b.value - b.inTangent * w2 * dt;
            float lo = 0f, hi = 1f, u = x;
            for (int n = 0; n < 40; n++)
            {
                u = (lo + hi) * 0.5f;
                if (Bezier(0f, x1, x2, 1f, u) < x)
                    lo = u;
                else
                    hi = u;
            }
            return Bezier(a.value, y1, y2, b.value, u);
        }

        static float Bezier(float p0, float p1, float p2, float p3, float u)
        {
            float v = 1f - u;
            return v * v * v * p0 + 3f * v * v * u * p1 + 3f * v * u * u * p2 + u * u * u * p3;
        }
    }
}
