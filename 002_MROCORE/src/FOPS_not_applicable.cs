/*
 * Renders a not-applicable dispatch outcome as a fixed Not related to MEL row followed by its
 * comment children, each laid out below the previous one.
 */
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FOPS_not_applicable : FOPS_ELEMENT
    {
        public FOPS_not_applicable(XmlNode i_Node, FOPS_DU i_DUContext)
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
            p_ParentElements = new List<string>() { "dispatch_assessment" };
            p_ChildsList = new List<string>() { "comment" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            // The fixed row is always written before the children, so it appears even when there
            // are no comments.
            p_Top = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, "Not related to MEL", p_Top, p_Left, p_Width).Bottom;
            foreach (XmlNode nodec in p_SourceNode.ChildNodes)
            {
                // Each child goes through GetElementFromNode whatever its name, and its returned
                // bottom becomes the next top with no extra spacing.
                p_Top = GetElementFromNode(nodec).Perform(p_Top, p_Left, p_Width);
            }

            return p_Top;
        }
    }
}
