/*
 * Builds one tool row from an applicable node: the name text, a part link made from the tool
 * number, and the trimmed required quantity. When the node is not applicable in the current
 * context, every field keeps its empty value.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// One support equipment (tool) of the preliminary requirements: its tool number (a part
    /// link), required quantity and name.
    /// </summary>
    public class S1000D_SupportEquipDescr : S1000D_ELEMENT
    {
        public string ToolNumber = "";
        public string ReqQuantity = "";
        public string Name = "";

        public S1000D_SupportEquipDescr(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            if (!p_IsApplicableOnCurrentContext) { return; }

            Name = new S1000D_Name(p_SourceNode.SelectSingleNode("name")).Text;
            XmlNode l_Tool = p_SourceNode.SelectSingleNode("toolRef|identNumber/partAndSerialNumber/partNumber");
            string l_Number = GetAttributeValue(l_Tool, "toolNumber");
            // The toolNumber attribute of toolRef is read first. When it is empty, the trimmed
            // text of a partNumber element is used, and an empty result leaves ToolNumber empty.
            if (l_Number == "") { l_Number = GetInnerText(l_Tool).Trim(); }
            ToolNumber = (l_Number != "") ? S1000D_LINK.GetPartLink(l_Number, p_DMContext) : "";
            ReqQuantity = GetInnerText(p_SourceNode.SelectSingleNode("reqQuantity")).Trim();
        }
    }
}
