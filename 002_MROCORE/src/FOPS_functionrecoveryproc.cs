/*
 * Declares the top container of the function recovery procedure layout, which holds a title,
 * faultdesc, faultbody and annunciation, and hands drawing to the base Perform.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_functionrecoveryproc : FOPS_ELEMENT
    {
        public FOPS_functionrecoveryproc(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "functionrecoveryproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc" };
            // It lists itself as its own parent element, and faultbody and faultdesc also name
            // functionrecoveryproc as their parent.
            p_ParentElements = new List<string>() { "functionrecoveryproc" };
            p_ChildsList = new List<string>() { "title", "faultdesc", "faultbody", "annunciation" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
