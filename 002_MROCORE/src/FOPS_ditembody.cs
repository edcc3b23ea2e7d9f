using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Body of a dispatch item. dispcond and no_go children are drawn in order, with separator
    /// lines between dispcond children.
    /// </summary>
    public class FOPS_ditembody : FOPS_ELEMENT
    {
		public FOPS_ditembody(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			p_ProcessedBy = "CT";
			// Unlike its siblings, this element is marked not ready.
			p_isReady = false;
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
				"dispcond",
				"no_go"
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

			Int32 l_DispCount = 0;

			// for the space between dispcond
			l_DispCount = p_SourceNode.SelectNodes("./dispcond").Count;

			foreach (XmlNode l_CurrentNode in p_SourceNode.ChildNodes)
			{
				p_Top = GetElementFromNode(l_CurrentNode).Perform(p_Top, p_Left, p_Width);

				if (l_CurrentNode.Name == "dispcond")
				{
					l_DispCount -= 1;
					// Example: with three dispconds, separators follow the first and second only.
					if (l_DispCount != 0)
					{
						// separator line
						int xSeparator = p_DUContext.WorkingArea.Left + p_DUContext.Indent;
						int wSeparator = p_DUContext.WorkingArea.Width - (2 * p_DUContext.Indent);

						p_Top += FOPS_StylesManager.SpaceAfter;
						Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.SeparatorLine, "", p_Top, xSeparator, wSeparator);
						// The separator row is reshaped into a 2-pixel line across the indented
						// working area, whatever the text layout produced.
						Recordsets.RecordsetText.LastRow.Height = 2;
						Recordsets.RecordsetText.LastRow.Width = wSeparator;
						p_Top = Recordsets.RecordsetText.LastRow.Bottom;

						// Leaves a double gap below the separator before the next condition.
						p_Top += (FOPS_StylesManager.SpaceAfter) * 2;
					}
				}
			}
			return p_Top;
        }
	}
}
