/*
 * A text-only element under heading_data that holds the manual title. heading_data constructs it
 * to read its Text and prints that as a centered bold line.
 */
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Android.Widget;
using Mono.Data.Sqlite;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_manual_title : FOPS_ELEMENT
    {

        public FOPS_manual_title(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            // An invalid node stops here without layout rules or captured text.
            if (!this.p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "STRING";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "heading_data" };
            this.p_ChildsList = new List<string>() { "#TEXT" };
            this.p_Text = this.GetInnerText(i_Node);
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
