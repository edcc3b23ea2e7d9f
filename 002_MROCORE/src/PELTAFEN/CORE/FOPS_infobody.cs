using System.Collections.Generic;
using System.Xml;
using MRO.CORE;

namespace PELTAFEN.CORE
{
    /// <summary>
    /// Container for para and table children inside info blocks. Layout is left to the base
    /// Perform.
    /// </summary>
    public class FOPS_infobody: FOPS_ELEMENT
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_infobody(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // An invalid node keeps the base defaults and sets no parent or child rules.
            if (!p_isValid) return;

            //--------------------------------------
            //  Set linking parameters
            //--------------------------------------
            p_RefLayout ="TRANSVERSE";
            p_XmlMode ="CONTAINER";

            this.p_ParentLayouts=new List<string>() 
            { 
			    "abnormalproc",
                "summaryitem",   
            };

            this.p_ParentElements=new List<string>() 
            { 
			    "info",
                "info_condbody",   
                "redund_loss",   
                "moreinfo",   
                "summary_status_info",   
            };
            this.p_ChildsList =new List<string>() 
            { 
			    "para",
                "table",   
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
            // A refused element returns the incoming top, so no space is taken.
            if(!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }

   }
}
