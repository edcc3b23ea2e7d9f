/*
 * Builds a text-only inline element from an XML node and stores its inner text in upper case. When
 * the node is valid, it records which layouts and parent elements it may appear in and which
 * children it accepts. Perform draws nothing, so the element adds no vertical space of its own.
 */
using System.Collections.Generic;

namespace MRO.CORE
{
    public class FOPS_abb : FOPS_ELEMENT
    {
        public FOPS_abb(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "DD";
            p_isReady = true;

            DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;

            if (p_isValid)
            {
                p_RefLayout = "TRANSVERSE";
                p_XmlMode = "MIXED";

                p_ParentLayouts = new List<string> { "description", "approbation", "emergencyproc", "functionrecoveryproc", "normalproc", "cdlitem", "abnormalproc", "performance", "limitation", "summaryitem", "synthesisitem", "procsynthesis", "dispatchitem", "opsproc", "malfunctionassessment" };
                p_ParentElements = new List<string> { "para", "equ_l", "intro", "title", "lit_limit", "if_installed", "challenge", "response", "proctitle", "condintro", "linktext", "row_header", "clsynchro" };
                p_ChildsList = new List<string> { "#TEXT", "if_installed", "emph" };

                // PreviousSibling is null for a first child, so it is checked before its name. A
                // text node in between has the name "#text", so only an abb element that sits
                // right before this one adds the leading space. For example, two adjacent abb
                // nodes "ft" and "lb" give "FT" and " LB".
                if (p_SourceNode.PreviousSibling is object && p_SourceNode.PreviousSibling.Name == "abb")
                {
                    p_Text = " " + p_SourceNode.InnerText.ToUpperInvariant();
                }
                else
                {
                    p_Text = p_SourceNode.InnerText.ToUpperInvariant();
                }
            }
        }

        /// <summary>
        /// Leaves the top unchanged, so laying out this element moves nothing below it.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            return i_Top;
        }
    }
}
