/*
 * Element for an alternative node holding para children; its text is the node's inner text, and
 * drawing is left to the base element once display set-up succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_alternative : FOPS_ELEMENT
    {
        public FOPS_alternative(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // For an invalid node, none of the fields below, text included, are assigned here.
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";

            // Layouts
            p_ParentLayouts = new List<string> { "functionrecoveryproc", "performance", "abnormalproc", "emergencyproc", "normalproc", "dispatchitem", "opsproc", "weighingreport" };
            // Elements
            p_ParentElements = new List<string> { "extobject", "extapplication" };
            // Childs
            p_ChildsList = new List<string> { "para" };
            p_Text = GetInnerText(i_Node);
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // If set-up fails, the caller's top is returned unchanged and the element takes no
            // space.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
