/*
 * Provides static helpers for reading XML: an attribute lookup that falls back to a default chosen
 * by attribute name, and an indentation string built from a nesting level.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Stateless; both members are static.
    /// </summary>
    public class TextTools
    {
        /// <summary>
        /// Gets an attribute of an XmlNode. If not set, returns the default value
        /// </summary>
        /// <param name="i_Node"></param>
        /// <param name="i_XmlAttributeEnum"></param>
        /// <returns></returns>
        public static string GetAttribute(XmlNode i_Node, string i_XmlAttributeEnum)
        {
            // Only a missing attribute falls back; an attribute that is present but empty returns
            // its empty value. Names not in the switch, such as "bullet", fall back to an empty
            // string.
            if (i_Node.Attributes[i_XmlAttributeEnum] != null)
            {
                return (i_Node.Attributes[i_XmlAttributeEnum]).Value;
            }
            else
            {
                switch (i_XmlAttributeEnum)
                {
                    case "style":
                        {
                            return "default";
                        }
                    case "type":
                        {
                            return "0";
                        }
                    case "url":
                        {
                            return "";
                        }
                    case "start":
                        {
                            return "0";
                        }
                    case "key":
                        {
                            return "";
                        }
                    case "display":
                        {
                            return "1";
                        }
                    case "source":
                        {
                            return "default.png";
                        }
                    case "margin":
                        {
                            return "0,0";
                        }
                    default:
                        {
                            return "";
                        }
                }
            }
        }

        /// <summary>
        /// Give indentation in function of the level
        /// </summary>
        /// <param name="i_Level"></param>
        /// <returns></returns>
        public static string GetIndentation(int i_Level)
        {
            string TextIndentation = "";
            // The loop runs i_Level + 1 times, adding three spaces each time: level 0 gives 3
            // spaces, level 2 gives 9, and any negative level gives an empty string.
            for (int i = 0; i <= i_Level; i++)
            {
                TextIndentation += "   ";
            }
            return TextIndentation;
        }
    }
}
