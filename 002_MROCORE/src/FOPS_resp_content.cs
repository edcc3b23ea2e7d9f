/*
 * Declares resp_content, the container under fault_response for para, action and comment children,
 * and leaves drawing to the base Perform after InitDisplay succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_resp_content : FOPS_ELEMENT
    {
        public FOPS_resp_content(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "functionrecoveryproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            // fault_response lists resp_content first among its children, and this class names
            // fault_response as its only allowed parent.
            p_ParentElements = new List<string>() { "fault_response" };
            p_ChildsList = new List<string>() { "para", "action", "comment" };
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
