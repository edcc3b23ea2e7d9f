/*
 * Renders one item of a worked example: a gap, then the perf-value child, then, if one exists,
 * another gap and the comment child. Each child's Perform returns the bottom that becomes the next
 * top.
 */
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class FOPS_workex_item : FOPS_ELEMENT 
    {
        public FOPS_workex_item(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";

            if (p_isValid == false)
                return;
            p_RefLayout = "performance";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "performance" };
            this.p_ParentElements = new List<string> { "work_example" };
            this.p_ChildsList =  new List<string> { "perf_value", "comment" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (this.InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;
            // SpaceAfter is added before the value, so each item starts one gap below the content
            // before it.
            p_Top += FOPS_StylesManager.SpaceAfter;
            XmlNode w_Node = p_SourceNode.SelectSingleNode("./perf-value");
            p_Top = (new FOPS_perf_value(w_Node, p_DUContext)).Perform(p_Top, p_Left, p_Width);
            w_Node = p_SourceNode.SelectSingleNode("./comment");
            // Without a comment, no second gap is added, and the item ends at the value's bottom.
            if( w_Node != null)
            {
                p_Top += FOPS_StylesManager.SpaceAfter;
                p_Top = (new FOPS_comment(w_Node, p_DUContext)).Perform(p_Top, p_Left, p_Width);
            }
            return p_Top;
        }
    }
}
