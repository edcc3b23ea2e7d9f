/*
 * Element for a cabin announcement inside annunciations, declared in STRING mode with plain text
 * as its only child, and drawn by the base element once display set-up succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_cabin_announcement : FOPS_ELEMENT
    {
        public FOPS_cabin_announcement(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "STRING";
            p_ParentLayouts = new List<string> { "functionrecoveryproc", "abnormalproc" };
            p_ParentElements = new List<string> { "annunciations" };
            p_ChildsList = new List<string> { "#TEXT" };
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
