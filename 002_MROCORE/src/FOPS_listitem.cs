/*
 * Lays out a list item by drawing every child node in document order. Each child starts where the
 * previous one ended, and all share the same left edge and width.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_listitem : FOPS_ELEMENT
    {
        public FOPS_listitem(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // An invalid node returns before the layout lists are set.
            if (!p_isValid) { return; }



            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() 
                                   { 
                                        "normalproc",
                                        "description",
                                        "opsproc",
                                        "performance" };

            p_ParentElements = new List<string>() 
                                   { 
                                        "gdesc" };

            p_ChildsList = new List<string>() 
                                   { 
                                        "grdescitem" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }
            foreach (XmlNode node in p_SourceNode.ChildNodes)
            {
                // Every child node goes through GetElementFromNode. i_Style is not passed on, so
                // the children draw with the default style.
                FOPS_ELEMENT element = GetElementFromNode(node);
                p_Top = element.Perform(p_Top, p_Left, p_Width);
            }
            return p_Top;
        }
    }
}
