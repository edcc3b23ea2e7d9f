/*
 * Wraps an approval-comment node as a text-only element holding its inner text. FOPS_approved_by
 * builds one to append the comment after the approver's name and title.
 */
namespace MRO.CORE
{
    public class FOPS_approval_comment : FOPS_ELEMENT
    {
        public FOPS_approval_comment(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT"; this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            if (!p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "STRING";
            this.p_ParentLayouts = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ParentElements = new System.Collections.Generic.List<string> { "approved_by" };
            this.p_ChildsList = new System.Collections.Generic.List<string> { "#TEXT" };

            // Set only when the node is valid; drawing is otherwise left to the base Perform.
            p_Text = GetInnerText(i_Node);
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
