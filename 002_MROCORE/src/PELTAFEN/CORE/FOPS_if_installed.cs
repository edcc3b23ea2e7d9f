using System.Collections.Generic;
using System.Xml;
using MRO.CORE;

namespace PELTAFEN.CORE
{
    /// <summary>
    /// Inline "if installed" marker. Its text is gathered once in the constructor and shown through
    /// the base Perform; the marker is appended after the children's text.
    /// </summary>
    public class FOPS_if_installed: FOPS_ELEMENT
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_if_installed(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
   		    p_ProcessedBy = "CR";
            if (!p_isValid) return;

            p_RefLayout ="TRANSVERSE";
            p_XmlMode ="MIXED";

            this.p_ParentLayouts=new List<string>() 
            { 
			    "summaryitem",
                "procsynthesis",
                "description",   
                "dispatchitem",   
                "opsproc",   
                "malfunctionassessment",   
            };

            this.p_ParentElements=new List<string>() 
            { 
			    "para",
                "abb",   
                "challenge",   
                "title",   
                "tech_label",   
                "intro",   
                "row_header",   
            };
            this.p_ChildsList =new List<string>() 
            { 
			    "abb",
                "#TEXT",   
                "emph",   
                "tech_label",   
            };

            //--------------------------------------
            //  Get the XML Source
            //--------------------------------------


            foreach (XmlNode l_xml_test in p_SourceNode.ChildNodes)
            {
                // Text and whitespace nodes are copied as they are. Every other child is built as
                // an element and only its Text is kept, so its own layout is lost.
                switch (l_xml_test.Name)
                {
                   case "#whitespace":
                   case "#text":                                
                    p_Text += l_xml_test.InnerText;
                  break;
                default:               
                  FOPS_ELEMENT l_Element = GetElementFromNode(l_xml_test);
                  p_Text += l_Element.Text;    
                break;
                } // switch
            }

			// Case 000323933 : adding "IF INSTALLED" if if_installed is in a title node
			// else adding the same unicode character as in previous version
            if (p_SourceNode.ParentNode.Name == "title") {
				// Inside a title the marker is spelled out as words. Everywhere else the single
				// Unicode character 8738 is appended after a space.
				p_Text += " IF INSTALLED";
			} 
			else
                p_Text += " " + ((char)8738).ToString();
       }

         /// <summary>
        /// Modified Main Element display
        /// </summary>   
        /// <param name="i_Top">Vertical Placement</param>
        /// <param name="i_Left">Horizontal Placement</param>
        /// <param name="i_Width">Max character number</param>
        /// <param name="i_Style">Style of the displayed item</param>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // InitDisplay refusing the element leaves the vertical position unchanged, so the
            // caller's layout does not move.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;            
            return base.Perform(i_Top, i_Left, i_Width, i_Style);           
        }
   }
}
