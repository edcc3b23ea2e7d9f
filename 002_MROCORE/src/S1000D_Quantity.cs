/*
 * Builds display text for a quantity element from where it sits in the document and from its
 * quantityType code. The constructor takes its context from the enclosing partSpec, location,
 * accessPoint or zone element and formats with a label or prefix. With no such ancestor it reads
 * the quantityGroup children, which GetTextQuantityGroup turns into one string per quantityValue
 * through GetTextQuantityValue. Units are appended only when the group type or the current data
 * module enables them. Any case that leaves p_Text as the empty string falls back to the node's
 * InnerText.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_Quantity: S1000D_TEXT_ELEMENT
    {
        public S1000D_Quantity(XmlNode i_Node) {
            // A null node returns at once and leaves p_Text at its inherited value.
            if (i_Node == null)
            {
                return;
            }

            string l_qtyType = "";
            // A missing quantityType leaves the code empty, so it matches no typed case below.
            if (i_Node.Attributes["quantityType"] != null)
            {
                l_qtyType = i_Node.Attributes["quantityType"].Value;
            }

            // Later checks overwrite earlier ones, so the order of precedence is zone,
            // accessPoint, location, partSpec. A quantity inside both a partSpec and a zone is
            // formatted as a zone.
            string l_ParentNode = "";
            // These XPaths use the ancestor axis, so only context elements that enclose i_Node
            // count.
            XmlNode l_TempNode = i_Node.SelectSingleNode("ancestor::partSpec");
            if (l_TempNode != null)
            {
                l_ParentNode = l_TempNode.Name;
            }
            l_TempNode = i_Node.SelectSingleNode("ancestor::location");
            if (l_TempNode != null)
            {
                l_ParentNode = l_TempNode.Name;
            }
            l_TempNode = i_Node.SelectSingleNode("ancestor::accessPoint");
            if (l_TempNode != null)
            {
                l_ParentNode = l_TempNode.Name;
            }
            l_TempNode = i_Node.SelectSingleNode("ancestor::zone");
            if (l_TempNode != null)
            {
                l_ParentNode = l_TempNode.Name;
            }

            switch (l_ParentNode)
            {
                case "partSpec":
                    // Each partSpec case puts a label and "mm/" in front of the full InnerText.
                    // For example, qty01 with text 12 gives "LENGTH: mm/12", and an unlisted type
                    // gives "mm/12".
                    switch (l_qtyType)
                    {
                        case "qty01":
                            p_Text = "LENGTH: mm/" + i_Node.InnerText;
                            break;
                        case "qty55":
                            p_Text = "WIDTH: mm/" + i_Node.InnerText;
                            break;
                        case "qty60":
                            p_Text = "Quantity: mm/" + i_Node.InnerText;
                            break;
                        case "qty61":
                            p_Text = "Dimension: mm/" + i_Node.InnerText;
                            break;
                        case "qty62":
                            p_Text = "THICKNESS: mm/" + i_Node.InnerText;
                            break;
                        case "qty63":
                            p_Text = "HEIGHT: mm/" + i_Node.InnerText;
                            break;
                        default:
                            p_Text = "mm/" + i_Node.InnerText;
                            break;
                    }
                    break;

                case "location":
                    p_Text = i_Node.InnerText;
                    break;

                case "accessPoint":
                    // Only the first quantityValue under quantityGroup is used. It carries its
                    // unit for qty01, qty55 and qty56, and has no unit for qty57; qty01 and qty56
                    // both get the "L: " label. Other types set nothing here, so they reach the
                    // InnerText fallback. If no quantityValue exists, GetTextQuantityValue returns
                    // an empty string and only the label remains.
                    switch (l_qtyType)
                    {
                        case "qty01":
                            p_Text = "L: " + GetTextQuantityValue(i_Node.SelectSingleNode("quantityGroup/quantityValue"), true);
                            break;
                        case "qty55":
                            p_Text = "W: " + GetTextQuantityValue(i_Node.SelectSingleNode("quantityGroup/quantityValue"), true);
                            break;
                        case "qty56":
                            p_Text = "L: " + GetTextQuantityValue(i_Node.SelectSingleNode("quantityGroup/quantityValue"), true);
                            break;
                        case "qty57":
                            p_Text = GetTextQuantityValue(i_Node.SelectSingleNode("quantityGroup/quantityValue"), false);
                            break;
                    }
                    break;

                case "zone":
                    // The prefix is joined with no space, so qty51 with text 23 gives "FR23".
                    // Unlisted types fall through to the InnerText fallback.
                    switch (l_qtyType)
                    {
                        case "qty51":
                            p_Text = "FR" + i_Node.InnerText;
                            break;
                        case "qty52":
                            p_Text = "STR" + i_Node.InnerText;
                            break;
                        case "qty53":
                            p_Text = "RIB" + i_Node.InnerText;
                            break;
                        case "qty54":
                            p_Text = "STA" + i_Node.InnerText;
                            break;
                    }
                    break;

                default:

                    // qty08 and qty64 differ from other types only when there is exactly one
                    // quantityGroup. In that case the node's leading text goes in front instead of
                    // "to ". FirstChild.Value is null when the first child is an element, and
                    // concatenating null adds nothing.
                    if (l_qtyType == "qty08" || l_qtyType == "qty64")
                    {
                        XmlNodeList l_QuantityGroupList = i_Node.SelectNodes("quantityGroup");
                        if (l_QuantityGroupList.Count == 1)
                        {
                            // The list holds one string per quantityValue; the first is shown and
                            // the second follows in brackets. A group with fewer than two values
                            // sets nothing here.
                            List<String> l_List_Value_UOM_OfQuantityGroup = GetTextQuantityGroup(l_QuantityGroupList[0]);
                            if (l_List_Value_UOM_OfQuantityGroup.Count >= 2)
                            {
                                p_Text = i_Node.FirstChild.Value + "          " + l_List_Value_UOM_OfQuantityGroup[0] + " (" + l_List_Value_UOM_OfQuantityGroup[1] + ")";
                            }
                        }
                        // With two or more groups, only the first two are read, as minimum and
                        // maximum. For example, groups holding 5/11 and 10/22 with units off give
                        // "to between 5 and 10 (11 and 22)".
                        if (l_QuantityGroupList.Count >= 2)
                        {
                            List<String> l_List_Value_UOM_OfQuantityGroup_Minimum = GetTextQuantityGroup(l_QuantityGroupList[0]);
                            List<String> l_List_Value_UOM_OfQuantityGroup_Maximum = GetTextQuantityGroup(l_QuantityGroupList[1]);
                            if (l_List_Value_UOM_OfQuantityGroup_Minimum.Count >= 2 && l_List_Value_UOM_OfQuantityGroup_Maximum.Count >= 2)
                            {
                                p_Text = "to between " +
                                    l_List_Value_UOM_OfQuantityGroup_Minimum[0] + " and " + l_List_Value_UOM_OfQuantityGroup_Maximum[0] + " (" +
                                    l_List_Value_UOM_OfQuantityGroup_Minimum[1] + " and " + l_List_Value_UOM_OfQuantityGroup_Maximum[1] + ")";
                            }
                        }
                    }
                    else {

                        XmlNodeList l_QuantityGroupList = i_Node.SelectNodes("quantityGroup");
                        if (l_QuantityGroupList.Count == 1)
                        {
                            List<String> l_List_Value_UOM_OfQuantityGroup = GetTextQuantityGroup(l_QuantityGroupList[0]);
                            if (l_List_Value_UOM_OfQuantityGroup.Count >= 2)
                            {
                                // For example, a nominal group with values 12 (um52) and 5.4 (kg)
                                // gives "to 12 lb (5.4 kg)".
                                p_Text = "to " + l_List_Value_UOM_OfQuantityGroup[0] + " (" + l_List_Value_UOM_OfQuantityGroup[1] + ")";
                            }
                        }
                        if (l_QuantityGroupList.Count >= 2)
                        {
                            List<String> l_List_Value_UOM_OfQuantityGroup_Minimum = GetTextQuantityGroup(l_QuantityGroupList[0]);
                            List<String> l_List_Value_UOM_OfQuantityGroup_Maximum = GetTextQuantityGroup(l_QuantityGroupList[1]);
                            if (l_List_Value_UOM_OfQuantityGroup_Minimum.Count >= 2 && l_List_Value_UOM_OfQuantityGroup_Maximum.Count >= 2)
                            {
                                p_Text = "to between " +
                                    l_List_Value_UOM_OfQuantityGroup_Minimum[0] + " and " + l_List_Value_UOM_OfQuantityGroup_Maximum[0] + " (" +
                                    l_List_Value_UOM_OfQuantityGroup_Minimum[1] + " and " + l_List_Value_UOM_OfQuantityGroup_Maximum[1] + ")";
                            }
                        }
                    }
                    break;
            }

            // This catches every case that set nothing: an unlisted accessPoint or zone type, a
            // group lacking a second value, or no quantityGroup at all. It applies only while
            // p_Text still equals the empty string.
            if (p_Text == "")
            {
                p_Text = i_Node.InnerText;
            }
        }
        /// <summary>
        /// Returns the texts of the group's quantityValue children in document order, so the
        /// caller's indexes 0 and 1 are the first and second values. An empty group gives an empty
        /// list. Units are shown for nominal and maximum groups.
        /// </summary>
        private List<string> GetTextQuantityGroup(XmlNode i_Node) { 
            List<String> l_List_Value_UOM = new List<string>();

            bool l_OptionalEnabled = false;

            XmlAttribute l_QuantityGroupTypeAttr = i_Node.Attributes["quantityGroupType"];
            if (l_QuantityGroupTypeAttr!=null) { 
                if( l_QuantityGroupTypeAttr.Value=="nominal" || l_QuantityGroupTypeAttr.Value=="maximum"){
                    l_OptionalEnabled = true;
                }
            }

            // This reads the data module held in MRO_CONTEXT, not the document of i_Node. The
            // result therefore depends on which module is current when the constructor runs, and
            // when it matches, units are shown for every group type.
            if ( MRO_CONTEXT.CurrentDataModule.XmlSource.SelectSingleNode("//dmodule/content/eo")!=null){
                l_OptionalEnabled = true;
            }

            XmlNodeList l_QuantityValueList = i_Node.SelectNodes("quantityValue");
            foreach (XmlNode l_QuantityValue in l_QuantityValueList) {
                l_List_Value_UOM.Add(GetTextQuantityValue(l_QuantityValue, l_OptionalEnabled));
            }
                
            return l_List_Value_UOM;
        }
        /// <summary>
        /// Without i_OptionalEnabled only the InnerText is returned. With it, the unit code is
        /// appended. um51, um52 and um53 map to fixed text, with two spaces before m.daN. Any other
        /// code is appended as it stands after one space, so "3" with code um10 gives "3 um10". No
        /// unit attribute leaves the bare value.
        /// </summary>
        private string GetTextQuantityValue(XmlNode i_Node, bool i_OptionalEnabled) {
            if (i_Node == null) {
                return ""; 
            }

            if (!i_OptionalEnabled)
            {
                return i_Node.InnerText;
            }
            else
            {
                String l_QuantityValue = i_Node.InnerText;
                if (i_Node.Attributes["quantityUnitOfMeasure"] != null)
                {
                    switch (i_Node.Attributes["quantityUnitOfMeasure"].Value)
                    {
                        case "um51":
                            l_QuantityValue = l_QuantityValue + "  m.daN" ;
                            break;
                        case "um52":
                            l_QuantityValue = l_QuantityValue  + " lb";
                            break;
                        case "um53":
                            l_QuantityValue = l_QuantityValue  + " lb.ft";
                            break;

                        default:
                            l_QuantityValue = l_QuantityValue  + " " + i_Node.Attributes["quantityUnitOfMeasure"].Value;
                            break;
                    }
                }

                return l_QuantityValue;
            }
        }
    }
}
