/*
 * Lays out a heading block in a fixed top-to-bottom order and returns the final p_Top. The order
 * is: a logo image, then centered bold lines for the set value, norm and manual title, then the
 * regulatory directive table. After that come an optional approbation frame and area supplied by
 * the caller, the supplier paragraphs, and a reference line. The logo bytes come from the ILLUS
 * table of the current document's SQLite connection. They are cached as a file in the working
 * directory, named with the TransacID, so a later call finding that file skips the query. Each
 * step adds rows to the shared Recordsets and moves p_Top to their bottom.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Android.Widget;
using System.IO;
using Mono.Data.Sqlite;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_heading_data : FOPS_ELEMENT
    {

        public FOPS_heading_data(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!this.p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "approbation" };
            this.p_ChildsList = new List<string>() { "heading_image", "manual_title", "norm", "ac_set_value", "regulatory_directive", "supplier", "ref_ai" };
        }

        /// <summary>
        /// The frame and area are optional, and a null one is skipped; the standard override passes
        /// null for both.
        /// </summary>
        public int Perform(int i_Top, int i_Left, int i_Width, FOPS_approbation_area i_ApprobationArea, FOPS_approbation_frame i_ApprobationFrame)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // Logo
            string l_illus_name = "logo";
            string imageFile = Path.Combine(MRO_CONTEXT.WorkingDir, TALLEDOR.WRTL.TalledorServiceBuilder.TransacID.ToString() + "_" + l_illus_name + ".apx");
            // The cache file is written only when absent. If no ILLUS row is named logo, imageFile
            // is cleared and no picture is placed.
            if (!File.Exists(imageFile))
            {
                SqliteCommand cmd1 = new SqliteCommand(MRO_CONTEXT.CurrentDocument.DBConnection);
                // The name is bound as a parameter rather than spliced into the SQL text.
                cmd1.CommandText = "SELECT DATA FROM ILLUS WHERE NAME=@name";
                cmd1.Parameters.AddWithValue("@name", l_illus_name);
                SqliteDataReader reader1 = cmd1.ExecuteReader();
                if (reader1.Read())
                {
                    File.WriteAllBytes(imageFile, (byte[])(reader1["DATA"]));
                }
                else
                    imageFile = "";
                reader1.Close();
            }
            if (imageFile != "")
            {
                // The logo takes 30% of the working area width and starts at 35%, which leaves
                // equal margins. For example, a 1000-wide area gives a 300-wide image at left 350.
                int width = ((this.p_DUContext.WorkingArea.Width * 30) / 100);
                int height = 0;
                int left = ((this.p_DUContext.WorkingArea.Width * 35) / 100);

                ROW_InlinePicture l_Picture = Recordsets.RecordsetInlinePictures.AddPicture(this.p_Top, left, width, height, imageFile, 1);

                this.p_Top = l_Picture.Bottom;
            }


            XmlNode l_Node;
            // Each child is found by name with SelectSingleNode, so only the first match is used.
            // The layout order is set by this method, not by the order of the children in the XML.
            l_Node = this.p_SourceNode.SelectSingleNode("ac-set-value");
            if (l_Node != null)
            {
                string l_Text = "";
                FOPS_ac_set_value l_Acsetval = new FOPS_ac_set_value(l_Node, this.p_DUContext);
                // The set value is shown as its Type and Text joined by " : "; for example, Type A
                // and Text 1 give "A : 1".
                l_Text = l_Acsetval.Type + " : " + l_Acsetval.Text;
                var l_Row = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold_Centered, l_Text, this.p_Top, this.p_Left, this.p_Width, 0);
                this.p_Top = l_Row.Bottom;
            }

            this.p_Top = this.p_Top + FOPS_StylesManager.SpaceBefore;
            l_Node = this.p_SourceNode.SelectSingleNode("norm");
            if (l_Node != null)
            {
                string l_Text = (new FOPS_norm(l_Node, this.p_DUContext)).Text;
                var l_Row = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold_Centered, l_Text, this.p_Top, this.p_Left, this.p_Width, 0);
                this.p_Top = l_Row.Bottom;
            }

            l_Node = this.p_SourceNode.SelectSingleNode("manual-title");
            if (l_Node != null)
            {
                string l_Text = (new FOPS_manual_title(l_Node, this.p_DUContext)).Text;
                var l_Row = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold_Centered, l_Text, this.p_Top, this.p_Left, this.p_Width, 0);
                this.p_Top = l_Row.Bottom;
            }
            this.p_Top = this.p_Top + FOPS_StylesManager.SpaceAfter;

            l_Node = this.p_SourceNode.SelectSingleNode("regulatory-directive");
            if (l_Node != null)
                this.p_Top = (new FOPS_regulatory_directive(l_Node, this.p_DUContext)).Perform(this.p_Top, this.p_Left, this.p_Width);

            // Five SpaceBefore units separate the title block from the approbation frame.
            this.p_Top = this.p_Top + (FOPS_StylesManager.SpaceBefore * 5);

            if (i_ApprobationFrame != null)
                this.p_Top = i_ApprobationFrame.Perform(this.p_Top, this.p_Left + this.p_DUContext.Indent, this.p_Width - (this.p_DUContext.Indent * 2));

            if (i_ApprobationArea != null)
                this.p_Top = i_ApprobationArea.Perform(this.p_Top, this.p_Left, this.p_Width, true);

            this.p_Top = this.p_Top + FOPS_StylesManager.SpaceAfter;

            l_Node = this.p_SourceNode.SelectSingleNode("supplier");
            if (l_Node != null)
                this.p_Top = (new FOPS_supplier(l_Node, this.p_DUContext)).Perform(this.p_Top, this.p_Left, this.p_Width);

            l_Node = this.p_SourceNode.SelectSingleNode("ref-ai");
            if (l_Node != null)
            {
                string l_Text = (new FOPS_ref_ai(l_Node, this.p_DUContext)).Text;
                // The reference line is prefixed with "Reference : " and shifted right by the
                // context indent.
                var l_Row = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, "Reference : " + l_Text, this.p_Top, this.p_Left + this.p_DUContext.Indent, this.p_Width, 0);
                this.p_Top = l_Row.Bottom;
            }
            return this.p_Top;
        }

        /// <summary>
        /// The standard entry point draws the heading with no approbation frame or area.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            return this.Perform(i_Top, i_Left, i_Width, null, null);
        }

    }
}
