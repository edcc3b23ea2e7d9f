/*
 * Renders a fixed "Actual alert" text row for an empty element whose allowed parent is routing in
 * the malfunction assessment layout. The constructor sets the processing and display flags before
 * the validity check, so an invalid node still carries them; only the layout metadata depends on
 * p_isValid. Perform writes one row and returns its bottom as the new top.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_actual : FOPS_ELEMENT
    {
        public FOPS_actual(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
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
            p_ParentElements = new List<string>() { "routing" };
            p_ChildsList = new List<string>() { string.Empty };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, "Actual alert", p_Top, p_Left, p_Width).Bottom;
            return p_Top;
        }
    }
}
