using System;
using System.Collections.Generic;
using System.Xml;
using Android.Views;
using Android.Widget;

namespace MRO.CORE
{
    /// <summary>
    /// Dispatch condition "As required by regulations". The references are drawn on one line, then
    /// the label, then the notes.
    /// </summary>
    public class FOPS_as_required_by_regulation : FOPS_ELEMENT
    {
		public FOPS_as_required_by_regulation(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			// These flags are set before the validity check, so they apply even to an invalid
			// node.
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
				"dispcond"
			};

			p_ChildsList = new List<string>
			{
				"opsproc_ref",
				"note",
				"maintenance_ref"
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
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // Leaves a gap above the reference line.
            p_Top += FOPS_StylesManager.SpaceAfter;

            bool l_IsFirstRow = false;
            bool l_SecondRow = false;
            int l_PrevBottom = 0;
            int l_Bottom = 0;
            Int32 l_Left = p_Left;
            // l_X holds the label's top. It is only recomputed when at least one reference was
            // drawn.
            int l_X = p_Top;

            // The opsproc_refs don't need the text of the element, just its position (Right and Bottom)
            foreach (XmlNode l_CurrentNode in p_SourceNode.SelectNodes("./opsproc-ref"))
            {
                FOPS_opsproc_ref l_Element = new FOPS_opsproc_ref(l_CurrentNode, p_DUContext);
                // Every reference starts at the same p_Top, and l_Left moves right after each one.
                // A sequence of references therefore lays out as a single horizontal line.
                l_PrevBottom = l_Element.Perform(p_Top, l_Left, p_Width);
                l_Left = l_Element.Right + (FOPS_StylesManager.SpaceAfter / 2);
                l_SecondRow = true;
            }

            // see above comment block
            foreach (XmlNode l_CurrentNode in p_SourceNode.SelectNodes("./maintenance-ref"))
            {
                FOPS_maintenance_ref l_Element = new FOPS_maintenance_ref(l_CurrentNode, p_DUContext);
                // Only the last bottom of each kind is kept. The label is then placed below the
                // larger of the two.
                l_Bottom = l_Element.Perform(p_Top, l_Left, p_Width);
                l_Left = l_Element.Right + (FOPS_StylesManager.SpaceAfter / 2);
                l_IsFirstRow = true;
            }

            // when there is at leat one opsproc_ref or maintenance_ref
            // it shows the following rows
            //          (opsproc_ref or maintenance_ref) As required by regulations (dispcond)
            //                                           - note
            // else, when there is only notes, shows only the notes preceded by the dispcond
            // without opsprop_refs or maintenance_refs
            if (l_IsFirstRow || l_SecondRow)
            {
                // puts the Top to the biggest Bottom of the 2 elements (if 2 of them was added)
                // gets the biggest Bottom of the two and ads the spacer of a cell
                if (l_Bottom > l_PrevBottom)
                    l_X = l_Bottom;
                else
                    l_X = l_PrevBottom;
                // Example: with an opsproc bottom of 120, a maintenance bottom of 110 and
                // SpaceAfter 10, the label top is 130.
                l_X += FOPS_StylesManager.SpaceAfter;

                p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, "As required by regulations", l_X, p_Left, p_Width).Bottom;
            }
            else
            {
                // Without references the label gets the same extra gap, so the spacing matches the
                // layout with references.
                p_Top += FOPS_StylesManager.SpaceAfter;
                p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, "As required by regulations", p_Top, p_Left, p_Width).Bottom;
            }

            p_Top += FOPS_StylesManager.SpaceAfter;

            // Notes start at p_Left, below the label, and are not aligned to the reference
            // buttons.
            foreach (XmlNode l_CurrentNode in p_SourceNode.SelectNodes("note"))
            {
                FOPS_note l_Note = new FOPS_note(l_CurrentNode, p_DUContext);
                p_Top = l_Note.Perform(p_Top, p_Left, p_Width);
            }

            return p_Top;
        }
    }
}
