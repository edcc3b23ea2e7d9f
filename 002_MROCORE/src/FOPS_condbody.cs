/*
 * Lays out a conditional body by rendering each child node in turn straight down the page, in the
 * style the caller passed. Each child's Perform receives the bottom left by the previous one as
 * its top. The final bottom is returned with no extra spacing.
 */
using System.Xml;
using System.Collections.Generic;
using Android.Graphics;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
	public class FOPS_condbody : FOPS_ELEMENT
    {
        public FOPS_condbody(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_ProcessedBy = "CT";
            p_isReady = true;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "performance", "description", "limitation", "dispatchitem" };
            this.p_ParentElements = new List<string> { "desc_cond" };
            this.p_ChildsList = new List<string> { "para", "limit", "work_example", "desc_cond", "unlist", "ex_desc_cond", "table", "note" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            foreach (XmlNode l_Noden in p_SourceNode.ChildNodes)
            {
                p_Top = GetElementFromNode(l_Noden).Perform(p_Top, p_Left, p_Width, i_Style);
            }
            // Unlike the comment element, no SpaceAfter is added here; the bottom of the last
            // child is returned as is.
            return p_Top;
        }
    }
}
