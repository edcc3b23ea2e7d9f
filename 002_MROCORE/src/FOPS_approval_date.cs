namespace MRO.CORE
{
    /// <summary>
    /// Text-only leaf for the approval date; the approval area prefixes it with its own label.
    /// </summary>
    public class FOPS_approval_date : FOPS_ELEMENT
    {
        public FOPS_approval_date(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT"; this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            if (!p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "STRING";
            this.p_ParentLayouts = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ParentElements = new System.Collections.Generic.List<string> { "approbation_area" };
            this.p_ChildsList = new System.Collections.Generic.List<string> { "#TEXT" };

            p_Text = GetInnerText(i_Node);
        }
    }
}
