/*
 * Describes a launcher's intro text. The constructor records where the element may appear and
 * which children it takes, then stores the node's inner text. Perform hands drawing to the base
 * element once InitDisplay succeeds.
 */
using System.Collections.Generic;
using System.Xml;

using MRO.CORE;

namespace MRO.CORE
{
    public class FOPS_launchintro : FOPS_ELEMENT
    {
        public FOPS_launchintro(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // An invalid node stops here, leaving the layout lists and the text unset.
            if (!p_isValid) { return; }



            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "STRING";
            p_ParentLayouts = new List<string>() 
                                   {
                                        "performance" ,
                                        "dispatchitem" };

            p_ParentElements = new List<string>() 
                                   {
                                        "launcher" };

            p_ChildsList = new List<string>() 
                                   { 
                                        "#TEXT"  };


            p_Text = GetInnerText(i_Node);
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // When InitDisplay refuses, i_Top is returned, so the caller's position does not move.
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
