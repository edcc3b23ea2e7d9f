/*
 * Draws the regulatory directive as a single-column boxed table narrowed to the middle of the
 * available width. There is one row per XML child, holding that child's inner text. The bottom of
 * the table is returned as the next top.
 */
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Android.Widget;
using Mono.Data.Sqlite;
using System.Xml;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_regulatory_directive : FOPS_ELEMENT
    {

        public FOPS_regulatory_directive(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!this.p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "heading_data" };
            this.p_ChildsList = new List<string>() { "para" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            i_Style = FOPS_StyleEnum.Centered;
            // 15% of the width is cut from each side. For example, width 1000 gives an offset of
            // 150 and a 700-wide table starting at p_Left plus 150.
            int i_width = (this.p_Width * 15) / 100;
            this.p_Left += i_width;
            this.p_Width -= i_width * 2;

            FOPS_SimpleTable l_table = new FOPS_SimpleTable(this.p_Top, this.p_Left, this.p_Width, 1);
            foreach (XmlNode l_Child in this.p_SourceNode.ChildNodes)
            {
                FOPS_para the_para = new FOPS_para(l_Child, this.p_DUContext);
                // The row text is the child's raw InnerText, so markup inside the child is
                // flattened to plain text.
                l_table.AddRow(FOPS_StyleEnum.Box, new List<string> { l_Child.InnerText });
            }

            // The table's bottom becomes both the new p_Top and the returned value.
            this.p_Top = l_table.Perform(this.p_DUContext);
            return this.p_Top;
        }
    }
}
