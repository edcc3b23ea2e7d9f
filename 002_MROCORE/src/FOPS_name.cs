/*
 * Declares a name element under approved_by with display mode NONE. It stores no text, and Perform
 * returns the given top, so it never takes vertical space.
 */
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Android.Widget;
using Mono.Data.Sqlite;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_name : FOPS_ELEMENT
    {

        public FOPS_name(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "DD";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.NONE;
            // Unlike the sibling text elements, no inner text is captured here, even for a valid
            // node.
            if (!this.p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "STRING";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "approved_by" };
            this.p_ChildsList = new List<string>() { "#TEXT" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            return i_Top;
        }
    }
}
