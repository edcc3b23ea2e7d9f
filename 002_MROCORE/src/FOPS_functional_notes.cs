using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Functional notes. Each child is drawn in italic, followed by one trailing gap.
    /// </summary>
    public class FOPS_functional_notes : FOPS_ELEMENT
    {
        public FOPS_functional_notes(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (!p_isValid)
            {
                return;
            }

            p_RefLayout = "dispatchitem";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>
            {
                "dispatchitem"
            };

            p_ParentElements = new List<string>
            {
                "dispatchitem"
            };

            p_ChildsList = new List<string>
            {
				"note"
            };
        }

        // ********************************************************************************
        /// <summary>
        /// Performs the DISPLAYING of the data coming with the structured message. 
        /// according to spec TP4179
        /// </summary>
        /// <returns>The end of the print area (top of the next element)</returns>
        /// <param name="i_Top">Where to display inside the printing area</param>
        /// <param name="i_Left">Where to display inside the printing area</param>
        /// <param name="i_Width">Where to display inside the printing area</param>
        /// <param name="i_Style">optional : Use if style differs from parent style</param>
        public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            foreach (XmlNode l_CurrentNode in p_SourceNode.ChildNodes)
            {
                // Every child is passed to GetElementFromNode, whatever its name.
                p_Top = GetElementFromNode(l_CurrentNode).Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);
            }
            return p_Top + FOPS_StylesManager.SpaceAfter;
        }
    }
}
