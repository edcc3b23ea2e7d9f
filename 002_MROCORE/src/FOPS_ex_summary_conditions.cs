/*
 * Defines the ex_summary_conditions container, which lays out its summary_condition children one
 * below another in the summaryitem layout. Perform draws each child in turn. Each child's returned
 * top becomes the start position of the next child.
 */
using System.Collections.Generic;
using System.Xml;


namespace MRO.CORE
{
    public class FOPS_ex_summary_conditions : FOPS_ELEMENT
    {
        public FOPS_ex_summary_conditions(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
            p_RefLayout = "summaryitem";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "summaryitem" };
            p_ParentElements = new List<string>() { "summary_body" };
            p_ChildsList = new List<string> { "summary_condition" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // This gap comes before the first child, and the loop adds one more before every
            // child, so n children give n + 1 gaps. For example, two children get three SpaceAfter
            // gaps.
            p_Top += FOPS_StylesManager.SpaceAfter;

            // Iteration on xmlnode children (childnodes uses index as reference)
            foreach (XmlNode x_Node in p_SourceNode.ChildNodes)
            {
                p_Top += FOPS_StylesManager.SpaceAfter;
                // The child's Perform returns the bottom of what it drew, and that value becomes
                // the top for the next child.
                p_Top = GetElementFromNode(x_Node).Perform(p_Top, p_Left, p_Width);
            }
            // p_Top is the position after the last child, or after the single leading gap if there
            // are no child nodes.
            return p_Top;
        }

    }
}
