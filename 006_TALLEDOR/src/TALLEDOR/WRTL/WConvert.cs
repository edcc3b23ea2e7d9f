/*
 * Tolerant conversion helpers that turn strings or objects into numbers and booleans, returning
 * false or 0 on bad input instead of throwing. The string overloads accept '.' or ',' as the
 * decimal mark by replacing the other character with the current culture's separator before
 * parsing. ToUpperXmlLoad loads an XML file and rewrites its element and attribute names to upper
 * case, using the names that ExtractElementNameList collects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace TALLEDOR.WRTL
{
    public class WConvert
    {
        /// <summary>
        /// Retourne si l'expression peut être convertit en nombre
        /// </summary>
        /// <param name="expression">Une expression</param>
        /// <returns>Indique si la valeur est convertible en nombre</returns>
        public static bool IsNumeric(String expression)
        {
            if (expression == null)
                return false;

            // Formatting 2.2 in the current culture puts the decimal separator at index 1, for
            // example "2,2" gives ",". The other of '.' and ',' is then replaced, so "3.5" and
            // "3,5" both parse as 3.5.
            string separator = 2.2f.ToString().Substring(1, 1);
            string oppositeSeparator = (separator == ".") ? "," : ".";
            double number;

            return Double.TryParse(Convert.ToString(expression).Replace(oppositeSeparator, separator).Trim(), out number);
        }

        /// <summary>
        /// Retourne si le caractère peut être considéré comme numérique
        /// </summary>
        /// <param name="expression">Un caractère</param>
        /// <returns>Indique si la valeur est convertible en nombre</returns>
        public static bool IsNumeric(Char expression)
        {
            // Char.IsNumber is true for any Unicode number character, not only '0' to '9'.
            return Char.IsNumber(expression);
        }

        /// <summary>
        /// Retourne si l'expression peut être assimilé à un nombre
        /// </summary>
        /// <param name="expression">Une expression</param>
        /// <returns>Indique si la valeur est convertible en nombre</returns>
        public static bool IsNumeric(Object expression)
        {
            if (expression == null)
                return false;

            string separator = 2.2f.ToString().Substring(1, 1);
            string oppositeSeparator = (separator == ".") ? "," : ".";
            double number;

            // Here a boolean string such as "True" also counts as numeric, which the string
            // overload does not allow.
            if (Double.TryParse(Convert.ToString(expression).Replace(oppositeSeparator, separator).Trim(), out number))
                return true;

            bool truth;
            if (Boolean.TryParse(Convert.ToString(expression), out truth))
                return true;

            return false;
        }

        /// <summary>
        /// Retourne un booléen à partir d'une chaîne de caractères
        /// </summary>
        /// <param name="expression">Une expression</param>
        /// <returns>La valeur booléenne, false si la chaîne n'est pas convertible</returns>
        public static bool ToBool(String expression)
        {
            // Boolean.TryParse ignores case, so "TRUE" is accepted. Null and unparsable text both
            // give false.
            bool truth;
            if (!Boolean.TryParse(expression, out truth))
                truth = false;

            return truth;
        }

        public static int ToInt(string expression)
        {
            // The cast truncates toward zero: "3,7" gives 3, "-3,7" gives -3, and unparsable text
            // gives 0.
            return (int)ToDouble(expression);
        }

        public static int ToInt(Object expression)
        {
            return (int)ToDouble(expression);
        }

        public static double ToDouble(String expression)
        {
            if (expression == null)
                return 0;

            string separator = 2.2f.ToString().Substring(1, 1);
            string oppositeSeparator = (separator == ".") ? "," : ".";
            double number;

            if (Double.TryParse(expression.Replace(oppositeSeparator, separator).Trim(), out number))
                return number;

            return 0;
        }

        /// <summary>
        /// Unlike the string overload, this one does not swap separators. True maps to -1 and false
        /// to 0. Text that parses as a date gives its day of the month, so a date on the 15th gives
        /// 15; anything else gives 0.
        /// </summary>
        public static double ToDouble(Object expression)
        {
            if (expression == null)
                return 0;

            double number;
            if (Double.TryParse(Convert.ToString(expression), out number))
                return number;

            bool truth;
            if (Boolean.TryParse(Convert.ToString(expression), out truth))
                return truth ? -1 : 0;

            DateTime date;
            if (DateTime.TryParse(Convert.ToString(expression), out date))
                return date.Day;

            return 0;
        }

        /// <summary>
        /// Only the root element is checked: if its name is already upper case, the document is
        /// returned as loaded. Otherwise every element and attribute name is collected, rewritten
        /// in the serialized text, and the text is parsed again.
        /// </summary>
        public static XmlDocument ToUpperXmlLoad(string i_FileName)
        {
            XmlDocument wService = new XmlDocument();
            wService.XmlResolver = null;
            wService.Load(i_FileName);

            XmlNode wRootNode = wService.DocumentElement;
            if (wRootNode.Name == wRootNode.Name.ToUpperInvariant())
                return wService; // All uppercase

            // Xmlding-7.9 Conversion du fichier XML
            List<string> wNodeNameList = new List<string>();
            List<string> wAttributeNameList = new List<string>();
            ExtractElementNameList(wRootNode, wNodeNameList, wAttributeNameList);
            string wService_LowerCase = wService.OuterXml;
            foreach (string I in wNodeNameList)
            {
                // These four forms cover opening tags, self-closing tags with no space, tags
                // followed by a space (attributes, or the space XmlDocument writes before "/>"),
                // and closing tags.
                wService_LowerCase = wService_LowerCase.Replace("<" + I + ">", "<" + I.ToUpperInvariant() + ">");
                wService_LowerCase = wService_LowerCase.Replace("<" + I + "/>", "<" + I.ToUpperInvariant() + "/>");
                wService_LowerCase = wService_LowerCase.Replace("<" + I + " ", "<" + I.ToUpperInvariant() + " ");
                wService_LowerCase = wService_LowerCase.Replace("</" + I + ">", "</" + I.ToUpperInvariant() + ">");
            }
            foreach (string I in wAttributeNameList)
            {
                // Matches an attribute name after a leading space, with '=' either right after it
                // or after one space.
                wService_LowerCase = wService_LowerCase.Replace(" " + I + "=", " " + I.ToUpperInvariant() + "=");
                wService_LowerCase = wService_LowerCase.Replace(" " + I + " =", " " + I.ToUpperInvariant() + " =");
            }
            wService.LoadXml(wService_LowerCase);
            return wService;

        }

        /// <summary>
        /// Walks the tree depth first and keeps each name once. Attribute names containing ':',
        /// such as prefixed namespace declarations, are left out. Child nodes whose name starts
        /// with '#', such as text, comments, whitespace and CDATA, are not visited.
        /// </summary>
        private static void ExtractElementNameList(XmlNode i_Node, List<string> i_NodeNameList, List<string> i_AttributeNameList)
        {
            if (!i_NodeNameList.Contains(i_Node.Name))
                i_NodeNameList.Add(i_Node.Name);
            foreach (XmlAttribute I in i_Node.Attributes)
            {
                if (!i_AttributeNameList.Contains(I.Name) && !I.Name.Contains(":"))
                    i_AttributeNameList.Add(I.Name);
            }
            foreach (XmlNode I in i_Node.ChildNodes)
            {
                if (!I.Name.StartsWith("#"))
                    ExtractElementNameList(I, i_NodeNameList, i_AttributeNameList);
            }
        }
    }
}
