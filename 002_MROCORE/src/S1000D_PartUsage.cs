/*
 * Turns a partUsage node into a YES/NO cell: YES only for the four listed partUsageCode values,
 * and NO for a missing node, a missing attribute or any other code.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_PartUsage : S1000D_TEXT_ELEMENT
    {
        public S1000D_PartUsage(XmlNode i_Node)
        {
            p_Text = "NO";
            if (i_Node == null || i_Node.Attributes["partUsageCode"] == null)
            {
                return;
            }
            String Value = ((XmlNode)i_Node.Attributes["partUsageCode"]).Value;
            if (Value == "pu01" || Value == "pu19" || Value == "pu54" || Value == "pu61")
            {
                p_Text = "YES";
            }
        }
    }
}
