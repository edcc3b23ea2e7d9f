/*
 * Draws a launcher for an external application or object. When a launchintro child exists, Perform
 * lays out one line: the intro text on the left, the link text after it, and a thin dot leader
 * between them in the text colour. Otherwise, each extapplication or extobject child draws itself,
 * stacked vertically at full width. The constructor builds a Link and ExtAppName from the first
 * matching child, but only when the parent node is named airlineproc-ref.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MRO.CORE;

namespace PELTAFEN.CORE
{
    public class FOPS_launcher : FOPS_ELEMENT
    {
        /// <summary>
        /// Stays null unless the constructor's parent-name branch found an extapplication or
        /// extobject child.
        /// </summary>
        private FOPS_LINK m_Link;
        public FOPS_LINK Link { get { return m_Link; } }

        private string m_ExtAppName = "";
        public string ExtAppName { get { return m_ExtAppName; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_launcher(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;

            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (!p_isValid) return;            
            
            p_RefLayout ="TRANSVERSE";
            p_XmlMode ="CONTAINER";
            this.p_ParentLayouts=new List<string>() 
            { 
			    "performance",
                "normalproc",   
                "dispatchitem",   
                "opsproc",   
            };

            this.p_ParentElements=new List<string>() 
            { 
			    "perfbody",
                "inform",   
                "airlineproc_ref",   
                "command",   
            };

            this.p_ChildsList =new List<string>() 
            { 
			    "extapplication",
                "launchintro",   
                "extobject",   
            };

            //Linked to Aircraft Agent Extapplication or extobject
            if (p_SourceNode.ParentNode.Name == "airlineproc-ref")
            {
                // An extapplication child takes precedence; an extobject is used only when no
                // extapplication exists, and the name is then the fixed text EXTOBJECT.
                if (p_SourceNode.SelectSingleNode("extapplication") != null)
                {
                    FOPS_extapplication l_extAppHandler = new FOPS_extapplication(p_SourceNode.SelectSingleNode("extapplication"), p_DUContext);
                    m_ExtAppName = l_extAppHandler.ExtAppName;
                    m_Link = l_extAppHandler.Link;
                }
                else if (p_SourceNode.SelectSingleNode("extobject") != null)
                {
                    FOPS_extobject l_extObjHandler = new FOPS_extobject(p_SourceNode.SelectSingleNode("extobject"), p_DUContext);
                    m_ExtAppName = "EXTOBJECT";
                    m_Link = l_extObjHandler.Link;
                }
            } // if (p_SourceNode.ParentNode.Name == "airlineproc-ref")
        } 

        //--------------------------------------------------------------
        //--------------------------------------------------------------
        // OVERRIDES
        //--------------------------------------------------------------
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            FOPS_Style style = new FOPS_Style(FOPS_StylesManager.Styles[i_Style]);
            style.TextAlign = 2;

            FOPS_Style linkStyle = new FOPS_Style(FOPS_StylesManager.Styles[i_Style]);
            linkStyle.TextAlign = 1;

            // The leader row's background takes the text style's foreground colour, so the leader
            // matches the text.
            FOPS_Style dotStyle = new FOPS_Style(FOPS_StylesManager.Styles[FOPS_StyleEnum.Row_dot]);
            dotStyle.BackColor = FOPS_StylesManager.Styles[i_Style].Forecolor;

            XmlNode l_xmlIntro = p_SourceNode.SelectSingleNode("launchintro");

            if (l_xmlIntro != null)
            {
                FOPS_launchintro l_launchintro = (FOPS_launchintro)GetElementFromNode(l_xmlIntro);

                // The intro may take at most half the width; its actual width fixes where the link
                // and the leader start.
                ROW_Text l_row_text1 = Recordsets.RecordsetText.FOPS_CreateRow(style, l_launchintro.Text, p_Top, p_Left, p_Width / 2);
                ROW_Text l_row_link = new ROW_Text();

                // If several extapplication or extobject children exist, only the last one's row
                // is kept; with none, l_row_link stays a blank row.
                foreach (XmlNode l_node in p_SourceNode.ChildNodes)
                {
                    //** extapplication launcher
                    string l_tempString = l_node.Name.ToLower();
                    // Names are lower-cased first, so the match ignores case.
                    switch (l_tempString)
                    {
                        case "extapplication":
                            FOPS_extapplication l_extapp = new FOPS_extapplication(l_node, p_DUContext);
                            l_row_link = Recordsets.RecordsetText.FOPS_CreateRow(linkStyle, l_extapp.Text, p_Top, p_Left + l_row_text1.Width, p_Width / 2);
                            break;
                        case "extobject":
                            FOPS_extobject l_extobj = new FOPS_extobject(l_node, p_DUContext);
                            l_row_link = Recordsets.RecordsetText.FOPS_CreateRow(linkStyle, l_extobj.Text, p_Top, p_Left + l_row_text1.Width, p_Width / 2);
                            break;
                    }
                }

                int l_linestart = p_Left + l_row_text1.Width;
                // Example: left 0, width 300, intro 100 and link 80 give a leader from 100 that is
                // 120 wide. The leader runs from the absolute start to the right edge less the link.
                int l_linewidth = p_Left + p_Width - l_linestart - l_row_link.Width;
                // The leader is adjusted after creation: its width is forced to the computed
                // value, its height is set to 3, and its top is aligned with the intro's bottom.
                // Example: an intro ending at 120 gives a leader from 117 to 120.
                ROW_Text l_row_dot = Recordsets.RecordsetText.FOPS_CreateRow(dotStyle, "", p_Top, l_linestart, l_linewidth, 1);
                l_row_dot.Width = l_linewidth;
                l_row_dot.Height = 3;
                l_row_dot.Top = l_row_text1.Bottom - l_row_dot.Height;
                Recordsets.RecordsetText.FOPS_AddRow(l_row_text1);
                Recordsets.RecordsetText.FOPS_AddRow(l_row_dot);

                // The link row is widened to run from the intro's end to the right edge, covering
                // the same span as the leader.
                l_row_link.Width = p_Left + p_Width - l_linestart;
                Recordsets.RecordsetText.FOPS_AddRow(l_row_link);

                // The next top is the larger of the two bottoms, so a link that wraps to more
                // lines than the intro still pushes later content down.
                if (l_row_text1.Bottom > l_row_link.Bottom) p_Top = l_row_text1.Bottom; else p_Top = l_row_link.Bottom;
            }
            else
            {
                foreach (XmlNode l_node in p_SourceNode.ChildNodes)
                {
                    //** extapplication launcher
                    string l_tempString = l_node.Name.ToLower();
                    switch (l_tempString)
                    {
                        case "extapplication":
                            FOPS_extapplication l_extapp = new FOPS_extapplication(l_node, p_DUContext);
                            // Without an intro, each child performs at full width and the top
                            // advances after each one.
                            p_Top = l_extapp.Perform(p_Top, p_Left, p_Width);
                            break;
                        case "extobject":
                            FOPS_extobject l_extobj = new FOPS_extobject(l_node, p_DUContext);
                            p_Top = l_extobj.Perform(p_Top, p_Left, p_Width);
                            break;
                    }
                }
            } // if (l_xmlIntro != null)

            return p_Top;

        }
    } 

}
