/*
 * Text helpers: write an int's digits into a fixed-width StringBuilder field, turn a color into a
 * six-digit hex string, and test text against a format with {…} placeholders.
 */
using UnityEngine;
using System.Text;
using System.Text.RegularExpressions;
using System;

namespace Base
{
    public static class TextUtility
    {
        /// <summary>
        /// Writes the digits right-aligned into builder[startIndex..endIndex], taking digit i as
        /// (value % (10·mult)) / mult with mult = 10^(endIndex−i). Leading zeros become
        /// emptySymbol, but the last cell always gets a digit. Example: in five cells, 42 gives "
        /// 42", and 0 gives "    0". Digits beyond the field's width are dropped, so 12345 in three
        /// cells gives "345".
        /// </summary>
        public static void FillIntToStringBuilder(StringBuilder builder, int value, int startIndex = -1, int endIndex = -1, bool fitToLeft = false, char emptySymbol = ' ')
        {
            if(startIndex == -1)
                startIndex = 0;
            if(endIndex == -1)
                endIndex = builder.Length - 1;

            bool nonZeroSeen = false;
            for (int i = startIndex; i <= endIndex; i++)
            {
                int mult = 1;
                for(int j = 0; j < endIndex - i; j++)
                    mult *= 10;

                int digit = ((value % (10 * mult)) / mult);
                char ch = (char)('0' + digit);
                if(digit != 0)
                    nonZeroSeen = true;
                else if (!nonZeroSeen && i < endIndex)
                    ch = emptySymbol;

                builder[i] = ch;
            }

            // Shifts the text left one cell at a time until it starts with a digit, so "   42"
            // becomes "42   ". The loop ends because the last cell always holds a digit. It tests
            // for a space, so it moves digits only when emptySymbol is ' '.
            if (fitToLeft)
            {
                while (builder[startIndex] == ' ')
                {
                    for (int i = startIndex; i < endIndex; i++)
                        builder[i] = builder[i + 1];
                    builder[endIndex] = ' ';
                }
            }
        }

        /// <summary>
        /// Alpha is dropped. Example: (1, 0.5, 0) gives 255, 127 and 0, which become "FF7F00".
        /// </summary>
        public static string ColorToHash(Color color)
        {
            return ColorChannelToHash(color.r) + ColorChannelToHash(color.g) + ColorChannelToHash(color.b);
        }

        public static string ColorChannelToHash(float val)
        {
            return ColorChannelToHash((int)(val * 255.0f));
        }

        public static string ColorChannelToHash(int val)
        {
            // Splits a 0–255 channel into its high and low hex digits: 127 becomes 7 and 15,
            // giving "7F".
            return new string(new char[] { DecimalToHexadecimal(val / 16), DecimalToHexadecimal(val % 16) });
        }

        public static char DecimalToHexadecimal(int value)
        {
            value = Mathf.Clamp(value, 0, 15);
            // For 10–15, '7' + value lands on 'A'–'F', giving uppercase letters.
            if (value < 10)
                return (char)('0' + value);
            else
                return (char)('7' + value);
        }

        public static bool IsInFormat(string text, string textFormat)
        {
            // Each {…} becomes ".*" and the whole is anchored at both ends. Example: "Day {0}"
            // becomes "^Day .*$", which matches "Day 12".
            string matchFormat = "^" + Regex.Replace(textFormat, @"\{.*\}", ".*") + "$";
            return Regex.IsMatch(text, matchFormat);
        }
    }
}
