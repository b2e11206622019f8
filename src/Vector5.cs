/*
 * A five-component float vector with Unity-style members: per-component arithmetic, lerp,
 * move-towards, normalize, min/max and projection. Dot sums in double before returning a float,
 * and magnitude, distance and normalization are built on it. Equality comes in two forms: Equals
 * compares components exactly, and the == operator accepts a small squared difference. Implicit
 * conversions to and from Vector2, Vector3 and Vector4 drop extra components or fill missing ones
 * with zero.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Base
{
    [Serializable]
    public struct Vector5 : IEquatable<Vector5>, IFormattable
    {
        #region Defination Of Constants
        /// <summary>
        /// Threshold below which Normalize treats a vector as zero.
        /// </summary>
        public const float kEpsilon = 1E-05f;

        /// <summary>
        /// Since the struct is returned by value, each access hands out a copy, and changing it
        /// leaves the stored constant as it was.
        /// </summary>
        public static Vector5 zero { get; } = new Vector5(0f, 0f, 0f, 0f, 0f);

        public static Vector5 one { get; } = new Vector5(1f, 1f, 1f, 1f, 1f);

        public static Vector5 positiveInfinity { get; } = new Vector5(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);

        public static Vector5 negativeInfinity { get; } = new Vector5(float.NegativeInfinity, float.NegativeInfinity, float.NegativeInfinity, float.NegativeInfinity, float.NegativeInfinity);
        #endregion

        #region Defination Of Fields
        /// <summary>
        /// The indexer and ToString use the order x, y, z, u, w, as indices 0 to 4.
        /// </summary>
        public float x;
        public float y;
        public float z;
        public float u;
        public float w;
        #endregion

        #region Indexer
        /// <summary>
        /// Any index outside 0–4 throws IndexOutOfRangeException on both get and set.
        /// </summary>
        public float this[int index]
        {
            get
            {

                switch (index)
                {
                    case 0:
                        return x;
                    case 1:
                        return y;
                    case 2:
                        return z;
                    case 3:
                        return u;
                    case 4:
                        return w;
                    default:
                        throw new IndexOutOfRangeException("Invalid Vector5 index!");
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        x = value;
                        break;
                    case 1:
                        y = value;
                        break;
                    case 2:
                        z = value;
                        break;
                    case 3:
                        u = value;
                        break;
                    case 4:
                        w = value;
                        break;
                    default:
                        throw new IndexOutOfRangeException("Invalid Vector5 index!");
                }
            }
        }
        #endregion

        #region Constructors
        public Vector5(float x, float y, float z, float u, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.u = u;
            this.w = w;
        }

        /// <summary>
        /// The shorter constructors fill the missing trailing components with zero.
        /// </summary>
        public Vector5(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            u = 0.0f;
            w = 0.0f;
        }

        public Vector5(float x, float y)
        {
            this.x = x;
            this.y = y;
            z = 0.0f;
            u = 0.0f;
            w = 0.0f;
        }
        #endregion

        #region Methods
        public void Set(float newX, float newY, float newZ, float newU, float newW)
        {
            x = newX;
            y = newY;
            z = newZ;
            u = newU;
            w = newW;
        }

        /// <summary>
        /// t is clamped to 0–1, so a = zero, b = one and t = 1.5 gives one. LerpUnclamped with the
        /// same input gives 1.5 in each component.
        /// </summary>
        public static Vector5 Lerp(Vector5 a, Vector5 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector5(
                a.x + ((b.x - a.x) * t),
                a.y + ((b.y - a.y) * t),
                a.z + ((b.z - a.z) * t),
                a.u + ((b.u - a.u) * t),
                a.w + ((b.w - a.w) * t)
            );
        }

        public static Vector5 LerpUnclamped(Vector5 a, Vector5 b, float t)
        {
            return new Vector5(
                a.x + ((b.x - a.x) * t),
                a.y + ((b.y - a.y) * t),
                a.z + ((b.z - a.z) * t),
                a.u + ((b.u - a.u) * t),
                a.w + ((b.w - a.w) * t)
            );
        }

        /// <summary>
        /// Returns target when the two already match or are within maxDistanceDelta. Otherwise it
        /// steps that far along the direction to target. From zero toward (3,4,0,0,0) with a delta
        /// of 2, the distance is 5 and the result is (1.2,1.6,0,0,0). A negative delta moves away.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector5 MoveTowards(Vector5 current, Vector5 target, float maxDistanceDelta)
        {
            // avoid vector ops because current scripting backends are terrible at inlining
            float toVector_x = target.x - current.x;
            float toVector_y = target.y - current.y;
            float toVector_z = target.z - current.z;
            float toVector_u = target.u - current.u;
            float toVector_w = target.w - current.w;
            float sqrDistance = (float)((double)toVector_x * (double)toVector_x + (double)toVector_y * (double)toVector_y + (double)toVector_z * (double)toVector_z + (double)toVector_u * (double)toVector_u + (double)toVector_w * (double)toVector_w);
            if (sqrDistance == 0.0 || (maxDistanceDelta >= 0.0 && sqrDistance <= (double)maxDistanceDelta * (double)maxDistanceDelta))
                return target;
            float distance = (float)Math.Sqrt(sqrDistance);
            return new Vector5(
                current.x + toVector_x / distance * maxDistanceDelta,
                current.y + toVector_y / distance * maxDistanceDelta,
                current.z + toVector_z / distance * maxDistanceDelta,
                current.u + toVector_u / distance * maxDistanceDelta,
                current.w + toVector_w / distance * maxDistanceDelta
            );
        }

        /// <summary>
        /// Returns a new vector and leaves both inputs unchanged, unlike the instance Scale below,
        /// which changes this vector.
        /// </summary>
        public static Vector5 Scale(Vector5 a, Vector5 b)
        {
            return new Vector5(a.x * b.x, a.y * b.y, a.z * b.z, a.u * b.u, a.w * b.w);
        }

        /// <summary>
        /// This changes the struct in place, so calling it on a copy, such as the value from a
        /// property, leaves the original unchanged.
        /// </summary>
        public void Scale(Vector5 scale)
        {
            x *= scale.x;
            y *= scale.y;
            z *= scale.z;
            u *= scale.u;
            w *= scale.w;
        }

        // used to allow Vector5s to be used as keys in hash tables
        public override int GetHashCode()
        {
            // Combines the component hashes with shifts and XOR. It pairs with the exact Equals,
            // not with the tolerant == operator.
            return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2 ^ u.GetHashCode() >> 1 ^ w.GetHashCode() >> 1;
        }

        // also required for being able to use Vector5s as keys in hash tables
        public override bool Equals(object other)
        {
            // Any argument that is not a boxed Vector5, null included, is unequal.
            if (!(other is Vector5)) return false;
            return Equals((Vector5)other);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool Equals(Vector5 other)
        {
            // Compares components exactly, so two vectors can be == yet not Equals when they
            // differ by a tiny amount.
            return x == other.x
                && y == other.y
                && z == other.z
                && u == other.u
                && w == other.w;
        }

        /// <summary>
        /// A magnitude at or below kEpsilon returns zero rather than dividing by a near-zero
        /// length.
        /// </summary>
        public static Vector5 Normalize(Vector5 a)
        {
            float magnitude = Magnitude(a);
            return magnitude > kEpsilon ? a / magnitude : zero;
        }

        /// <summary>
        /// Overwrites this vector, unlike the static Normalize and the normalized property, which
        /// leave it as it is.
        /// </summary>
        public void Normalize()
        {
            float magnitude = Magnitude(this);
            if (magnitude > kEpsilon)
                this = this / magnitude;
            else
                this = zero;
        }

        public Vector5 normalized => Normalize(this);

        public static float Dot(Vector5 a, Vector5 b)
        {
            // Each product and the sum use double, and only the final result is narrowed to float.
            return (float)((double)a.x * (double)b.x + (double)a.y * (double)b.y + (double)a.z * (double)b.z + (double)a.u * (double)b.u + (double)a.w * (double)b.w);
        }

        /// <summary>
        ///   <para>Projects a vector onto another vector.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector5 Project(Vector5 a, Vector5 b) => b * (Dot(a, b) / Dot(b, b));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static float Distance(Vector5 a, Vector5 b) => Magnitude(a - b);

        /// <summary>
        /// Both the static and instance magnitude forms take the square root of the self dot
        /// product, and the squared forms skip the root.
        /// </summary>
        public static float Magnitude(Vector5 a) => (float)Math.Sqrt(Dot(a, a));

        public float magnitude => (float)Math.Sqrt(Dot(this, this));
        public float sqrMagnitude => Dot(this, this);

        public static float SqrMagnitude(Vector5 a) => Dot(a, a);

        public float SqrMagnitude() => Dot(this, this);

        /// <summary>
        /// Works per component: Min((1,5,…), (3,2,…)) gives (1,2,…), and Max gives (3,5,…).
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector5 Min(Vector5 lhs, Vector5 rhs)
        {
            return new Vector5(Mathf.Min(lhs.x, rhs.x), Mathf.Min(lhs.y, rhs.y), Mathf.Min(lhs.z, rhs.z), Mathf.Min(lhs.u, rhs.u), Mathf.Min(lhs.w, rhs.w));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector5 Max(Vector5 lhs, Vector5 rhs)
        {
            return new Vector5(Mathf.Max(lhs.x, rhs.x), Mathf.Max(lhs.y, rhs.y), Mathf.Max(lhs.z, rhs.z), Mathf.Max(lhs.u, rhs.u), Mathf.Max(lhs.w, rhs.w));
        }

        #endregion

        #region Operators

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector5 operator +(Vector5 a, Vector5 b) => new Vector5(a.x + b.x, a.y + b.y, a.z + b.z, a.u + b.u, a.w + b.w);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector5 operator -(Vector5 a, Vector5 b) => new Vector5(a.x - b.x, a.y - b.y, a.z - b.z, a.u - b.u, a.w - b.w);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector5 operator -(Vector5 a) => new Vector5(-a.x, -a.y, -a.z, -a.u, -a.w);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector5 operator *(Vector5 a, float d) => new Vector5(a.x * d, a.y * d, a.z * d, a.u * d, a.w * d);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector5 operator *(float d, Vector5 a) => new Vector5(a.x * d, a.y * d, a.z * d, a.u * d, a.w * d);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector5 operator /(Vector5 a, float d) => new Vector5(a.x / d, a.y / d, a.z / d, a.u / d, a.w / d);

        /// <summary>
        /// Compares the squared length of the difference against a small fixed threshold, so nearly
        /// equal vectors count as equal. != negates this.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator ==(Vector5 lhs, Vector5 rhs) => SqrMagnitude(lhs - rhs) < 9.99999943962493E-11;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator !=(Vector5 lhs, Vector5 rhs) => !(lhs == rhs);

        /// <summary>
        /// From Vector3, u and w become zero. Converting back to Vector3 drops u and w.
        /// </summary>
        public static implicit operator Vector5(Vector3 v) => new Vector5(v.x, v.y, v.z, 0, 0);

        public static implicit operator Vector3(Vector5 v) => new Vector3(v.x, v.y, v.z);

        public static implicit operator Vector5(Vector2 v) => new Vector5(v.x, v.y, 0, 0, 0);

        /// <summary>
        /// Vector4's w lands in u and this struct's w is zero, so (1,2,3,4) becomes (1,2,3,4,0).
        /// </summary>
        public static implicit operator Vector5(Vector4 v) => new Vector5(v.x, v.y, v.z, v.w, 0);

        public static implicit operator Vector2(Vector5 v) => new Vector2(v.x, v.y);
        #endregion

        #region Overrides
        /// <summary>
        /// Uses invariant culture, so the separator is always a dot. By default each component has
        /// one decimal, and 1.26 shows as "1.3".
        /// </summary>
        public override string ToString() => ToString(null, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

        public string ToString(string format) => ToString(format, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A null or empty format falls back to F1 for all five components.
            if (string.IsNullOrEmpty(format))
                format = "F1";

            return string.Format("({0}, {1}, {2}, {3}, {4})", new object[5]
            {
                x.ToString(format, formatProvider),
                y.ToString(format, formatProvider),
                z.ToString(format, formatProvider),
                u.ToString(format, formatProvider),
                w.ToString(format, formatProvider)
            });
        }
        #endregion
    }
}
