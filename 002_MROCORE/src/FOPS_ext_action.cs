/*
 * Writes one plain text row per child of a complementary action, using each child's Text rather
 * than letting the child lay itself out.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FOPS_ext_action : FOPS_ELEMENT
    {
        public FOPS_ext_action(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
                return;

            p_RefLayout = "malfunctionassessment";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "malfunctionassessment" };
            p_ParentElements = new List<string>() { "complementary_actions" };
            p_ChildsList = new List<string>() { "duref" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            foreach (XmlNode nodec in p_SourceNode.ChildNodes)
            {
                // Every child, whatever its name, goes through GetElementFromNode only to read its
                // Text. The row's bottom becomes the top for the next row, so rows stack with no
                // extra spacing.
                p_Top = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, GetElementFromNode(nodec).Text, p_Top, p_Left, p_Width).Bottom;
            }

            return p_Top;
        }
    }
}
