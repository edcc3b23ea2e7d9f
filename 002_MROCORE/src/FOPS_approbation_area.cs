/*
 * Renders an approval block from an XML node into a one-column table. Labels, row styles and which
 * rows appear depend on the global MRO_CONTEXT.CurrentDU.must_be_approved flag, not on
 * p_DUContext. Each Perform reads the first approbation-authority, approval-date,
 * approval-reference and approved-by children. It builds each child element only to read the text
 * its constructor computed, prefixes a label, and adds one row per non-empty string. The running
 * cursor p_Top is moved by SpaceBefore, replaced by the table's bottom from Rst.Perform, then
 * moved by SpaceAfter, and that value is returned so the caller can place the next element.
 */
using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_approbation_area : FOPS_ELEMENT
    {

        /// <summary>
        /// Display settings are assigned before the validity check, so even an invalid node is
        /// marked ready and perform-only; the layout names and the allowed child list are set only
        /// for a valid node.
        /// </summary>
        public FOPS_approbation_area(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT"; this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ParentElements = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ChildsList = new System.Collections.Generic.List<string> { "approbation_authority",
                                                                               "approval_date",
                                                                               "approval_reference",
                                                                               "approved_by" };
        }
        /// <summary>
        /// This is an overload, not an override. When HeadingData is false it draws nothing and
        /// returns p_Top as InitDisplay left it, without SpaceBefore or SpaceAfter. When true it
        /// uses the short "BY : " and "Date : " labels and Bold/Normal styles instead of the sized
        /// black styles of the override below.
        /// </summary>
        public int Perform(int i_Top, int i_Left, int i_Width, bool HeadingData)
        {
            // If InitDisplay refuses, the caller's i_Top comes back unchanged, so no space is
            // reserved.
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            if (!HeadingData)
            {
                return p_Top;
            }
            string sBy = "";
            string sDate = "";
            string sRef = "";
            string sApprovedBy = "";
            // Only the first matching child is read, so a second approbation-authority element is
            // ignored. A missing child leaves its string empty, which later suppresses its row.
            var l_BNode = p_SourceNode.SelectSingleNode("./approbation-authority");
            if (l_BNode != null)
            {
                sBy = "BY : ";
                sBy += new FOPS_approbation_authority(l_BNode, p_DUContext).Text;
                // The whole authority line, label included, is wrapped in the Bold style before it
                // reaches the table.
                sBy = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], sBy);
            }
            l_BNode = p_SourceNode.SelectSingleNode("./approval-date");
            if (l_BNode != null)
            {
                sDate = "Date : ";
                sDate += new FOPS_approval_date(l_BNode, p_DUContext).Text;
            }
            l_BNode = p_SourceNode.SelectSingleNode("./approval-reference");
            if (l_BNode != null)
            {
                sRef = "Approval reference : ";
                sRef += new FOPS_approval_reference(l_BNode, p_DUContext).Text;
            }
            l_BNode = p_SourceNode.SelectSingleNode("./approved-by");
            if (l_BNode != null)
            {
                sApprovedBy = "By : ";
                sApprovedBy += new FOPS_approved_by(l_BNode, p_DUContext).Text;
            }
            // The gap is applied before the table is created, so the table's top already includes
            // it.
            p_Top += FOPS_StylesManager.SpaceBefore;
            // One column spanning the full available width; each row holds exactly one string.
            var listWidth = new System.Collections.Generic.List<int> { p_Width };
            var Rst = new FOPS_SimpleTable(p_Top, p_Left, listWidth);
            // In approval mode a bold APPROVAL REFERENCE heading row comes first. Both branches
            // then frame the present lines with a blank row above and below. With only a date
            // present, the table is heading, blank, date, blank in approval mode, or blank, date,
            // blank otherwise.
            if (MRO_CONTEXT.CurrentDU.must_be_approved)
            {
                if (MRO_CONTEXT.CurrentDU.must_be_approved)
                    Rst.AddRow(FOPS_StyleEnum.Bold, new System.Collections.Generic.List<string> { "APPROVAL REFERENCE" });
                Rst.AddRow(FOPS_StyleEnum.Default, new System.Collections.Generic.List<string> { " " });
                if (sBy != "")
                    Rst.AddRow(FOPS_StyleEnum.Normal, new System.Collections.Generic.List<string> { sBy });
                if (sDate != "")
                    Rst.AddRow(FOPS_StyleEnum.Normal, new System.Collections.Generic.List<string> { sDate });
                if (sRef != "")
                    Rst.AddRow(FOPS_StyleEnum.Normal, new System.Collections.Generic.List<string> { sRef });
                if (sApprovedBy != "")
                    Rst.AddRow(FOPS_StyleEnum.Normal, new System.Collections.Generic.List<string> { sApprovedBy });
                Rst.AddRow(FOPS_StyleEnum.Default, new System.Collections.Generic.List<string> { " " });
                // Rst.Perform lays out the rows and returns their bottom, which replaces the
                // cursor.
                p_Top = Rst.Perform();
            }
            else
            {
                Rst.AddRow(FOPS_StyleEnum.Default, new System.Collections.Generic.List<string> { " " });
                if (sBy != "")
                    Rst.AddRow(FOPS_StyleEnum.Normal, new System.Collections.Generic.List<string> { sBy });
                if (sDate != "")
                    Rst.AddRow(FOPS_StyleEnum.Normal, new System.Collections.Generic.List<string> { sDate });
                if (sRef != "")
                    Rst.AddRow(FOPS_StyleEnum.Normal, new System.Collections.Generic.List<string> { sRef });
                if (sApprovedBy != "")
                    Rst.AddRow(FOPS_StyleEnum.Normal, new System.Collections.Generic.List<string> { sApprovedBy });
                Rst.AddRow(FOPS_StyleEnum.Default, new System.Collections.Generic.List<string> { " " });
                p_Top = Rst.Perform();
            }
            p_Top += FOPS_StylesManager.SpaceAfter;
            return p_Top;
        }

        /// <summary>
        /// Main rendering path. In approval mode up to four lines appear, and each of the first
        /// three is followed by a blank Black14Regular spacer row. Otherwise only the approved-by
        /// line is shown.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            string sBy = "";
            string sDate = "";
            string sRef = "";
            string sApprovedBy = "";
            // As in the overload above, only the first match of each child is used, and a missing
            // child leaves an empty string that suppresses its row.
            var l_BNode = p_SourceNode.SelectSingleNode("./approbation-authority");
            if (l_BNode != null)
            {
                sBy = "APPROVED BY : ";
                sBy += new FOPS_approbation_authority(l_BNode, p_DUContext).Text;
                sBy = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], sBy);
            }
            l_BNode = p_SourceNode.SelectSingleNode("./approval-date");
            if (l_BNode != null)
            {
                sDate = "Approval date : ";
                sDate += new FOPS_approval_date(l_BNode, p_DUContext).Text;
            }
            l_BNode = p_SourceNode.SelectSingleNode("./approval-reference");
            if (l_BNode != null)
            {
                sRef = "Approval reference : ";
                sRef += new FOPS_approval_reference(l_BNode, p_DUContext).Text;
            }
            l_BNode = p_SourceNode.SelectSingleNode("./approved-by");
            if (l_BNode != null)
            {
                // The approved-by label is upper-case in approval mode and mixed-case otherwise;
                // the rest of the line is the text FOPS_approved_by assembles from name, job title
                // and comment.
                if (MRO_CONTEXT.CurrentDU.must_be_approved)
                    sApprovedBy = "APPROVED BY: ";
                else
                    sApprovedBy = "Approved by: ";
                sApprovedBy += new FOPS_approved_by(l_BNode, p_DUContext).Text;
            }
            p_Top += FOPS_StylesManager.SpaceBefore;
            var listWidth = new System.Collections.Generic.List<int> { p_Width };
            var Rst = new FOPS_SimpleTable(p_Top, p_Left, listWidth);
            // Worked case in approval mode with only authority and reference present: heading,
            // blank, authority, spacer, reference, spacer and a closing blank Black14 row, seven
            // rows in all.
            if (MRO_CONTEXT.CurrentDU.must_be_approved)
            {
                if (MRO_CONTEXT.CurrentDU.must_be_approved)
                    Rst.AddRow(FOPS_StyleEnum.Black12Bold, new System.Collections.Generic.List<string> { "APPROVAL REFERENCE" });
                Rst.AddRow(FOPS_StyleEnum.Black12, new System.Collections.Generic.List<string> { " " });
                if (sBy != "")
                {
                    Rst.AddRow(FOPS_StyleEnum.Black14Regular, new System.Collections.Generic.List<string> { sBy });
                    Rst.AddRow(FOPS_StyleEnum.Black14Regular, new System.Collections.Generic.List<string> { " " });
                }
                if (sDate != "")
                {
                    Rst.AddRow(FOPS_StyleEnum.Black14Regular, new System.Collections.Generic.List<string> { sDate });
                    Rst.AddRow(FOPS_StyleEnum.Black14Regular, new System.Collections.Generic.List<string> { " " });
                }
                if (sRef != "")
                {
                    Rst.AddRow(FOPS_StyleEnum.Black14Regular, new System.Collections.Generic.List<string> { sRef });
                    Rst.AddRow(FOPS_StyleEnum.Black14Regular, new System.Collections.Generic.List<string> { " " });
                }
                if (sApprovedBy != "")
                    Rst.AddRow(FOPS_StyleEnum.Black14Regular, new System.Collections.Generic.List<string> { sApprovedBy });
                Rst.AddRow(FOPS_StyleEnum.Black14, new System.Collections.Generic.List<string> { " " });
                p_Top = Rst.Perform();
            }
            else
            {
                // Without an approved-by child no table is performed, yet SpaceBefore and
                // SpaceAfter are still added, so the returned position moves down by their sum.
                if (sApprovedBy != "")
                {
                    Rst.AddRow(FOPS_StyleEnum.Black12, new System.Collections.Generic.List<string> { " " });
                    Rst.AddRow(FOPS_StyleEnum.Black14Regular, new System.Collections.Generic.List<string> { sApprovedBy });
                    Rst.AddRow(FOPS_StyleEnum.Black14, new System.Collections.Generic.List<string> { " " });
                    p_Top = Rst.Perform();
                }
            }
            // Applied after either branch, so the gap follows the table or the empty space alike.
            p_Top += FOPS_StylesManager.SpaceAfter;
            return p_Top;
        }

    }
}
