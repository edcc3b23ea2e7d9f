/*
 * Builds one display string for an approved-by node in the constructor, combining the approver's
 * name, job title and optional approval comment. Perform only hands that text to the base.
 * FOPS_approbation_area reads the text right after construction to form its approved-by line.
 */
using System.Xml;
using System.Collections.Generic;
namespace MRO.CORE
{
    public class FOPS_approved_by : FOPS_ELEMENT
    {

        public FOPS_approved_by(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT"; this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            if (!p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new System.Collections.Generic.List<string> { "approbation" };
            this.p_ParentElements = new System.Collections.Generic.List<string> { "approbation_area" };
            this.p_ChildsList = new System.Collections.Generic.List<string> { "job_title", "name", "approval_comment" };
            string l_JTitle = "";
            p_Text = "";
            bool l_HasPrevious;
            System.Xml.XmlNode l_Node;
            // The name is taken as raw inner text, while the job title and the comment go through
            // their own element classes.
            l_Node = p_SourceNode.SelectSingleNode("name");
            if (l_Node != null)
            {
                p_Text += l_Node.InnerText;
                l_HasPrevious = true;
            }
            else
                l_HasPrevious = false;

            l_Node = p_SourceNode.SelectSingleNode("job-title");
            if (l_Node != null)
            {
                l_JTitle= new FOPS_job_title(l_Node, p_DUContext).Text;
                // The dash separator appears only when a name came first: name A and title B give
                // "A - B", and title B alone gives "B".
                if (l_HasPrevious)
                    p_Text += " - " + l_JTitle;
                else
                    p_Text += l_JTitle;
            }

            // The separator is appended unconditionally, so it is present even when there is no
            // name or title and no comment follows.
            p_Text += @"\n\n";
            l_Node = p_SourceNode.SelectSingleNode("approval-comment");
            if (l_Node != null)
                p_Text += "Approval comment: " + new FOPS_approval_comment(l_Node, p_DUContext).Text;

        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
