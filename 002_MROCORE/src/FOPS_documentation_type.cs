/*
 * Wraps a documentation-type XML node as a text-only element and captures its inner text when it
 * is constructed. FOPS_env_data reads that Text for the lower-left cell of its header table rather
 * than calling Perform.
 */
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Android.Widget;
using Mono.Data.Sqlite;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_documentation_type : FOPS_ELEMENT
    {

        public FOPS_documentation_type(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            // The settings above apply even when base validation fails. The layout rules and the
            // captured text below are set only for valid nodes.
            if (!this.p_isValid) return;
            this.p_RefLayout = "approbation";
            this.p_XmlMode = "STRING";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "env_data" };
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
