using System.Collections.Generic;
using System.Xml;
using MRO.CORE;

namespace PELTAFEN.CORE
{
    /// <summary>
    /// Empty element, with no child content, inside an action. Layout is left to the base Perform.
    /// </summary>
    public class FOPS_land : FOPS_ELEMENT
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_land(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;

            p_RefLayout ="TRANSVERSE";
            p_XmlMode ="EMPTY";
            this.p_ParentLayouts=new List<string>() 
            { 
			    "abnormalproc",
                "emergencyproc",   
            };

            this.p_ParentElements=new List<string>() 
            { 
			    "action",
            };
            // The single empty string stands for "no children".
            this.p_ChildsList =new List<string>() 
            { 
			    "",
            };
      }

        //-------------------------------------------------------------
        /// <summary>
        /// Display Method
        /// </summary>
        /// <param name="i_Top">Vertical Placement</param>
        /// <param name="i_Left">Horizontal Placement</param>
        /// <param name="i_Width">Max character number</param>
        /// <param name="i_Style">Style of the displayed item</param>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // A refused element returns the incoming top unchanged.
            if(!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);           
        }


    }
}
