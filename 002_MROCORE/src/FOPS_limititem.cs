/*
 * Draws one limitation item and, recursively, its nested items, indenting by 10 units per level.
 * The title style and indent come from p_Level, which is set through the overload that takes a
 * level. The body and child items use the indented left and narrowed width, and each child is
 * performed one level deeper. Output order is fixed as title, gap, body, then nested items, with
 * every step starting at the previous bottom.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_limititem : FOPS_ELEMENT
    {
        public FOPS_limititem(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_ProcessedBy = "CR";
            p_RefLayout = "limitation";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "limitation" };
            p_ParentElements = new List<string>() { "limitation", "limititem" };
            p_ChildsList = new List<string>() { "title", "limitbody", "limititem" };
        }

        public int Perform(int i_Top, int i_Left, int i_Width, int i_Level, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // The level is stored before the layout pass so the style switch sees it; calling the
            // four-argument Perform alone keeps whatever p_Level already holds.
            this.p_Level = i_Level;
            return this.Perform(i_Top, i_Left, i_Width, i_Style);
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            /* Title */
            XmlNode oLimititemTitle = p_SourceNode.SelectSingleNode("./title");
            string sLimititemTitle = String.Empty;
            // LevelDelta stays 0 when there is no title, so at any level the body and nested items
            // then get no extra indent.
            int LevelDelta = 0;
            if (oLimititemTitle != null)
            {
                FOPS_title oTitle = new FOPS_title(oLimititemTitle, p_DUContext);
                sLimititemTitle = oTitle.Text;
                sLimititemTitle = sLimititemTitle.Replace("\n", "");

                FOPS_StyleEnum LocalStyle;
                int DeltaX = 10;
                // Levels 0 to 3 map to indents of 0, 10, 20 and 30; for example, level 2 gives
                // Underlined at left + 20.
                switch (p_Level)
                {
                    case 0:
                        LocalStyle = FOPS_StyleEnum.Bold_Underlined;
                        LevelDelta = 0;
                        break;
                    case 1:
                        LocalStyle = FOPS_StyleEnum.Bold;
                        LevelDelta = DeltaX;
                        break;
                    case 2:
                        LocalStyle = FOPS_StyleEnum.Underlined;
                        LevelDelta = 2 * DeltaX;
                        break;
                    case 3:
                        LocalStyle = FOPS_StyleEnum.Underlined;
                        LevelDelta = 3 * DeltaX;
                        break;
                    // At level 4 or deeper, the style is Default and LevelDelta stays 0, so the
                    // title is not indented further, and neither are the body or children relative
                    // to this item's own left.
                    default:
                        LocalStyle = FOPS_StyleEnum.Default;
                        break;
                }

                // The width subtracts only the indent: with left 50, level 1 and width 400, the
                // row starts at 60 and is 390 wide.
                p_Top = Recordsets.RecordsetText.FOPS_AddRow(LocalStyle, sLimititemTitle, p_Top, p_Left + LevelDelta, p_Width - LevelDelta).Bottom;
            }
            p_Top += FOPS_StylesManager.SpaceBefore;

            /* limbody */
            XmlNode oLimititembody = p_SourceNode.SelectSingleNode("./limitbody");
            if (oLimititembody != null)
            {
                // The body takes the same narrowed left and width as the title, so the right edge
                // stays the same at each nesting level.
                p_Top = new FOPS_limitbody(oLimititembody, p_DUContext).Perform(p_Top, p_Left + LevelDelta, p_Width - LevelDelta);
            }

            /* Limitation */
            XmlNodeList oLimitation = p_SourceNode.SelectNodes("./limititem");
            foreach (XmlNode oNode in oLimitation)
            {
                if (oNode != null)
                {
                    // An extra gap comes before each nested item, on top of the gap after the
                    // title.
                    p_Top += FOPS_StylesManager.SpaceBefore;
                    p_Top = new FOPS_limititem(oNode, p_DUContext).Perform(p_Top, p_Left + LevelDelta, p_Width - LevelDelta, p_Level + 1);
                }
            }

            return p_Top;
        }
    }
}
