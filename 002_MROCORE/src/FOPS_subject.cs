/*
 * A text-only element under tr_data that captures its inner text when constructed. Perform draws
 * nothing when InitDisplay fails and otherwise hands off to the base class.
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
    public class FOPS_subject : FOPS_ELEMENT
    {

        public FOPS_subject(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            // Only a valid node gets layout rules and captured text.
            if (!this.p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "STRING";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "tr_data" };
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
