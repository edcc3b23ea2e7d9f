/*
 * Builds an illustration record from its XML node. The constructor reads the identifier and code
 * attributes and the title text. It then wraps each sheet child in a FOPS_sheet and passes every
 * sheet the shared title and the sheet count. Perform draws nothing and hands back the top it was
 * given, so the data is only used through the ID, Code, Title and SheetList properties.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using MRO.CORE;
namespace PELTAFEN.CORE
{
    public class FOPS_illustration: FOPS_ELEMENT
    {
        private string m_ID = "";
        private string m_Code = "";
        private string m_Title = "";
        public string ID { get { return m_ID; } }
        public string Code { get { return m_Code; } }
        public string Title { get { return m_Title; } }
        private List<FOPS_sheet> m_SheetList = new List<FOPS_sheet>();
        public List<FOPS_sheet> SheetList { get { return m_SheetList; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_illustration(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext) 
        {
            // These flags are set before the validity check, so they hold even for a node that
            // fails validation, while the text stays empty.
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
			    "interactive_graphic",
            };
            this.p_ChildsList =new List<string>() 
            { 
			    "title",
                "sheet",   
            };

            //--------------------------------------
            //  Get the XML Source
            //--------------------------------------


            m_ID = GetAttribute("isl-id", "");
            m_Code = GetAttribute("code", "");

            m_Title = GetInnerText(p_SourceNode.SelectSingleNode("title"));

            // Only direct sheet children are selected; with none, SheetList stays empty.
            foreach (XmlNode i_xmlNode in p_SourceNode.SelectNodes("sheet"))
            {
                m_SheetList.Add(new FOPS_sheet(i_xmlNode, p_DUContext));
            }

            // Titles are applied in a second pass because the total is only known once every sheet
            // exists; with three sheets, each receives the title and the count 3.
            foreach (FOPS_sheet l_Sheet in m_SheetList)
            {
                l_Sheet.SetSheetTitle(m_Title, m_SheetList.Count);
            }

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
            // Returning the input top unchanged means this element takes no vertical space in the
            // layout.
            return i_Top;
        }       

       
    }
}
