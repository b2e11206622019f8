using System;
using UnityEngine;

namespace Base
{
    public abstract class FloatOptionInstance : OptionInstance<float>
    {
        /// <summary>
        /// Minimal value the float value can reach.
        /// </summary>
        public abstract float MinValue { get; }

        /// <summary>
        /// Maximal value the float value can reach.
        /// </summary>
        public abstract float MaxValue { get; }

        /// <summary>
        /// Clamps value to min (<see cref="MinValue"/>) and max (<see cref="MaxValue"/>) values.
        /// </summary>
        /// <param name="value">Value to clamp.</param>
        /// <returns>Clamped value.</returns>
        public override float Validate(float value)
        {
            return Mathf.Clamp(value, MinValue, MaxValue);
        }
        
        public override string Serialize()
        {
            // Custom float-limiting serialization
            // Reason: changing Unity localization for ToString() was causing errors in the file
            var beforeComa = (int) Value;
            // Fraction is truncated to three digits, not rounded, so 1.2345 is written as "1.234".
            // A negative value below one loses its sign: -0.5 gives beforeComa 0 and afterComa
            // -500.
            var afterComa = (int) ((Value - beforeComa) * 1000);

            // D3 keeps leading zeros, so 0.05 becomes "0.050" rather than "0.50", which would read
            // back as half.
            return $"{beforeComa}.{afterComa:D3}";
        }

        protected override float DeserializeValue(string rawValue)
        {
            // Custom float-limiting deserialization
            // Reason: changing Unity localization for ToString() was causing errors in the file
            if (rawValue.Contains("."))
            {
                var split = rawValue.Split('.');
                int.TryParse(split[0], out var whole);
                int.TryParse(split[1], out var after);

                // The divisor follows the digit count of the fraction, so "0.050" divides 50 by
                // 1000 and gives 0.05. A leading minus sign is not counted as a digit.
                var afterComaLength = split[1].TrimStart('-').Length;
                var div = 10f;
                for (var i = 1; i < afterComaLength; i++)
                {
                    div *= 10;
                }

                // Whole and fraction are simply added, so the fraction's sign is kept as written,
                // not taken from the whole part.
                return whole + (after / div);
            }

            // Text with no dot is read as an integer. Unparsable text yields 0, which Validate
            // then clamps.
            int.TryParse(rawValue, out var result);
            return result;
        }
    }
}
