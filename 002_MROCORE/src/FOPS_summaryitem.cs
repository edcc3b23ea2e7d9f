/*
 * Lays out one summary item in a fixed order, whatever the order of its children in the XML. The
 * order is reason, title, a gap, phase-of-flight as a full-width heading row, landing-category,
 * then summary-body. Each present child is built as its own element and drawn at the running
 * p_Top. The returned bottom of each child feeds the next.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_summaryitem : FOPS_ELEMENT
    {
        public FOPS_summaryitem(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            if (!p_isValid) return;
            p_RefLayout = "summaryitem";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "summaryitem" };
            p_ParentElements = new List<string>() { "summaryitem" };
            p_ChildsList = new List<string> { "title", "phase_of_flight", "summary_body", "landing_category", "reason" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            XmlNode x_Node;

            x_Node = p_SourceNode.SelectSingleNode("./reason");
            // reason is drawn first, even above the title.
            if (x_Node != null) p_Top = new FOPS_reason(x_Node, p_DUContext).Perform(p_Top, p_Left, p_Width);

            x_Node = p_SourceNode.SelectSingleNode("./title");
            if (x_Node != null) p_Top = new FOPS_title(x_Node, p_DUContext).Perform(p_Top, p_Left, p_Width);

            // This gap is always added, even when neither reason nor title exists.
            p_Top += FOPS_StylesManager.SpaceAfter;

            x_Node = p_SourceNode.SelectSingleNode("./phase-of-flight");
            if (x_Node != null)
            { 
                String lsSourcetext;
                // The table has a single column spanning the full width, so the phase-of-flight
                // text appears as one full-width row.
                FOPS_SimpleTable loTable = new FOPS_SimpleTable(p_Top, p_Left, new List<int> { p_Width });
                // Only the element's Text is used here. The phase_of_flight element is never
                // performed itself and serves to produce the string for the table cell.
                lsSourcetext = new FOPS_phase_of_flight(x_Node, p_DUContext).Text;

                // The row uses the HG2 style instead of the element's own layout, and its cells
                // are plain strings.
                loTable.AddRow(FOPS_StyleEnum.HG2, new List<String> { lsSourcetext });
                // Because the row holds strings rather than XmlNode cells, this Perform overload
                // is called without the DU context.
                p_Top = loTable.Perform();

                p_Top += FOPS_StylesManager.SpaceAfter;
            }

            x_Node = p_SourceNode.SelectSingleNode("./landing-category");
            if (x_Node != null)
            {
                p_Top = new FOPS_landing_category(x_Node, p_DUContext).Perform(p_Top, p_Left, p_Width);
                // The gap after landing-category, like the one after phase-of-flight, is added
                // only when that child exists.
                p_Top += FOPS_StylesManager.SpaceAfter;
            }

            x_Node = p_SourceNode.SelectSingleNode("./summary-body");
            // summary-body comes last. Its returned bottom is the bottom of the whole item.
            if (x_Node != null) p_Top = new FOPS_summary_body(x_Node, p_DUContext).Perform(p_Top, p_Left, p_Width);
            return p_Top;
        }

    }
}
