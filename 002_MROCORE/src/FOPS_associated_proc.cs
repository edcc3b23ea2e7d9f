/*
 * Element for one associated procedure entry, a container of an xtitle, comment and duref, drawn
 * by the base element after display set-up succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_associated_proc : FOPS_ELEMENT
    {
        public FOPS_associated_proc(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // Invalid nodes get none of these settings.
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "abnormalproc", "emergencyproc" };
            p_ParentElements = new List<string> { "associated_procs" };
            p_ChildsList = new List<string> { "xtitle", "comment", "duref" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // On a failed set-up, the given top comes back unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
