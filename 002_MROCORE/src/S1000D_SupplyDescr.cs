/*
 * Builds one supply row from an applicable node: the name text, a part link made from the supply
 * number, and the required quantity with its unit appended. When the node is not applicable in the
 * current context, the constructor returns before reading anything, so all three fields stay
 * empty.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// One supply (consumable) of the preliminary requirements: its reference (a part link),
    /// required quantity and name.
    /// </summary>
    public class S1000D_SupplyDescr : S1000D_ELEMENT
    {
        public string Ref = "";
        public string ReqQuantity = "";
        public string Name = "";

        public S1000D_SupplyDescr(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            if (!p_IsApplicableOnCurrentContext) { return; }

            Name = new S1000D_Name(p_SourceNode.SelectSingleNode("name")).Text;
            XmlNode l_Supply = p_SourceNode.SelectSingleNode("supplyRqmtRef|identNumber/partAndSerialNumber/partNumber");
            string l_Number = GetAttributeValue(l_Supply, "supplyNumber");
            // The supplyNumber attribute of supplyRqmtRef is read first. When it is empty, the
            // trimmed text of a partNumber element is used instead, and an empty result gives no
            // link.
            if (l_Number == "") { l_Number = GetInnerText(l_Supply).Trim(); }
            Ref = (l_Number != "") ? S1000D_LINK.GetPartLink(l_Number, p_DMContext) : "";
            ReqQuantity = GetInnerText(p_SourceNode.SelectSingleNode("reqQuantity")).Trim();
            string l_Unit = GetAttributeValue(p_SourceNode.SelectSingleNode("reqQuantity"), "unitOfMeasure");
            // The unit is added only to a non-empty quantity: "4" with unit "EA" gives "4 EA".
            if (ReqQuantity != "" && l_Unit != "") { ReqQuantity += " " + l_Unit; }
        }
    }
}
