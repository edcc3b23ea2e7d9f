/*
 * Renders the empty false element under a routing as a single fixed row reading False alert,
 * ignoring any content the node has.
 */
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FOPS_false : FOPS_ELEMENT
    {
        public FOPS_false(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            // Readiness and perform-only mode are set before the validity check, so they hold for
            // invalid nodes too.
            if (!p_isValid)
                return;

            p_RefLayout = "malfunctionassessment";
            p_XmlMode = "EMPTY";
            p_ParentLayouts = new List<string>() { "malfunctionassessment" };
            p_ParentElements = new List<string>() { "routing" };
            p_ChildsList = new List<string>() { "" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            // The row text is fixed in code, and the row's bottom is returned so the caller places
            // the next element directly below it.
            p_Top = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, "False alert", p_Top, p_Left, p_Width).Bottom;
            return p_Top;
        }
    }
}
