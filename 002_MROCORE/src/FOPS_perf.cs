/*
 * Represents the label half of a performance value line. For a valid node, the constructor joins
 * its text nodes and the Text of any child elements into p_Text, so the label is available before
 * any layout happens. FOPS_perf_value reads that Text, while Perform only checks InitDisplay and
 * defers to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_perf : FOPS_ELEMENT
    {
        public FOPS_perf(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
            
            p_ProcessedBy = "CT";
            p_isReady = true;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "STRING";
            p_ParentLayouts = new List<string> { "normalproc", "abnormalproc", "performance", "summaryitem", "limitation", "opsproc" };
            p_ParentElements = new List<string> { "perf_value" };
            p_ChildsList = new List<string> { "#TEXT" };

            //Initialize the Text
            p_Text = "";
            // Child elements are flattened inline, so any markup inside the label survives only as
            // its Text.
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                string l_NodeName = l_Node.Name;
                if ((l_NodeName == "#whitespace") || (l_NodeName == "#text"))
                {
                    p_Text += GetInnerText(l_Node);
                }
                else
                {
                    p_Text += GetElementFromNode(l_Node).Text;
                }
            }

        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
        
    }
}
