/*
 * Turns the ref attribute into a link-table entry and display text at construction time. Perform
 * draws nothing and returns the top unchanged, so the element adds no height of its own.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Android.Widget;
using TALLEDOR.WRTL;
using System.Xml;
namespace MRO.CORE {
    public class FOPS_liminaryref : FOPS_ELEMENT {
        public FOPS_liminaryref (XmlNode i_Node, FOPS_DU i_DUContext)
            : base (i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            this.p_isReady = true;
            if (!this.p_isValid)
                return;
            this.p_RefLayout = "approbation";
            this.p_XmlMode = "EMPTY";
            this.p_ParentLayouts = new List<string> () { "approbation" };
            this.p_ParentElements = new List<string> () {"para"};
            this.p_ChildsList = new List<string> () {""};
            string l_ref = GetAttribute ("ref", "");
            // The link's ID is the link table's count at this moment. The link is built for any
            // ref but is added to the table only for the four values checked below; any other ref
            // leaves p_Text unset.
            FOPS_LINK l_Link = new FOPS_LINK (p_DUContext.LinkTable.Count, l_ref, FOPS_LinkTypes.Liminaryref);
            if (l_ref == "LEDU" || l_ref == "LETR" || l_ref == "LOM" || l_ref == "AAT") {
                l_Link.TargetOther = l_ref;
                p_DUContext.LinkTable.Add (l_Link);
                // The display text becomes "Refer to " followed by the link's HyperText, not the
                // raw attribute value.
                l_ref = l_Link.HyperText;
                this.p_Text = "Refer to " + l_ref;
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            return i_Top;
        }
    }
}
