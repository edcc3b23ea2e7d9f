/*
 * Wraps the symbol of a master light inside annunciations. The constructor records the allowed
 * parents and the child, and Perform draws through the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_masterlight : FOPS_ELEMENT
    {
        public FOPS_masterlight(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // Invalid nodes return before any layout list is set.
            if (!p_isValid) { return; }
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { 
                                                    "functionrecoveryproc",
                                                    "abnormalproc", 
                                                    "emergencyproc"};
            p_ParentElements = new List<string>() { "annunciations" };
            p_ChildsList = new List<string>() {
                                                "symbol" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // A failed InitDisplay returns i_Top, leaving the position unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
