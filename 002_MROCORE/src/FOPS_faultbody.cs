/*
 * Declares faultbody as the container that sits under functionrecoveryproc and holds fault
 * elements; drawing goes to the base Perform once InitDisplay succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_faultbody : FOPS_ELEMENT
    {
        public FOPS_faultbody(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "functionrecoveryproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            p_ParentElements = new List<string>() { "functionrecoveryproc" };
            // FOPS_fault in turn names faultbody as its only allowed parent.
            p_ChildsList = new List<string>() { "fault" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // On a failed InitDisplay, the incoming top is returned and nothing is drawn.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
