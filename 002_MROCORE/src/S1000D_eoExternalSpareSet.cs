using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Manage eoExternalSpareSet S1000D element
    /// </summary>
    public class S1000D_eoExternalSpareSet : S1000D_ELEMENT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">Where the element acts as a node, contained in the S1000D DM</param>
        /// <param name="i_DMContext">Which S1000D DM is being parsed</param>
        /// <param name="i_ParentApplicability">(nullable) applicability of parent element(s) or any others to consider</param>
        public S1000D_eoExternalSpareSet(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability) 
        { }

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

            // The title row shows the eoMaterialIdent attribute, and a SpaceAfter gap separates it
            // from the rows below.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title, GetAttributeValue(p_SourceNode, "eoMaterialIdent"), p_Top, p_Left, p_Width).Bottom;
            p_Top += S1000D_StylesManager.SpaceAfter;

            // Children are written in document order; element names not listed here add neither
            // rows nor spacing.
            foreach (XmlNode aNodeLev0 in p_SourceNode.ChildNodes)
            {
                switch (aNodeLev0.Name)
                {
                    case "refs":
                        // Only the first external publication title inside refs is shown; when it
                        // is empty, no row is written.
                        string aTextToWrite = GetInnerText(aNodeLev0.SelectSingleNode("externalPubRef/externalPubRefIdent/externalPubTitle"));
                        if (aTextToWrite == "")
                            continue;
                        p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, aTextToWrite, p_Top, p_Left, p_Width).Bottom;
                        break;
                    // eoExternalSpareSet's footnoteRemarks contains only par
                    case "footnoteRemarks":
                        // Each footnote block is followed by a SpaceAfter gap.
                        p_Top = new S1000D_EO_FootNoteRemarks(aNodeLev0, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                        p_Top += S1000D_StylesManager.SpaceAfter;
                        break;
                    default:
                        break;
                }
            }

            return p_Top;
        }
    }
}
