/*
 * Defines proctitle, a mixed-content title that appears inside a table entry in the procsynthesis
 * layout. Its content is free text interleaved with abb elements. Perform delegates to the base
 * element after InitDisplay succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_proctitle : FOPS_ELEMENT
    {
        public FOPS_proctitle(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            // Assigned before validation, like p_ProcessedBy and p_isReady, so every instance gets
            // them.
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            p_isReady = true; //Default true

            if (!p_isValid) return;
            p_RefLayout = "procsynthesis";
            // MIXED mode with "#TEXT" among the children means text nodes and abb elements may
            // alternate inside one title.
            p_XmlMode = "MIXED";
            p_ParentLayouts = new List<string>() { "procsynthesis" };
            p_ParentElements = new List<string>() { "entry" };
            p_ChildsList = new List<string> { 
                "#TEXT",
                "abb"
            };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
