/*
 * Declares the fault container for the function recovery procedure layout. It sits under faultbody
 * and may hold a title, fault_symptom, fault_chalge, inform and fault_response. Rendering is
 * delegated to the base Perform after InitDisplay succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_fault : FOPS_ELEMENT
    {
        public FOPS_fault(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "functionrecoveryproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            p_ParentElements = new List<string>() { "faultbody" };
            p_ChildsList = new List<string>() { "title", "fault_symptom", "fault_chalge", "inform", "fault_response" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                // A failed InitDisplay returns the incoming top, so nothing below it shifts.
                return i_Top;
            }
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
