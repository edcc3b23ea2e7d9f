/*
 * Defines the procsynthesis root element, which holds an xtitle and a procsynthbody. It is marked
 * PERFORM_ONLY and ready before validation, and Perform delegates layout to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_procsynthesis : FOPS_ELEMENT
    {
        public FOPS_procsynthesis(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            // Set ahead of the p_isValid check, so an invalid procsynthesis still carries this
            // mode and readiness.
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            p_isReady = true;//Default true

            if (!p_isValid) return;
            p_RefLayout = "procsynthesis";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "procsynthesis" };
            p_ParentElements = new List<string>() { "procsynthesis" };
            // Lists the two child kinds accepted here, the title part and the body part.
            p_ChildsList = new List<string> { "xtitle", "procsynthbody" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
