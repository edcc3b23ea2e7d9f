/*
 * Declares result, a container allowed under both fault_chalge and fault_response that holds
 * refint and end children; it is drawn by the base Perform.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_result : FOPS_ELEMENT
    {
        public FOPS_result(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "functionrecoveryproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            p_ParentElements = new List<string>() { "fault_chalge", "fault_response" };
            // FOPS_end is declared with result as its only parent, so this is where an end element
            // is expected.
            p_ChildsList = new List<string>() { "refint", "end" };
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
