/*
 * Lays out status information for a summary item. When an intro is present, it pairs that intro
 * with a body in a two-column table whose columns take one tenth and nine tenths of the width. The
 * body is infobody, the none marker, or an info-cond block, tried in that order. Without an intro,
 * info-cond and infobody are drawn directly, one after the other, by their own element classes. In
 * every case the running p_Top is returned.
 */
using System.Collections.Generic;
using System.Xml;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_summary_status_info : FOPS_ELEMENT
    {
        public FOPS_summary_status_info(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
            p_RefLayout = "summaryitem";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "summaryitem" };
            p_ParentElements = new List<string>() { "summary_body" };
            p_ChildsList = new List<string> { "intro", "infobody", "none", "info_cond" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            XmlNode x_Node;
            x_Node = p_SourceNode.SelectSingleNode("./intro");

            if (x_Node != null)
            {
                XmlNode x_Node1, x_Node2;
                x_Node1 = p_SourceNode.SelectSingleNode("./infobody");
                if (x_Node1 != null || p_SourceNode.SelectSingleNode("./none") != null)
                {
                    // Integer division sets the column widths. A width of 600 gives 60 and 540,
                    // while 95 gives 9 and 85, so the columns can sum to one less than the full
                    // width.
                    FOPS_SimpleTable loTable = new FOPS_SimpleTable(p_Top, p_Left, new List<int> { (p_Width / 10), (p_Width * 9 / 10) });
                    // infobody wins when both it and none exist. The none node is used only when
                    // infobody is absent.
                    if (x_Node1 != null) { loTable.AddRow(FOPS_StyleEnum.Default, new List<object> { x_Node, x_Node1 }); }
                    else { x_Node2 = p_SourceNode.SelectSingleNode("./none"); loTable.AddRow(FOPS_StyleEnum.Default, new List<object> { x_Node, x_Node2 }); }
                    // The row cells are XmlNode objects rather than strings, and this Perform
                    // overload receives the DU context.
                    p_Top = loTable.Perform(p_DUContext);
                }
                else
                {
                    x_Node1 = p_SourceNode.SelectSingleNode("./info-cond");
                    if (x_Node1 != null)
                    {
                        // The left cell becomes the intro nested inside info-cond, replacing the
                        // outer intro. The right cell is the whole info-cond node.
                        x_Node = p_SourceNode.SelectSingleNode("./info-cond/intro");
                        FOPS_SimpleTable loTable = new FOPS_SimpleTable(p_Top, p_Left, new List<int> { (p_Width / 10), (p_Width * 9 / 10) });
                        loTable.AddRow(FOPS_StyleEnum.Default, new List<object> { x_Node, x_Node1 });
                        p_Top = loTable.Perform(p_DUContext);
                    }
                }
                // If the intro has no infobody, none or info-cond beside it, nothing is drawn and
                // p_Top is returned as InitDisplay left it.
                return p_Top;
            }
            x_Node = p_SourceNode.SelectSingleNode("./info-cond");
            // Without an intro, info-cond is drawn before infobody regardless of their order in
            // the XML. Each call continues from the previous bottom.
            if (x_Node != null) p_Top = new FOPS_info_cond(x_Node, p_DUContext).Perform(p_Top, p_Left, p_Width);
            x_Node = p_SourceNode.SelectSingleNode("./infobody");
            if (x_Node != null) p_Top = new FOPS_infobody(x_Node, p_DUContext).Perform(p_Top, p_Left, p_Width);
            return p_Top;

        }
    }
}
