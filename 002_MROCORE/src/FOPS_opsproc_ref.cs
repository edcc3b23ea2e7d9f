using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Reference shown as a grey " O " button. It exposes Right, so the caller can place the next
    /// item inline.
    /// </summary>
    public class FOPS_opsproc_ref : FOPS_ELEMENT
    {
        // variables local _privée) à cette classe
        private Int32 m_Right;

        /// <summary>
        /// Right keeps its default of 0 when Perform returned early.
        /// </summary>
        public Int32 Right { get { return m_Right; } }

        public FOPS_opsproc_ref(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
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
				"requirement",
                "as_required_by_regulation"
            };

            p_ChildsList = new List<string>
            {
                "duref"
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

            // If ./duref not found, may skip parsing
            XmlNode l_SourceNode = p_SourceNode.SelectSingleNode("./duref");
            // Without a duref there is nothing to link, so the element takes no space and Right is
            // not updated.
            if (l_SourceNode == null)
            {
                // ************************************
                // No actual need to process
                return i_Top;
            }

            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            FOPS_duref l_FOPS_duref = new FOPS_duref(l_SourceNode, p_DUContext);

            // print a button with the title the duref
            p_Top = FOPS_StylesManager.AddButtonGrey(p_Top, p_Left, p_Width, " O ", l_FOPS_duref.Link, false);

            // This relies on AddButtonGrey having appended the last text row.
            m_Right = Recordsets.RecordsetText.LastRow.Right;

            return p_Top;
        }
    }
}
