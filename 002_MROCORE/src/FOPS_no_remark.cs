/*
 * Renders a no-remark container inside dispatch or CDL item layouts. When its content is absent,
 * or does not start with a paragraph, it writes a fixed default sentence instead of or before that
 * content. The constructor records layout, parent and child rules only when the base marks the
 * node valid. Perform either writes a single fallback row and stops, or writes an optional
 * fallback row and then every child element, stacked downward.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_no_remark : FOPS_ELEMENT
    {
        public FOPS_no_remark(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
            p_ProcessedBy = "CR";

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "cdlitem", "dispatchitem" };
            p_ParentElements = new List<string> { "normal_dispcond"};
            p_ChildsList = new List<string> { "para", "note" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // An empty container writes "May be missing." and returns at once, so no child is
            // rendered.
            if ((p_SourceNode.ChildNodes.Count == 0) || (p_SourceNode.InnerText == "")) {
                p_Top += FOPS_StylesManager.SpaceBefore;
                p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, "May be missing.", p_Top, p_Left, p_Width).Bottom;
                return p_Top;
            }

            // Content that starts with anything other than a paragraph gets "May be inoperative."
            // above it, and the children are still rendered afterwards.
            if ( p_SourceNode.FirstChild.Name != "para") {
                p_Top += FOPS_StylesManager.SpaceBefore;
                p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, "May be inoperative.", p_Top, p_Left, p_Width).Bottom;
            }
            else if (p_SourceNode.FirstChild.InnerText == "") {
                p_Top += FOPS_StylesManager.SpaceBefore;
                p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, "May be missing.", p_Top, p_Left, p_Width).Bottom;
            }

            // Each child is laid out below the previous one, and its returned bottom becomes the
            // next top.
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                FOPS_ELEMENT l_Element = GetElementFromNode(l_Node);
                p_Top = l_Element.Perform(p_Top, p_Left, p_Width);
            }
            return p_Top;
        }
    }
}
