using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Manage eoExternalSupportEquipSet S1000D element (EO)
    /// </summary>
    public class S1000D_eoExternalSupportEquipSet : S1000D_ELEMENT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">Where the element acts as a node, contained in the S1000D DM</param>
        /// <param name="i_DMContext">Which S1000D DM is being parsed</param>
        /// <param name="i_ParentApplicability">(nullable) applicability of parent element(s) or any others to consider</param>
        public S1000D_eoExternalSupportEquipSet(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability) 
        {
        }

        /// <summary>
        /// Method to perform the report building
        /// </summary>
        /// <param name="i_Top">Where it begins on the IETD</param>
        /// <param name="i_Left">Where it begins on the IETD</param>
        /// <param name="i_Width">Where it begins on the IETD</param>
        /// <returns>The Top line after all this is written</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // The title row shows the eoMaterialIdent attribute, followed by a SpaceAfter gap.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title, GetAttributeValue(p_SourceNode, "eoMaterialIdent"), p_Top, p_Left, p_Width).Bottom;
            p_Top += S1000D_StylesManager.SpaceAfter;

            // Every child not handled by name, including text and whitespace nodes, adds one
            // SpaceAfter gap.
            foreach (XmlNode aNodeLev0 in p_SourceNode.ChildNodes)
            {
                switch (aNodeLev0.Name)
                {
                    // eoExternalSupportEquipSet's refs greater than SNS.0 are mess-up
                    case "refs":
                        // Each reference child gets its own row: dmRef and externalPubRef through
                        // their formatters, anything else through its inner text.
                        foreach (XmlNode aNodeLev1 in aNodeLev0.ChildNodes)
                        {
                            switch (aNodeLev1.Name)
                            {
                                case "dmRef":
                                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, new S1000D_DmRef(aNodeLev1, p_DMContext, true).Text, p_Top, p_Left, p_Width).Bottom;
                                    break;
                                case "externalPubRef":
                                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, new S1000D_ExternalPubRef(aNodeLev1, p_DMContext).Text, p_Top, p_Left, p_Width).Bottom;
                                    break;
                                default:
                                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, GetInnerText(aNodeLev1), p_Top, p_Left, p_Width).Bottom;
                                    break;
                            }
                        }
                        break;
                    // eoExternalSupportEquipSet's footnoteRemarks contains only par
                    case "footnoteRemarks":
                        // No gap follows here, unlike in the spare set; the closing SpaceAfter
                        // below the loop is the only spacing at the end.
                        p_Top = new S1000D_EO_FootNoteRemarks(aNodeLev0, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                        break;
                    default:
                        p_Top += S1000D_StylesManager.SpaceAfter;
                        break;
                }
            }
            p_Top += S1000D_StylesManager.SpaceAfter;

            return p_Top;
        }
    }
}
