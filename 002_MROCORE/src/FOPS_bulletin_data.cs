/*
 * Renders bulletin metadata as a two-column table of bold labels and content nodes, then may
 * append an italic note depending on the document's pack type. The rows always follow the order
 * reason for revision, reason for issue, applicable to, cancelled by, whatever order the children
 * have in the XML. An absent child adds no row. After the table, the pack-type attribute is read
 * from the data module source through p_DUContext. For the three codes handled, a note row is
 * appended to the shared Recordsets.RecordsetText at the current cursor.
 */
using System;
using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_bulletin_data : FOPS_ELEMENT
    {
        /// <summary>
        /// Invalid nodes still get their readiness and display mode; the layout names and the
        /// allowed child list are set only when the node is valid.
        /// </summary>
        public FOPS_bulletin_data(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT"; this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ParentElements = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ChildsList = new System.Collections.Generic.List<string> { "reason_for_revision", "reason_for_issue", "applicable_to", "bul_cancelled_by" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // The label column takes 30% and the content column 70% of the width, using integer
            // division. For p_Width 333 that gives 99 and 233, so the two columns can sum to one
            // less than the width.
            var listWidth = new System.Collections.Generic.List<int> { (p_Width * 30) / 100, (p_Width * 70) / 100 };
            var Rst = new FOPS_SimpleTable(p_Top, p_Left, listWidth);
            System.Xml.XmlNode l_Ref;
            l_Ref = p_SourceNode.SelectSingleNode("reason-for-revision");
            if (l_Ref != null)
            {
                var l_BoldL = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "Reason for revision: ");
                // The content cell is the XmlNode itself, not its text, and the table receives
                // p_DUContext when performed, unlike the one-column tables in
                // FOPS_approbation_area.
                Rst.AddRow(i_Style, new System.Collections.Generic.List<Object> { l_BoldL, l_Ref });
            }
            l_Ref = p_SourceNode.SelectSingleNode("reason-for-issue");
            if (l_Ref != null)
            {
                var l_BoldL = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "Reason for issue: ");
                Rst.AddRow(i_Style, new System.Collections.Generic.List<Object> { l_BoldL, l_Ref });
            }
            l_Ref = p_SourceNode.SelectSingleNode("applicable-to");
            if (l_Ref != null)
            {
                var l_BoldL = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "Applicable to: ");
                Rst.AddRow(i_Style, new System.Collections.Generic.List<Object> { l_BoldL, l_Ref });
            }
            l_Ref = p_SourceNode.SelectSingleNode("bul-cancelled-by");
            if (l_Ref != null)
            {
                var l_BoldL = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "Cancelled by: ");
                Rst.AddRow(i_Style, new System.Collections.Generic.List<Object> { l_BoldL, l_Ref });
            }
            // The table's bottom becomes the cursor, then one SpaceAfter gap separates the table
            // from the optional note.
            p_Top = Rst.Perform(p_DUContext);
            p_Top += FOPS_StylesManager.SpaceAfter;
            // This is an absolute XPath from the root of MU_XmlSource. If pack-data or its
            // pack-type attribute is missing, the chained member accesses throw a
            // NullReferenceException.
            string l_PackType = ((System.Xml.XmlNode)p_DUContext.MU_XmlSource).SelectSingleNode("/dumdata/pack-data").Attributes["pack-type"].Value;
            // Only the three listed pack types add a note; any other value leaves the cursor where
            // the first gap after the table ended.
            switch (l_PackType)
            {
                case "OEB":
                    string l_Modif = "Note: The interchangeability code, given in the Illustrated Part Catalog (IPC), indicates the conditions for interchangeability of equipment. After installation of corrective modification(s)/SB(s), if  an Operator reinstalls any equipment affected by this OEB, it is  the Operator's responsibility to ensure that the recommendations given in this OEB are applied again for the applicable aircraft";
                    Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Italic, l_Modif, p_Top, p_Left, p_Width, 0);
                    // After FOPS_AddRow, the row's height is increased by 6 and its width is set
                    // to the full width. The cursor is then taken from the row's bottom, so the
                    // next element starts below the enlarged row.
                    Recordsets.RecordsetText.LastRow.Height += 6;
                    Recordsets.RecordsetText.LastRow.Width = p_Width;
                    p_Top = Recordsets.RecordsetText.LastRow.Bottom;
                    break;
                case "LMB":
                    string l_Modif2 = "Note: The interchangeability code, given in the Illustrated Part Catalog (IPC), indicates the conditions for interchangeability of equipment. After installation of corrective modification(s)/SB(s), if  an Operator reinstalls any equipment affected by this LMB, it is  the Operator's responsibility to ensure that the recommendations given in this LMB are applied again for the applicable aircraft.";
                    Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Italic, l_Modif2, p_Top, p_Left, p_Width, 0);
                    Recordsets.RecordsetText.LastRow.Height += 6;
                    Recordsets.RecordsetText.LastRow.Width = p_Width;
                    p_Top = Recordsets.RecordsetText.LastRow.Bottom;
                    break;
                case "CCB":
                    string l_Modif3 = "Note: The interchangeability code, given in the Illustrated Part Catalog (IPC), indicates the conditions for interchangeability of equipment. After installation of corrective modification(s)/SB(s), if  an Operator reinstalls any equipment affected by this CCB, it is  the Operator's responsibility to ensure that the recommendations given in this CCB are applied again for the applicable aircraft.";
                    Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Italic, l_Modif3, p_Top, p_Left, p_Width, 0);
                    Recordsets.RecordsetText.LastRow.Height += 6;
                    Recordsets.RecordsetText.LastRow.Width = p_Width;
                    p_Top = Recordsets.RecordsetText.LastRow.Bottom;
                    break;
                default:
                    break;
            }

            // A second SpaceAfter is added on return: with a note the result is table, gap, note,
            // gap, and without one it is table followed by two gaps.
            return p_Top + FOPS_StylesManager.SpaceAfter;
        }
    }
}
