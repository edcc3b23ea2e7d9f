/*
 * Renders the body of a malfunction item by passing each child, in document order, to the element
 * GetElementFromNode builds for it. SpaceBefore goes above the first child and SpaceAfter below
 * the last.
 */
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FOPS_malfunctionbody : FOPS_ELEMENT
    {
        public FOPS_malfunctionbody(XmlNode i_Node, FOPS_DU i_DUContext)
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
            p_ParentElements = new List<string>() { "malfunctionitem" };
            p_ChildsList = new List<string>() { "para", "note" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            p_Top += FOPS_StylesManager.SpaceBefore;
            foreach (XmlNode nodec in p_SourceNode.ChildNodes)
            {
                // Children stack directly, each starting at the previous child's returned bottom.
                // An empty body still takes SpaceBefore plus SpaceAfter of height.
                p_Top = GetElementFromNode(nodec).Perform(p_Top, p_Left, p_Width);
            }

            return p_Top + FOPS_StylesManager.SpaceAfter;
        }
    }
}
