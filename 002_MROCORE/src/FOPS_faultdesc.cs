/*
 * Declares faultdesc, a container of graphref and para children under functionrecoveryproc,
 * rendered through the base Perform.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_faultdesc : FOPS_ELEMENT
    {
        public FOPS_faultdesc(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "functionrecoveryproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            // Both the layout and the parent element are functionrecoveryproc, the same pair that
            // faultbody uses.
            p_ParentElements = new List<string>() { "functionrecoveryproc" };
            p_ChildsList = new List<string>() { "graphref", "para" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // A failed InitDisplay returns the caller's top, so later elements are not moved.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
