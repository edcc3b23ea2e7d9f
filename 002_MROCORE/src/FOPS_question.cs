/*
 * Declares question, a mixed-content element under fault_chalge that combines text, tech_label and
 * measure children, drawn by the base Perform within the function recovery procedure layout.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_question : FOPS_ELEMENT
    {
        public FOPS_question(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "functionrecoveryproc";
            // MIXED mode with "#TEXT" among the children sets it apart from the pure STRING mode
            // that fault_symptom uses.
            p_XmlMode = "MIXED";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            p_ParentElements = new List<string>() { "fault_chalge" };
            p_ChildsList = new List<string>() { "#TEXT", "tech_label", "measure" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
