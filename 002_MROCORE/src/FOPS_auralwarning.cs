/*
 * Element for an aural warning inside annunciations, a container of extobject and para children
 * drawn by the base element once display set-up succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_auralwarning : FOPS_ELEMENT
    {
        public FOPS_auralwarning(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // Invalid nodes skip all layout settings.
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "functionrecoveryproc", "abnormalproc", "emergencyproc" };
            p_ParentElements = new List<string> { "annunciations" };
            p_ChildsList = new List<string> { "extobject", "para" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // When set-up fails, the caller's top is returned and no space is used.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
