using System.Collections.Generic;
using System.Xml;

using MRO.CORE;
namespace PELTAFEN.CORE
{
    /// <summary>
    /// Body of a grdescitem: children are drawn one after another with the full width.
    /// </summary>
    public class FOPS_itembody: FOPS_ELEMENT
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_itembody(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;

            //--------------------------------------
            //  Set linking parameters
            //--------------------------------------
            p_RefLayout ="TRANSVERSE";
            p_XmlMode ="CONTAINER";

            this.p_ParentLayouts=new List<string>() 
            { 
			    "normalproc",
                "description",   
                "opsproc",   
                "performance",   
            };

            this.p_ParentElements=new List<string>() 
            { 
			    "grdescitem",
            };
            this.p_ChildsList =new List<string>() 
            { 
			    "para",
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
            foreach (XmlNode l_xmlChild in p_SourceNode.ChildNodes)
            {
                FOPS_ELEMENT l_Element = GetElementFromNode(l_xmlChild);
                // Every child node is performed without a style, so each one uses Default.
                p_Top = l_Element.Perform(p_Top, p_Left, p_Width);
            }
            return p_Top;
        }

    }
}
