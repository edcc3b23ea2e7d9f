/*
 * Renders a bul-cancelled-by container by resolving each child node to its element class and
 * stacking the results vertically. No extra spacing is added before or after.
 */
namespace MRO.CORE
{
    public class FOPS_bul_cancelled_by : FOPS_ELEMENT
    {
        public FOPS_bul_cancelled_by(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT"; this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ParentElements = new System.Collections.Generic.List<string> { "bulletin_data" };
            this.p_ChildsList = new System.Collections.Generic.List<string> { "para" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            foreach (System.Xml.XmlNode l_Child in p_SourceNode.ChildNodes)
            {
                // GetElementFromNode picks the element type for each child. i_Style is not passed
                // on, so each child's Perform uses the default value of its style parameter.
                p_Top = GetElementFromNode(l_Child).Perform(p_Top, p_Left, p_Width);
            }
            return p_Top;
        }
    }
}
