/*
 * Maps softwareCustomizationStatusValue to a display word: scs01 becomes MANDATORY, scs02 becomes
 * POSSIBLE and scs03 becomes NO. A missing node, a missing attribute or any other value returns
 * early without assigning p_Text here.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_SofwareCustomizationStatus : S1000D_TEXT_ELEMENT
    {
        public S1000D_SofwareCustomizationStatus(XmlNode i_Node)
        {
            if (i_Node == null || i_Node.Attributes["softwareCustomizationStatusValue"] == null)
            {
                return;
            }
            String Value = ((XmlNode)i_Node.Attributes["softwareCustomizationStatusValue"]).Value;
            switch (Value)
            {
                case "scs01":
                    p_Text = "MANDATORY";
                    break;

                case "scs02":
                    p_Text = "POSSIBLE";
                    break;

                case "scs03":
                    p_Text = "NO";
                    break;

                default:
                    {
                        return;
                    }
            }
        }
    }
}
