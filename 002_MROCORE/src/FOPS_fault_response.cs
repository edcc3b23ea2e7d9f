/*
 * Declares fault_response as a container under fault that holds resp_content and result, rendered
 * by the base Perform in the function recovery procedure layout.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_fault_response : FOPS_ELEMENT
    {
        public FOPS_fault_response(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "functionrecoveryproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            p_ParentElements = new List<string>() { "fault" };
            // Both resp_content and result list fault_response as an allowed parent in their own
            // classes, matching this child list.
            p_ChildsList = new List<string>() { "resp_content", "result" };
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
