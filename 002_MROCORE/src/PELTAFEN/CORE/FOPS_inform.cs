/*
 * Lays out an inform block as a vertical stack. Each XML child is turned into its element and
 * performed in document order, starting where the previous one ended. The style manager's spacing
 * is added before and after the block. The constructor only declares which layouts, parent
 * elements and children the block accepts.
 */
using System.Collections.Generic;
using System.Xml;
using MRO.CORE;

namespace PELTAFEN.CORE
{
    public class FOPS_inform: FOPS_ELEMENT
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_inform(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // An invalid node returns before the processing flags are set, so those flags are left
            // as the base constructor set them.
            if (!p_isValid) return;

            p_ProcessedBy = "CT";
            p_isReady = true;
            //--------------------------------------
            //  Set linking parameters
            //--------------------------------------
            p_RefLayout ="TRANSVERSE";
            p_XmlMode ="CONTAINER";

            this.p_ParentLayouts=new List<string>() 
            { 
			    "functionrecoveryproc",
                "abnormalproc",   
                "normalproc",   
                "cdlitem",   
                "emergencyproc",   
                "procsynthesis",   
                "opsproc",
            };

            this.p_ParentElements=new List<string>() 
            { 
			    "fault",
                "procbody",   
                "action_block",   
                "entry",   
                "relevant_sub_proc",   
                "noteproc",   
                "cautionproc",   
                "warningproc",   
            };
            this.p_ChildsList =new List<string>() 
            { 
			    "para",
                "note",   
                "warningproc",   
                "unlist",   
                "graphref",   
                "table",   
                "noteproc",   
                "cautionproc",   
                "launcher",   
                "numlist",   
            };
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
            if(!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            p_Top += FOPS_StylesManager.SpaceBefore;

            // Every child node goes through GetElementFromNode, not only those in the child list;
            // p_Top threads through the loop, so each child is placed below the last.
            foreach (XmlNode l_xmlChild in p_SourceNode.ChildNodes)
            {
                FOPS_ELEMENT l_Element = GetElementFromNode(l_xmlChild);
                p_Top = l_Element.Perform(p_Top, p_Left, p_Width, i_Style);
            }
            // The trailing space goes only into the returned value, not into p_Top. Example:
            // children ending at 150 with SpaceAfter 6 give a returned top of 156.
            return p_Top + FOPS_StylesManager.SpaceAfter;           
        }

   }
}
