/*
 * Element for a table column specification that only records its settings and draws nothing:
 * Perform returns the given top untouched, so the column takes no vertical space.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_colspec : FOPS_ELEMENT
    {
        public FOPS_colspec(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "DD";
            p_isReady = true;
            // The text is set to empty before the validity check, so it is empty even for invalid
            // nodes.
            p_Text = "";
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "description", "normalproc", "abnormalproc", "performance", "synthesisitem", "procsynthesis", "summaryitem", "opsproc", "dispatchitem", "limitation", "malfunctionassessment" };
            p_ParentElements = new List<string> { "tgroup" };
            p_ChildsList = new List<string> { "wbd" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            return i_Top;
        }
    }
}
