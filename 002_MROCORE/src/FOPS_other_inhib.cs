/*
 * Renders an other-inhibition container within annunciations of abnormal or function-recovery
 * procedures, allowing paragraph and unordered list children. Perform returns the original top
 * when InitDisplay refuses, and otherwise hands layout to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_other_inhib : FOPS_ELEMENT
    {
        public FOPS_other_inhib(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
          
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";

            p_ParentLayouts = new List<string> { "functionrecoveryproc", "abnormalproc" };
            p_ParentElements = new List<string> { "annunciations" };
            p_ChildsList = new List<string> { "para", "unlist" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }



    }
}
