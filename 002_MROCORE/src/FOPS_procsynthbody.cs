/*
 * Defines procsynthbody, the body of a procedure synthesis whose only allowed child is a table.
 * Its display mode and readiness are fixed in the constructor, and Perform hands layout to the
 * base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_procsynthbody : FOPS_ELEMENT
    {
        public FOPS_procsynthbody(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            // This setting and p_isReady are assigned before the validity check, so they apply
            // even when the node is invalid.
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            p_isReady = true;//Default true

            if (!p_isValid) return;
            p_RefLayout = "procsynthesis";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "procsynthesis" };
            p_ParentElements = new List<string>() { "procsynthesis" };
            p_ChildsList = new List<string> { "table" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // Runs only after InitDisplay succeeds. Otherwise the original i_Top is returned
            // untouched.
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
