/*
 * Reads the fields of one access point from its XML node into display strings: type, zones, the
 * name of what it gives access to, functional items, fasteners, dimensions, open and close times
 * and number of persons. Repeated values are flattened to text by the Join helper or by the
 * fastener loop. With no source node every field stays empty.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// One access point (panel or door) of an access point spec, with the values of its row.
    /// </summary>
    public class S1000D_AccesPoint : S1000D_ELEMENT
    {
        public string Type = "";
        public string Zone = "";
        public string AccessTo = "";
        public string AccessibleFin = "";
        public string FastenerTypeQty = "";
        public string Dimensions = "";
        public string OpenHour = "";
        public string CloseHour = "";
        public string NbrPersons = "";

        public S1000D_AccesPoint(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            if (p_SourceNode == null) { return; }

            Type = GetAttributeValue(p_SourceNode, "accessPointTypeValue");
            // When the point has no type of its own, the type of its parent node is used.
            if (Type == "") { Type = GetAttributeValue(p_SourceNode.ParentNode, "accessPointTypeValue"); }
            Zone = Join("descendant::zoneRef", "zoneNumber");
            AccessTo = GetInnerText(p_SourceNode.SelectSingleNode("name")).Trim();
            AccessibleFin = Join("descendant::functionalItemRef", "functionalItemNumber");
            foreach (XmlNode l_Fastener in p_SourceNode.SelectNodes("descendant::fastener"))
            {
                // Fasteners are separated by the two characters backslash and n, not by a newline.
                // Trimming spaces and hyphens removes the separator when a part is empty: type ""
                // and quantity 4 give " - 4", then "4".
                FastenerTypeQty += ((FastenerTypeQty != "") ? "\\n" : "") + (GetAttributeValue(l_Fastener, "fastenerType") + " - " + GetAttributeValue(l_Fastener, "quantity")).Trim(' ', '-');
            }
            Dimensions = GetInnerText(p_SourceNode.SelectSingleNode("descendant::dimensions")).Trim();
            OpenHour = GetInnerText(p_SourceNode.SelectSingleNode("descendant::openTime")).Trim();
            CloseHour = GetInnerText(p_SourceNode.SelectSingleNode("descendant::closeTime")).Trim();
            NbrPersons = GetAttributeValue(p_SourceNode.SelectSingleNode("descendant::personnel"), "numRequired");
        }

        /// <summary>
        /// Joins the given attribute of every node that matches the XPath under the source node,
        /// separated by ", ". Zones 211 and 212 give "211, 212", and no match gives "".
        /// </summary>
        private string Join(string i_XPath, string i_Attribute)
        {
            string l_Text = "";
            foreach (XmlNode l_Node in p_SourceNode.SelectNodes(i_XPath))
            {
                l_Text += ((l_Text != "") ? ", " : "") + GetAttributeValue(l_Node, i_Attribute);
            }
            return l_Text;
        }
    }
}
