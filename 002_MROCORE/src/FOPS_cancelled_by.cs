/*
 * Wraps a cancelled-by node as a text-only element whose constructor stores the node's inner text.
 * Perform returns i_Top when InitDisplay refuses and otherwise passes drawing to the base.
 */
namespace MRO.CORE
{
    public class FOPS_cancelled_by : FOPS_ELEMENT
    {
        public FOPS_cancelled_by(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT"; this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            if (!p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "STRING";
            this.p_ParentLayouts = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ParentElements = new System.Collections.Generic.List<string> { "tr_data" };
            this.p_ChildsList = new System.Collections.Generic.List<string> { "#TEXT" };

            // Only a valid node gets its text; for an invalid one the constructor stops before
            // this line.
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
