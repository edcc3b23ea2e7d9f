/*
 * Declares a performance-layout value cell for a table entry, shown as text and perform. The
 * node's text stays plain unless its split attribute reads exactly "true", in which case FontStyle
 * 3 is applied. Empty text becomes a single space.
 */
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Element :  FOPS_splitdef_value
    /// </summary>
    public class FOPS_splitdef_value : FOPS_ELEMENT
    {
        public FOPS_splitdef_value(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_AND_PERFORM;
            p_isReady = true;
            if (p_isValid == false)
                return;
            p_RefLayout = "performance";
            p_XmlMode = "STRING";
            this.p_ParentLayouts = new List<string> { "performance" };
            this.p_ParentElements = new List<string> { "entry" };
            this.p_ChildsList =  new List<string> { "#TEXT" };
            if (p_SourceNode.InnerText != "")
            {
                p_Text = p_SourceNode.InnerText;
                string w_Split = "false";
                // A missing split attribute gives null here, leaving the default "false" in place.
                XmlAttribute tmp = p_SourceNode.Attributes["split"];
                if (tmp != null)
                {
                    w_Split = tmp.Value;
                }
                // For example, split="yes" or split="TRUE" fails this ordinal test, and the text
                // stays unstyled.
                if(w_Split == "true")
                {
                    FOPS_Style w_Style = new FOPS_Style();
                    w_Style.FontStyle = 3;
                    p_Text = FOPS_StylesManager.SetStyleForText(w_Style, p_Text);
                }
            }
            if (p_Text == "")
                p_Text = " ";
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // A declined InitDisplay returns i_Top unchanged, so the caller does not advance.
            if (this.InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
