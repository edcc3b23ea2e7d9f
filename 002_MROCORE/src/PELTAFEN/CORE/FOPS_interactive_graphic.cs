/*
 * Turns an interactive graphic reference into one line of text. The constructor finds the
 * illustration child and looks its code up in the current FOPS_DU. It then registers an
 * open-illustration link in the shared link table and keeps the link's hypertext. When no link can
 * be made, it falls back to the illustration's own title. Perform writes that text as a single
 * row, or nothing when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using MRO.CORE;
namespace PELTAFEN.CORE
{
    public class FOPS_interactive_graphic: FOPS_ELEMENT
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_interactive_graphic(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext) 
        {
            p_ProcessedBy = "DD";
            p_isReady = true;

            p_Text = "";
            if (!p_isValid) return;
            
            p_RefLayout ="TRANSVERSE";
            p_XmlMode ="CONTAINER";
            this.p_ParentLayouts=new List<string>() 
            { 
			    "description",
                "functionrecoveryproc",   
                "normalproc",   
                "abnormalproc",   
                "emergencyproc",   
                "opsproc",
                "performance",   
            };

            this.p_ParentElements=new List<string>() 
            { 
			    "graphref",
            };
            this.p_ChildsList =new List<string>() 
            { 
			    "illustration",
                "hotspot_links",   
            };

            //--------------------------------------
            //  Get the XML Source
            //--------------------------------------

            XmlNode l_xmlIllustration = p_SourceNode.SelectSingleNode("illustration");

            if (l_xmlIllustration != null)
            {
                if (l_xmlIllustration.Attributes["code"] != null)
                {
                    FOPS_illustration l_Illustration = p_DUContext.GetIllustration(l_xmlIllustration.Attributes["code"].Value);
                    if (l_Illustration != null)
                    {
                        // The link number is the table count taken just before the add, so it
                        // equals the link's index in LinkTable; a table already holding 5 links
                        // gives this one 5.
                        FOPS_LINK l_LinkHandler = new FOPS_LINK(p_DUContext.LinkTable.Count, l_Illustration.Title, FOPS_LinkTypes.Open_Illus);
                        l_LinkHandler.TargetCode = l_Illustration.Code;
                        p_DUContext.LinkTable.Add(l_LinkHandler);
                        p_Text = l_LinkHandler.HyperText;
    
                    }
                }

                // Reached with empty text when the code attribute is absent or the lookup found no
                // illustration; the title child's plain inner text is then used, without a link.
                if (p_Text == "")
                {
                    l_xmlIllustration = l_xmlIllustration.SelectSingleNode("title");
                    if (l_xmlIllustration != null) p_Text = l_xmlIllustration.InnerText;
                }

            } // if (l_xmlIllustration != null)
        }


        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // Empty text adds no row and leaves the top unchanged.
            if (p_Text == "") return i_Top;
            return Recordsets.RecordsetText.FOPS_AddRow(i_Style, p_Text, i_Top, i_Left, i_Width).Bottom;
        }
    }
}
