/*
 * Specializes the condition element for summaries, accepting an intro and a nested summary_body.
 * It has no Perform override, so drawing follows FOPS_condition.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_summary_condition : FOPS_condition
    {
        public FOPS_summary_condition(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
            p_RefLayout = "summaryitem";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "summaryitem" };
            // Allowed both directly in summary_body and inside the ex_summary_conditions list.
            p_ParentElements = new List<string>() { "summary_body", "ex_summary_conditions" };
            p_ChildsList = new List<string> { "intro", "summary_body" };
        }
    }
}
