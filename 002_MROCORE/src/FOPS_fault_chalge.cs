/*
 * Declares fault_chalge as a container under fault whose children are question and result, within
 * the function recovery procedure layout.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_fault_chalge : FOPS_ELEMENT
    {
        public FOPS_fault_chalge(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "functionrecoveryproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            p_ParentElements = new List<string>() { "fault" };
            p_ChildsList = new List<string>() { "question", "result" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // The layout is handed to the base Perform only when InitDisplay succeeds; otherwise
            // the caller's top comes back unchanged and nothing is drawn.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
