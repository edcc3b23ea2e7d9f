/*
 * Declares the container that holds the body of a performance section or of a perfitem. It lists
 * the block elements it may contain, such as tables, lists, notes, paragraphs, limits and
 * cautions. It renders in perform-only mode, and after InitDisplay its Perform leaves everything
 * to the base class.
 */
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class FOPS_perfbody : FOPS_ELEMENT 
    {
        public FOPS_perfbody(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (p_isValid == false)
                return;
            p_RefLayout = "performance";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "performance" };
            this.p_ParentElements = new List<string> { "performance", "perfitem"};
            this.p_ChildsList =  new List<string> { "table", "unlist", "note", "launcher", "para", "ex_desc_cond", "graphref", "desc_cond", "limit", "numlist", "caution" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (this.InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
