using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Reference to a part number: a link that opens the part in the CIR.
    /// </summary>
    public class S1000D_PartRef : S1000D_TEXT_ELEMENT
    {
        public S1000D_PartRef(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;

            string l_Part = GetAttributeValue(i_Node, "partNumberValue");
            if (l_Part == "") { p_Text = i_Node.InnerText.Trim(); return; }
            p_Text = (i_DMContext != null) ? S1000D_LINK.GetPartLink(l_Part, i_DMContext) : l_Part;
        }
    }
}
