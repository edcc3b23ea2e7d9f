/*
 * Draws a horizontal separator in a normal procedure body, padded above and below by twice the
 * style manager's SpaceAfter.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FOPS_line : FOPS_ELEMENT
    {
        public FOPS_line(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            if (!p_isValid)
                return;
            p_RefLayout = "normalproc";
            p_XmlMode = "EMPTY";
            p_ParentLayouts = new List<string>() { "normalproc" };
            p_ParentElements = new List<string>() { "procbody" };
            p_ChildsList = new List<string>() { "" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            // Padding is doubled on both sides, so with a SpaceAfter of 4 the line sits 8 below
            // the incoming top.
            p_Top += FOPS_StylesManager.SpaceAfter * 2;
            RecordsetText.FOPS_AddRow(FOPS_StyleEnum.SeparatorLine, "", p_Top, p_Left, p_Width);
            // The row's height is set to 2 after it is added. The next top is then read from
            // LastRow.Bottom, so the layout follows that height.
            RecordsetText.LastRow.Height = 2;
            p_Top = RecordsetText.LastRow.Bottom;
            p_Top += FOPS_StylesManager.SpaceAfter * 2;
            return p_Top;
        }
    }
}
