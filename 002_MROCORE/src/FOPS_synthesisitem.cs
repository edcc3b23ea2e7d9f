/*
 * Defines synthesisitem, a container of a title and tables in its own synthesisitem layout.
 * Perform only checks InitDisplay and then hands all layout to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_synthesisitem : FOPS_ELEMENT
    {
        public FOPS_synthesisitem(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
            p_RefLayout = "synthesisitem";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "synthesisitem" };
            p_ParentElements = new List<string>() { "synthesisitem" };
            p_ChildsList = new List<string> { "title", "table" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            // Reached only when InitDisplay succeeds. Otherwise the caller's i_Top is returned
            // unchanged.
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
