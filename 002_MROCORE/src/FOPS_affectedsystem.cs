/*
 * Renders the fixed text "Refer to affected systems" for an empty element allowed under
 * complementary_actions in the malfunction assessment layout.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FOPS_affectedsystem : FOPS_ELEMENT
    {
        public FOPS_affectedsystem(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // These three settings come before the validity check, so an invalid node still
            // carries them.
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "malfunctionassessment";
            p_XmlMode = "EMPTY";
            p_ParentLayouts = new List<string>() { "malfunctionassessment" };
            p_ParentElements = new List<string>() { "complementary_actions" };
            p_ChildsList = new List<string>() { string.Empty };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // When InitDisplay fails, nothing is drawn and the caller's top is passed back
            // unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            // Draws one default-style row; its bottom becomes both p_Top and the return value.
            p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, "Refer to affected systems", p_Top, p_Left, p_Width).Bottom;
            return p_Top;
        }
    }
}
