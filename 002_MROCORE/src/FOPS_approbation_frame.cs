/*
 * Lays out an approbation-frame node by treating every child node as a paragraph. The paragraphs
 * are stacked top to bottom in the style the caller passed.
 */
namespace MRO.CORE
{
    public class FOPS_approbation_frame : FOPS_ELEMENT
    {
        public FOPS_approbation_frame(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT"; this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ParentElements = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ChildsList = new System.Collections.Generic.List<string> { "para" };
        }


        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            // The before-gap is stored in p_Top, but the after-gap is only added to the return
            // value, so p_Top itself ends at the last paragraph's bottom.
            p_Top += FOPS_StylesManager.SpaceBefore;
            foreach (System.Xml.XmlNode l_Child in p_SourceNode.ChildNodes)
            {
                // Each child node is wrapped as FOPS_para without checking its name, and is drawn
                // at the cursor the previous paragraph returned.
                p_Top = new FOPS_para(l_Child, p_DUContext).Perform(p_Top, p_Left, p_Width, i_Style);
            }
            return p_Top + FOPS_StylesManager.SpaceAfter;
        }
    }
}
