/*
 * Draws a described condition: a bold-underlined intro followed by its condbody, indented by half
 * the context indent, with a bullet in the margin at the block's top. A square bullet is used when
 * the parent is ex-desc-cond, a round one otherwise. With direct="true" the intro runs in line,
 * and the body starts on the same line after a ", " separator instead of below the intro.
 */
using System.Xml;
using System.Collections.Generic;
using static MRO.CORE.Recordsets;

using PELTAFEN.CORE;
namespace MRO.CORE
{
	public class FOPS_desc_cond : FOPS_ELEMENT
    {

        public FOPS_desc_cond(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_ProcessedBy = "CT";
            p_isReady = true;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "performance", "description", "limitation", "dispatchitem" };
            this.p_ParentElements = new List<string> { "ex_desc_cond", "condbody", "descbody", "note", "perfbody" };
            this.p_ChildsList = new List<string> { "intro" , "condbody" };
        }
        string m_Bullet = "●";
        public override int Perform(int i_Top, int i_Left,  int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            if (p_SourceNode.ParentNode.Name == "ex-desc-cond")
            {
                m_Bullet = "■";
            }
            else
            {
                m_Bullet = "●";
            }

            int l_OriginTop = p_Top + FOPS_StylesManager.SpaceBefore;
            p_Top = l_OriginTop;
            // The content is shifted by half the indent; the freed strip at i_Left receives the
            // bullet at the end of Perform.
            p_Left = p_Left + p_DUContext.Indent / 2;
            p_Width = p_Width - p_DUContext.Indent / 2;
            bool l_Direct = false;
            if (GetAttribute("direct", "false") == "true")
            {
                l_Direct = true;
            }

            // Children are handled in document order; only intro and condbody are rendered, and
            // anything else is ignored.
            foreach (XmlNode l_Noden in p_SourceNode.ChildNodes)
            {
                switch (l_Noden.Name)
                {
                    case "intro":
                        if (l_Direct)
                        {
                            // The intro's returned bottom is discarded, so p_Top stays on the
                            // intro's line. p_Left then advances past the intro's last row and
                            // past the comma row, and the width shrinks by each. An intro row 100
                            // wide ending at 150, plus a 10-wide comma, leaves the body starting
                            // at 160 with 110 less width.
                            new FOPS_intro(p_SourceNode.SelectSingleNode("intro"), p_DUContext).
                                Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Bold_Underlined);
                            p_Left = RecordsetText.LastRow.Right;
                            p_Width = p_Width - RecordsetText.LastRow.Width;
                            RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, ", ", p_Top, p_Left, p_Width, 0);
                            p_Left = RecordsetText.LastRow.Right;
                            p_Width = p_Width - RecordsetText.LastRow.Width;
                        }
                        else
                            p_Top = (new FOPS_intro(p_SourceNode.SelectSingleNode("intro"), p_DUContext).
                                Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Bold_Underlined));
                        break;
                    case "condbody":
                        p_Top = new FOPS_condbody(l_Noden, p_DUContext).Perform(p_Top, p_Left,
                            p_Width, i_Style);
                        break;
                }
            }

            // The bullet is added last at l_OriginTop. The return value is p_Top, not the bullet's
            // bottom, and no trailing space is added.
            RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, m_Bullet, l_OriginTop, i_Left, p_DUContext.Indent / 2, 1);
            return p_Top;
        }
    }
}
