/*
 * Draws a grey " m " button linked to a maintenance reference. Perform scans the child nodes for a
 * duref, taskref or application-interval and passes the last link found to AddButtonGrey. Right
 * then holds the right edge of the recordset's last row.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_maintenance_ref : FOPS_ELEMENT
    {

        private int m_Right;
        /// <summary>
        /// This stays zero until Perform has drawn the button.
        /// </summary>
        public int Right { get { return m_Right; } }

        public FOPS_maintenance_ref(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            
            // These are set before the validity check, so they hold for an invalid node too.
            p_ProcessedBy = "CT"; 
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) { return; }

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "cdlitem", "dispatchitem" };
            p_ParentElements = new List<string> { "requirement", "as_required_by_regulation" };
            p_ChildsList = new List<string> { "application_interval", "taskref", "duref" };

        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }
            FOPS_LINK link = null;
            p_Text = "";
            foreach (XmlNode node in p_SourceNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "duref":
                        FOPS_duref duref = new FOPS_duref(node, p_DUContext);
                        // duref appends its text, while taskref and application-interval replace
                        // it. For the link, the last duref or taskref wins.
                        p_Text += duref.Text;
                        link = duref.Link;

                    break;
                    case "taskref":
                        FOPS_taskref taskref = new FOPS_taskref(node, p_DUContext);
                        p_Text = taskref.Text;
                        link = taskref.Link;

                    break;
                    case "application-interval":
                        FOPS_application_interval app_inter = new FOPS_application_interval(node, p_DUContext);
                        p_Text = app_inter.Text;
                        break;
                }
            }
            // link stays null when neither a duref nor a taskref is present.
            p_Top = FOPS_StylesManager.AddButtonGrey(p_Top, p_Left, p_Width, " m ", link,false);
            // This is read straight after the button call, so no row may be added between them.
            m_Right = Recordsets.RecordsetText.LastRow.Right;
            return p_Top;
        }
    }

}
