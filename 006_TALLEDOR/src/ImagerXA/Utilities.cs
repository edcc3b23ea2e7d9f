using System;
using System.Collections.Generic;
using System.Text;

namespace ImagerXA
{
/// <summary>
/// Helper functions.
/// </summary>
    static class Utilities
    {
        /// <summary>
        /// search a sutsring before a string iser.
        /// </summary>
        public static string SubstringBefore(string InString, string TargetTag)
        {
            string S = ""; // varchar get substring 
            long L = 0;

            // IndexOf is shifted to be 1-based, so L == 0 means the tag was not found. In that
            // case the result is an empty string.
            L = (InString.IndexOf(TargetTag) + 1);
            if (L != 0)
            {
                // Returns the text before the first occurrence of the tag. The comparison is
                // culture-sensitive string matching.
                S = InString.Substring(0, System.Convert.ToInt32(L - 1));
            }
            else
            {
                S = "";
            }
            return S;
        }
        /// <summary>
        /// search a sutsring after a sting value.
        /// </summary>
        public static string SubstringAfter(string InString, string TargetTag)
        {
            string S = "";
            long L = 0;
            long Q = 0;

            Q = TargetTag.Length;
            L = (InString.IndexOf(TargetTag) + 1);
            if (L != 0)
            {
                // Skips past the tag. For example, "ab=cd" with tag "=" gives L = 3 + 1 = 4, so
                // the result is Substring(3), which is "cd".
                L = L + Q;
                S = InString.Substring(System.Convert.ToInt32(L) - 1);
            }
            else
            {
                S = "";
            }
            return S;
        }
        /// <summary>
        /// Convert a long into RGB array.
        /// </summary>
        public static RGBColor ConvertRGB(long C)
        {
            RGBColor RGB = new RGBColor();
            RGB.PixRGB = new byte[3];

            // Splits a packed 0xRRGGBB value with blue in the low byte, so it yields B, G, R
            // order. For example, 10·65536 + 20·256 + 30 gives [30, 20, 10]. Values of 16777216 or
            // more, or negative values, make Convert.ToByte throw OverflowException.
            RGB.PixRGB[0] = System.Convert.ToByte(C % 256);
            RGB.PixRGB[1] = System.Convert.ToByte((C / 256) % 256);
            RGB.PixRGB[2] = System.Convert.ToByte(C /
                           System.Convert.ToInt32(Math.Pow(256, 2)));
            return RGB;
        }
        /// <summary>
        /// Check if expression is numeric.
        /// </summary>
        public static bool IsNumeric(object expression)
        {
            // Variable to collect the Return value of the TryParse method.
            bool isNum;

            // Define variable to collect out parameter of the TryParse method.
            // If the conversion fails, the out parameter is zero.
            double retNum;

            // The TryParse method converts a string in a specified style and
            // culture-specific format to its double-precision floating point
            // number equivalent.
            // TryParse does not generate an exception if the conversion fails.
            // If the conversion passes, True is returned. If it does not,
            // False is returned.
            if (expression == null)
            {
                return false;
            }
            // Parsing uses the current culture, so whether a decimal separator is accepted depends
            // on device settings.
            isNum = Double.TryParse(expression.ToString(),
                out retNum);
            if (isNum)
                return (true);

            // Parse Booleans

            bool BoolValue;
            // "True" and "False" also count as numeric here, in any letter case.
            isNum = Boolean.TryParse(expression.ToString(), out BoolValue);
            if (isNum)
              return (true);
            return (false);
        }
        /// <summary>
        /// chage a string to reverse al caractere order.
        /// </summary>
        public static string StrReverse(string expression)
        {
            // Null and empty input both give an empty string. Characters are reversed per UTF-16
            // unit, so surrogate pairs get split.
            if (string.IsNullOrEmpty(expression))
            {
                return string.Empty;
            }

            StringBuilder builder = new StringBuilder(expression.Length);

            for (int i = expression.Length - 1; i >= 0; i--)
            {
                builder.Append(expression[i]);
            }

            return builder.ToString();
        }
        /// <summary>
        /// convert en Byte into bits array.
        /// </summary>
        public static Byte[] Binary(Byte x)
        {
            int I = 0;
            int J = 0;
            Byte[] S = new Byte[8];

            for (I = 0; I <= 7; I++)
            {
                // S[0] is the most significant bit. For example, 5 gives 0,0,0,0,0,1,0,1.
                J = 255 >> I;
                S[I] = System.Convert.ToByte((x & J) >> 7 - I);
            }
            return S;
        }
        /// <summary>
        /// Copy all entries of a dictionary into another one.
        /// </summary>
        public static void DictClone(ref Dictionary<int, int> Dict, ref Dictionary<int, int> ClonedDict)
        {
            int curVal = 0;
            // The target is cleared before copying, so it ends up holding exactly the source
            // entries.
            ClonedDict.Clear();
            foreach (int Key in Dict.Keys)
            {
                curVal = 0;
                Dict.TryGetValue(Key, out curVal);
                ClonedDict.Add(Key, curVal);
            }
        }
        /// <summary>
        /// /RGB color structure.
        /// </summary>
        public struct RGBColor
        {
            public byte[] PixRGB; // BGR...BGR
        }
    }
}
