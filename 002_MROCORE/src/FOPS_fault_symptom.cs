/*
 * Declares fault_symptom as a string-mode element under fault whose only listed child is text,
 * drawn by the base Perform in the function recovery procedure layout.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_fault_symptom : FOPS_ELEMENT
    {
        public FOPS_fault_symptom(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "functionrecoveryproc";
            // This element pairs STRING mode with "#TEXT" as its only listed child, unlike the
            // CONTAINER elements around it.
            p_XmlMode = "STRING";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            p_ParentElements = new List<string>() { "fault" };
            p_ChildsList = new List<string>() { "#TEXT" };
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
