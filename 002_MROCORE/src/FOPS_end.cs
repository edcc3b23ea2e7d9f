/*
 * Declares the empty end element of the function recovery procedure layout, placed under result;
 * drawing is left entirely to the base Perform once InitDisplay succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_end : FOPS_ELEMENT
    {
        public FOPS_end(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            // Unlike the malfunction assessment elements, no processing or display flags are set
            // here, so they keep their values from the base class.
            p_RefLayout = "functionrecoveryproc";
            p_XmlMode = "EMPTY";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            p_ParentElements = new List<string>() { "result" };
            p_ChildsList = new List<string>() { string.Empty };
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
