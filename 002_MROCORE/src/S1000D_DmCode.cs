/*
 * Builds the data module code string from the dmCode node's attributes, joined in a fixed order.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_DmCode : S1000D_TEXT_ELEMENT
    {
        public S1000D_DmCode(XmlNode i_Node)
        {
            if (i_Node == null) return;

            // All eleven attributes must exist, since a missing one gives null and .Value throws;
            // some pairs get no hyphen, e.g. S1000D, A, 00, 0, 0, 00, 00, A, 040, A, D gives
            // S1000D-A-00-00-00-00A-040A-D.
            p_Text = i_Node.Attributes["modelIdentCode"].Value + "-" +
                     i_Node.Attributes["systemDiffCode"].Value + "-" +
                     i_Node.Attributes["systemCode"].Value + "-" +
                     i_Node.Attributes["subSystemCode"].Value +
                     i_Node.Attributes["subSubSystemCode"].Value + "-" +
                     i_Node.Attributes["assyCode"].Value + "-" +
                     i_Node.Attributes["disassyCode"].Value +
                     i_Node.Attributes["disassyCodeVariant"].Value + "-" +
                     i_Node.Attributes["infoCode"].Value +
                     i_Node.Attributes["infoCodeVariant"].Value + "-" +
                     i_Node.Attributes["itemLocationCode"].Value;
        }
    }
}
