/*
 * Renders a container allowed under bulletin_data and tr_data. Each XML child is handed to
 * GetElementFromNode, so para and unlist children are each drawn by their own element class. The
 * results are stacked from top to bottom.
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
    public class FOPS_reason_for_issue : FOPS_ELEMENT
    {

        public FOPS_reason_for_issue(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!this.p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "bulletin_data", "tr_data" };
            this.p_ChildsList = new List<string>() { "para", "unlist" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            foreach (XmlNode l_Child in this.p_SourceNode.ChildNodes)
            {
                // Each child's returned bottom chains into the next child's top, and the last one
                // is returned as the container's bottom.
                this.p_Top = this.GetElementFromNode(l_Child).Perform(this.p_Top, this.p_Left, this.p_Width);
            }
            return this.p_Top;
        }
    }
}
