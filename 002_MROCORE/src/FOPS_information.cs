/*
 * Renders an information container by walking its XML children in document order. The shared
 * GetElementFromNode factory builds the matching element for each child, so each is drawn below
 * the previous one.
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
    public class FOPS_information : FOPS_ELEMENT
    {

        public FOPS_information(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!this.p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "tr_data" };
            this.p_ChildsList = new List<string>() { "para" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            foreach (XmlNode l_Child in this.p_SourceNode.ChildNodes)
            {
                // Each child's returned bottom becomes the next child's top, and the position
                // after the last child is returned.
                this.p_Top = this.GetElementFromNode(l_Child).Perform(this.p_Top, this.p_Left, this.p_Width);
            }
            return this.p_Top;
        }
    }
}
