/*
 * Element for an annunciations node, a container grouping warning, light, inhibition and
 * announcement children; the base element draws it once display set-up succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_annunciations : FOPS_ELEMENT
    {
        public FOPS_annunciations(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // An invalid node leaves every layout field below unassigned.
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "functionrecoveryproc", "abnormalproc", "emergencyproc" };
            p_ParentElements = new List<string> { "annunciation" };
            p_ChildsList = new List<string> { "localisation_overview", "auralwarning", "masterlight", "locallights", "systempagecall", "simultaneousdisplay", "flight_phase_inhib", "other_inhib", "cockpit_announcement", "cabin_announcement" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // A failed set-up returns i_Top unchanged, so the element takes no space.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
