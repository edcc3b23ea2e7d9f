/*
 * Renders supplier paragraphs by wrapping each XML child in FOPS_para and performing it with the
 * Centered style. Each paragraph is stacked below the last, and the final bottom is returned.
 * heading_data calls it after the approbation frame and area.
 */
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Android.Widget;
using Mono.Data.Sqlite;
using System.Xml;
using TALLEDOR.WRTL;
namespace MRO.CORE
{
    public class FOPS_supplier : FOPS_ELEMENT
    {

        public FOPS_supplier(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!this.p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "heading_data" };
            this.p_ChildsList = new List<string>() { "para" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // The caller's style is replaced, so supplier text is always centered whatever style
            // was passed in.
            i_Style = FOPS_StyleEnum.Centered;
            foreach (XmlNode l_Child in this.p_SourceNode.ChildNodes)
            {
                this.p_Top = (new FOPS_para(l_Child, this.p_DUContext)).Perform(this.p_Top, this.p_Left, this.p_Width, i_Style);
            }
            return this.p_Top;
        }
    }
}
