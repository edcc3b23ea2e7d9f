/*
 * Wraps an approbation-authority node as a text-only element whose text is the node's inner text,
 * read once in the constructor. FOPS_approbation_area builds it just to read that text.
 */
namespace MRO.CORE
{
    public class FOPS_approbation_authority : FOPS_ELEMENT
    {
        public FOPS_approbation_authority(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT"; this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            if (!p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "STRING";
            this.p_ParentLayouts = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ParentElements = new System.Collections.Generic.List<string> { "approbation_area" };
            this.p_ChildsList = new System.Collections.Generic.List<string> { "#TEXT" };

            // Filled only for a valid node, since the constructor returns earlier otherwise.
            p_Text = GetInnerText(i_Node);
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // A rejected position returns i_Top unchanged; otherwise drawing is left to the base
            // Perform.
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
