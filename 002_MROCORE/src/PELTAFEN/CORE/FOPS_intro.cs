/*
 * Builds the text of an introduction line and draws it as one row. The constructor concatenates,
 * in document order, the raw text of text and whitespace nodes and the Text of every other child
 * element, so nested abbreviations or emphasis become plain inline text. The extra Perform
 * overload stores a parent style and an ecam flag, then draws in bold. The override upper-cases
 * the text when that flag is set and adds the row.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MRO.CORE;

namespace PELTAFEN.CORE
{
    public class FOPS_intro: FOPS_ELEMENT
    {

        /// <summary>
        /// Both fields are only set through the overload that takes a FOPS_Style; calling the
        /// override directly uses the false flag and the default style set here.
        /// </summary>
        bool m_Ecam = false;
        FOPS_Style m_ParentStyle = new FOPS_Style(FOPS_StylesManager.Styles[FOPS_StyleEnum.Default]);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_intro(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
   		    p_ProcessedBy = "CT";
            p_isReady = true;

            //--------------------------------------
            //  Set linking parameters
            //--------------------------------------
            p_RefLayout ="TRANSVERSE";
            p_XmlMode ="MIXED";

            this.p_ParentLayouts=new List<string>() 
            { 
			    "normalproc",
                "cdlitem",   
                "abnormalproc",   
                "emergencyproc",   
                "performance",   
                "summaryitem",   
                "description",   
                "limitation",   
                "opsproc",   
                "malfunctionassessment",   
                "dispatchitem",   
            };

            this.p_ParentElements=new List<string>() 
            { 
			    "condition",
                "introblock",   
                "condlimit",   
                "condsys",   
                "info_cond",   
                "condmemo",   
                "desc_cond",   
                "summary_status_info",   
                "summary_condition",   
                "if",   
                "performance",   
                "cond_routing",   
            };

            this.p_ChildsList =new List<string>() 
            { 
			    "#TEXT",
                "abb",   
                "ecam_data",   
                "measure",   
                "emph",   
                "tech_label",   
                "if_installed",   
            };

            //--------------------------------------
            //  Get the XML Source
            //--------------------------------------
            p_Text = "";

            foreach (XmlNode ln_Node in p_SourceNode.ChildNodes)
            {
                switch (ln_Node.Name)
                {
                  case "#whitespace":                
                  case "#text":
                    // Text and whitespace nodes go through GetInnerText, whereas elements
                    // contribute their own Text.
                    p_Text += GetInnerText(ln_Node);
                  break;
                  // The emph branch and the default branch append the same thing, the child
                  // element's Text.
                  case "emph":                    
                    FOPS_ELEMENT l_result_element = GetElementFromNode(ln_Node);
                    p_Text += l_result_element.Text;
                  break;
                default:                               
                  p_Text += GetElementFromNode(ln_Node).Text;
                break;
                } // switch

            }

        } // public FOPS_intro(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)

        //-------------------------------------------------------------
        public int Perform(int i_Top, int i_Left, int i_Width, FOPS_Style i_Style, bool i_ecam) 
        {
            // The flag must be stored before the call below because the override reads it; the
            // style passed on is always bold, whatever style this overload received.
            m_ParentStyle = i_Style;
            m_Ecam = i_ecam;
            return Perform(i_Top, i_Left, i_Width, FOPS_StyleEnum.Bold);
        }

        //-------------------------------------------------------------
         /// <summary>
        /// Modified Main Element display
        /// </summary>   
        /// <param name="i_Top">Vertical Placement</param>
        /// <param name="i_Left">Horizontal Placement</param>
        /// <param name="i_Width">Max character number</param>
        /// <param name="i_Style">Style of the displayed item</param>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // Upper-casing turns each backslash-e sequence into backslash-E, so the replace brings
            // them back to lower case; a backslash-E already in the input also ends up lower case.
            // The change is written into p_Text, so it persists after this call.
            if (m_Ecam) p_Text = p_Text.ToUpperInvariant().Replace("\\E", "\\e");

            // The whole concatenated text goes into a single row, and that row's bottom becomes
            // the new top.
            p_Top = Recordsets.RecordsetText.FOPS_AddRow(i_Style, p_Text, p_Top, p_Left, p_Width).Bottom;  
            return p_Top;

        }

   }
}
