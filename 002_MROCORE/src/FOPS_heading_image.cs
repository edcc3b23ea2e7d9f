/*
 * Declares a container element for heading images that accepts only fileref children and is valid
 * under heading_data. Perform draws nothing if InitDisplay refuses and otherwise defers to the
 * base class.
 */
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Android.Widget;
using Mono.Data.Sqlite;
using System.Xml;
namespace MRO.CORE
{
    public class FOPS_heading_image : FOPS_ELEMENT
    {

        public FOPS_heading_image(XmlNode i_Node, FOPS_DU i_DUContext)
        : base(i_Node, i_DUContext)
        {

            this.p_ProcessedBy = "CT";
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            // An invalid node keeps only the processing tag and display mode set above; it gets no
            // layout rules.
            if (!this.p_isValid) return;

            this.p_RefLayout = "approbation";
            this.p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string>() { "approbation" };
            this.p_ParentElements = new List<string>() { "heading_data" };
            this.p_ChildsList = new List<string>() { "fileref" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
