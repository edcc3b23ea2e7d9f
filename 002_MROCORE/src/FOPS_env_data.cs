/*
 * Lays out the identification table for the current document and returns the next free vertical
 * position. It reads child nodes of its source element and builds text-only child elements only to
 * take their Text. It then writes a boxed two-row table through FOPS_SimpleTable. The current
 * document's Type picks the layout: a two-column table with name and publication RevDate, or a
 * three-column one that adds set-value and norm text. The three-column layout takes its revision
 * cell from the rev-num attribute instead. p_Top advances through the leading spacing, the table
 * and the trailing spacing.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Android.Widget;
using Mono.Data.Sqlite;
using System.Xml;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_env_data : FOPS_ELEMENT
    {

        public FOPS_env_data(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!this.p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "approbation" };
            this.p_ChildsList = new List<string>() { "ac_set_value", "norm", "documentation_type" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // If InitDisplay fails, the caller's top is handed back unchanged and nothing is
            // drawn.
            if (!this.InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // SpaceBefore is added here and again inside each branch, so the table starts two
            // spacing units below the initial top.
            this.p_Top = this.p_Top + FOPS_StylesManager.SpaceBefore;

            if (MRO_CONTEXT.CurrentDocument.Type != "AFM")
            {
                XmlNode l_Node = this.p_SourceNode.SelectSingleNode("./documentation-type");
                // A missing documentation-type child leaves an empty lower-left cell; the row is
                // still drawn.
                string l_DocuType = "";
                if (l_Node != null)
                {
                    l_DocuType = (new FOPS_documentation_type(l_Node, this.p_DUContext)).Text;
                }
                string l_Name = MRO_CONTEXT.CurrentDocument.Name;
                string l_Date = MRO_CONTEXT.CurrentPublication.RevDate;
                this.p_Top = this.p_Top + FOPS_StylesManager.SpaceBefore;
                // The table is inset by the context indent on both sides. For example, width 600
                // with indent 20 gives a 560-wide table starting 20 to the right of p_Left.
                int i_table_width = (this.p_Width) - (2 * this.p_DUContext.Indent);
                int i_table_left = this.p_Left + this.p_DUContext.Indent;
                FOPS_SimpleTable l_table = new FOPS_SimpleTable(this.p_Top, i_table_left, i_table_width, 2);
                l_table.AddRow(FOPS_StyleEnum.Centered_Box_Bold, new List<string> { l_Name, "REVISION" });
                l_table.AddRow(FOPS_StyleEnum.Box, new List<string> { l_DocuType, l_Date });
                // The table's Perform result is taken as the new p_Top, before the trailing
                // spacing is added.
                this.p_Top = l_table.Perform(null);
                p_Top = p_Top + FOPS_StylesManager.SpaceAfter;
            }
            else
            {
                XmlNode l_Node = this.p_SourceNode.SelectSingleNode("./documentation-type");
                string l_DocuType = "";
                if (l_Node != null)
                {
                    l_DocuType = (new FOPS_documentation_type(l_Node, this.p_DUContext)).Text;
                }
                string l_Name = MRO_CONTEXT.CurrentDocument.Name;
                string l_Date = MRO_CONTEXT.CurrentPublication.RevDate;
                // The set-value cells default to empty strings, so the header keeps three columns
                // when no ac-set-value child exists.
                string l_acsetval_text = "";
                string l_acsetval_type = "";
                XmlNode acsetval_node = this.p_SourceNode.SelectSingleNode("./ac-set-value");
                if (acsetval_node != null)
                {
                    FOPS_ac_set_value l_acsetval = new FOPS_ac_set_value(acsetval_node, this.p_DUContext);
                    l_acsetval_text = l_acsetval.Text;
                    l_acsetval_type = l_acsetval.Type;
                }

                string l_norm = "";
                XmlNode normnode = this.p_SourceNode.SelectSingleNode("./norm");
                if (normnode != null)
                {
                    l_norm = (new FOPS_norm(normnode, this.p_DUContext)).Text;
                }
                // In this branch the revision cell shows the element's own rev-num attribute,
                // which defaults to empty. The publication RevDate read above is not placed in the
                // table.
                string l_revnum = GetAttribute("rev-num", "");

                this.p_Top = this.p_Top + FOPS_StylesManager.SpaceBefore;
                int totwidth = (this.p_Width) - (2 * this.p_DUContext.Indent);
                // The columns take 50, 30 and 20 percent, each truncated on its own. For totwidth
                // 1001 they come out as 500, 300 and 200, so the sum can fall slightly short of
                // totwidth.
                int col1width = totwidth * 50 / 100;
                int col2width = totwidth * 30 / 100;
                int col3width = totwidth * 20 / 100;

                int i_table_left = this.p_Left + this.p_DUContext.Indent;
                FOPS_SimpleTable l_table = new FOPS_SimpleTable(this.p_Top, i_table_left, new List<int> { col1width, col2width, col3width });
                l_table.AddRow(FOPS_StyleEnum.Centered_Box_Bold, new List<string> { l_Name, l_acsetval_type, "REVISION" });
                // The middle cell joins the set-value text and the norm with a space, so it holds
                // a single space when both are missing.
                l_table.AddRow(FOPS_StyleEnum.Box, new List<string> { l_DocuType, l_acsetval_text + " " + l_norm, l_revnum });
                this.p_Top = l_table.Perform(null);
                p_Top = p_Top + FOPS_StylesManager.SpaceAfter;
            }

            return this.p_Top;
        }
    }
}
