/*
 * Lenient conversions from strings and objects to numbers and booleans, where parse failures
 * return false or 0 instead of throwing. The current culture's decimal separator is detected once.
 * String input has the other of dot and comma replaced by it before parsing, so both forms are
 * accepted.
 */
using System;

namespace ServiceBoot
{
    public class WConvert
    {
        /// <summary>
        /// Formats 2.2 in the current culture and takes the character after the 2, for example a
        /// dot or a comma.
        /// </summary>
        private static string m_DecimalSeparator = (2.2f).ToString().Substring (1, 1);
        /// <summary>
        /// Must stay declared after m_DecimalSeparator, because static field initializers run in
        /// text order.
        /// </summary>
        private static string m_UnrecognizedSeparator = (m_DecimalSeparator == ".") ? "," : ".";

        public static bool IsNumeric ( string expression)
        {
            if (expression == null) return false;

            double num;
            // In a culture that uses a comma, 3.5 becomes 3,5 and parses.
            string convert = expression.ToString ().Replace (m_UnrecognizedSeparator, m_DecimalSeparator).Trim ();
            return double.TryParse (convert, out num);
        }
        public static bool IsNumeric ( char expression)
        {
            return char.IsNumber (expression);
        }
        public static bool IsNumeric ( object expression)
        {
            if (expression == null) return false;

            double num;
            string convert = expression.ToString ().Replace (m_UnrecognizedSeparator, m_DecimalSeparator).Trim ();
            if (double.TryParse (convert, out num))
            {
                return true;
            }
            else
            {
                bool tmp;
                // Text that parses as a boolean, such as True or false, also counts as numeric.
                if (bool.TryParse (expression.ToString (), out tmp))
                {
                    return true;
                }
                return false;
            }
        }
        public static bool ToBool ( string expression)
        {
            bool res;
            if (!bool.TryParse (expression, out res)) res = false;
            return res;
        }
        public static int ToInt ( string expression)
        {
            // The cast truncates toward zero: 3.9 gives 3, -3.9 gives -3, and unparsable text
            // gives 0.
            return (int)ToDouble (expression);
        }
        public static int ToInt ( object expression)
        {
            return (int)ToDouble (expression);
        }
        public static double ToDouble ( string expression)
        {
            if (expression == null) return 0;
            string convert = expression.Replace (m_UnrecognizedSeparator, m_DecimalSeparator).Trim ();
            double res;
            if (double.TryParse (convert, out res))
                return res;
            else return 0;
        }
        public static double ToDouble ( object expression)
        {
            if (expression == null) return 0;

            double num;
            if (double.TryParse (expression.ToString (), out num))
                return num;
            else
            {
                bool tmp;
                if (bool.TryParse (expression.ToString (), out tmp))
                {
                    // true converts to -1 and false to 0.
                    return tmp ? -1 : 0;
                }
                else
                {
                    DateTime date;
                    if (DateTime.TryParse (expression.ToString (), out date))
                        return date.Day;
                }
            }
            return 0;
        }
    }
}
