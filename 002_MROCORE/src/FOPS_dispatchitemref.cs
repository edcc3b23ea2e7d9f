using System.Collections.Generic;
using System.Xml;
using MRO.CORE;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    /// <summary>
    /// Renders one dispatch item: duref children as plain text rows, any other child through its
    /// own element.
    /// </summary>
    public class FOPS_dispatchitemref : FOPS_ELEMENT
    {
        public FOPS_dispatchitemref(XmlNode i_Node, FOPS_DU i_DUContext)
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
            p_ParentElements = new List<string>() { "dispatch_assessment", "dablock" };
            p_ChildsList = new List<string>() { "duref", "comment" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            // Two extra units of space above the item, so it does not touch the previous row or
            // the operator sentence.
            p_Top += 2;
            foreach (XmlNode nodec in p_SourceNode.ChildNodes)
            {
                // if the node is a duref, we must used directly the text without going through the UI world.
                if (nodec.Name == "duref")
                {
                    // Only the duref's Text is used; its own Perform is never called here.
                    p_Top = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, GetElementFromNode(nodec).Text, p_Top, p_Left, p_Width).Bottom;
                }
                // if the node is a comment, we send it to the child process associated.
                else
                {
                    p_Top = GetElementFromNode(nodec).Perform(p_Top, p_Left, p_Width);
                }
            }

            return p_Top;
        }
    }
}
