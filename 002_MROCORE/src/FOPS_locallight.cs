/*
 * Groups the symbol and para children of one local light inside locallights. The constructor sets
 * where it may appear, and Perform draws through the base element after InitDisplay.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_locallight : FOPS_ELEMENT
    {
        public FOPS_locallight(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // An invalid node returns before any layout list is set.
            if (!p_isValid) { return; }
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { 
                                                    "functionrecoveryproc",
                                                    "abnormalproc"};
            p_ParentElements = new List<string>() { "locallights" };
            p_ChildsList = new List<string>() {
                                                "symbol", 
                                                "para"};
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // A failed InitDisplay returns i_Top, leaving the position unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
