/*
 * Element for a challenge line whose text is built in the constructor from mixed content. Text
 * nodes and inline child elements such as abb or measure are joined into one string, which the
 * base element then draws.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_challenge : FOPS_ELEMENT
    {
        public FOPS_challenge(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
                return;
            p_ProcessedBy = "CT";
            p_isReady = true;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "MIXED";
            p_ParentLayouts = new List<string> { "abnormalproc", "normalproc", "functionrecoveryproc", "cdlitem", "summaryitem", "procsynthesis", "emergencyproc", "opsproc" };
            p_ParentElements = new List<string> { "cr_action" };
            p_ChildsList = new List<string> { "#TEXT", "tech_label", "abb", "if_installed", "emph", "measure" };
            p_Text = "";
            foreach (XmlNode Node in p_SourceNode.ChildNodes)
            {
                switch (Node.Name)
                {
                    case "#whitespace":
                    case "#text":
                        // Before each text node, the running text loses its trailing spaces and
                        // gets exactly one space, while element text is appended with no
                        // separator; e.g. text parts returned as 'Set' and 'to 1' around an
                        // element whose Text is 'X' give 'SetX to 1' after the final trim.
                        p_Text = p_Text.TrimEnd() + " " + GetInnerText(Node);
                        break;
                    default:
                        p_Text += GetElementFromNode(Node).Text;
                        break;
                }
            }
            p_Text = p_Text.Trim();
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
