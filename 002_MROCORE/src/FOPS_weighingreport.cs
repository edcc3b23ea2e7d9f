/*
 * Defines the weighingreport container, which holds a title and external objects in its own
 * layout. Perform delegates layout to the base element once InitDisplay accepts it.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_weighingreport : FOPS_ELEMENT
    {
        public FOPS_weighingreport(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
            p_RefLayout = "weighingreport";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "weighingreport" };
            p_ParentElements = new List<string>() { "weighingreport" };
            // Only a title and extobject children are listed as allowed inside a weighing report.
            p_ChildsList = new List<string> { "title", "extobject" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
