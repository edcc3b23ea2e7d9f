/*
 * Declares limitbody, the content container used under both limitation and limititem. Its children
 * include para, unlist, note, limit and table elements, and it is drawn by the base Perform.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_limitbody : FOPS_ELEMENT
    {
        public FOPS_limitbody(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            // The "CR" processor value matches the other limitation classes, unlike the "CT" value
            // set by the malfunction assessment elements.
            p_ProcessedBy = "CR";
            p_RefLayout = "limitation";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "limitation" };
            p_ParentElements = new List<string>() { "limititem", "limitation" };
            p_ChildsList = new List<string>() { "equal", "para", "unlist", "note", "ex_desc_cond", "limit", "table" };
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
