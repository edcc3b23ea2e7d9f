/*
 * Declares a mixed-content element of the procsynthesis layout that sits in a table entry and may
 * hold abb elements and text. It renders in perform-only mode, sets no text of its own and leaves
 * drawing to the base class.
 */
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class FOPS_clsynchro : FOPS_ELEMENT
    {
        public FOPS_clsynchro(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            p_isReady = true;
            if (p_isValid == false)
                return;
            p_RefLayout = "procsynthesis";
            p_XmlMode = "MIXED";
            this.p_ParentLayouts = new List<string> { "procsynthesis" };
            this.p_ParentElements = new List<string> { "entry" };
            this.p_ChildsList =  new List<string> { "abb", "#TEXT"};
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // When InitDisplay declines the element, the caller's top comes back unchanged, so
            // nothing below it moves down.
            if (this.InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
