using System.Xml;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Base of the ATA V6 document elements. Shell: holds only the members the core files use;
    /// the ATA V6 area completes it.
    /// </summary>
    public class ATA_ELEMENT
    {
        /// <summary>
        /// The data unit the element belongs to.
        /// </summary>
        public ATA_DU DUContext;

        /// <summary>
        /// The attribute's value, or "" when the node has no such attribute.
        /// </summary>
        public static string GetAttributeValue(XmlNode i_Node, string i_AttributeName)
        {
            if (i_Node == null || i_Node.Attributes == null || i_Node.Attributes[i_AttributeName] == null)
            {
                return "";
            }
            return i_Node.Attributes[i_AttributeName].Value;
        }
    }
}
