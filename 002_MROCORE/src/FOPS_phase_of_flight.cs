/*
 * Builds a phase-of-flight text that a summary item merges into its own rows; the element never
 * draws itself.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Phase of flight of a summary item: its text joins its own text and its children's.
    /// </summary>
    public class FOPS_phase_of_flight : FOPS_ELEMENT
    {
        public FOPS_phase_of_flight(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            if (!p_isValid) return;
            p_RefLayout = "summaryitem";
            p_XmlMode = "MIXED";
            p_ParentLayouts = new List<string>() { "summaryitem" };
            p_ParentElements = new List<string>() { "summaryitem" };
            p_ChildsList = new List<string> { "#TEXT", "alt_text" };
            p_Text = "";
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                // Element children are built through the factory and contribute their Text, which
                // is empty for an element with no class of its own; text nodes contribute their
                // collapsed text. For example, "Takeoff " followed by a child whose Text is "(TO)"
                // gives "Takeoff (TO)".
                p_Text += (l_Node.NodeType == XmlNodeType.Element) ? GetElementFromNode(l_Node).Text : GetInnerText(l_Node);
            }
            p_Text = p_Text.Trim();
        }
    }
}
