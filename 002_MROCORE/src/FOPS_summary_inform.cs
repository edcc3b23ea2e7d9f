/*
 * Defines summary_inform, a container of equal, para and unlist children inside summary_body.
 * Perform adds one SpaceAfter gap before handing layout to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_summary_inform : FOPS_ELEMENT
    {
        public FOPS_summary_inform(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
            p_RefLayout = "summaryitem";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "summaryitem" };
            p_ParentElements = new List<string>() { "summary_body" };
            p_ChildsList = new List<string> { "equal", "para", "unlist" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            // The gap is added to the p_Top field that InitDisplay initialised. base.Perform is
            // still passed the caller's original i_Top.
            p_Top += FOPS_StylesManager.SpaceAfter;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
