using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// Dispatch item. The title is drawn first, then every other child in italic, each followed by
	/// a SpaceAfter gap.
	/// </summary>
	public class FOPS_dispatchitem : FOPS_ELEMENT
	{
		public FOPS_dispatchitem(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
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
				"title",
				"ditembody",
				"functional_notes",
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

			// The title is drawn explicitly, so it comes first whatever its position among the
			// children.
			FOPS_title l_Title = new FOPS_title(p_SourceNode.SelectSingleNode("title"), p_DUContext);
			p_Top = l_Title.Perform(p_Top, p_Left, p_Width);

			foreach (XmlNode l_CurrentNode in p_SourceNode.ChildNodes)
			{
				// The title is skipped to avoid drawing it twice. The gap below is still added for
				// it.
				if (l_CurrentNode.Name != "title")
                    p_Top = GetElementFromNode(l_CurrentNode).Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);

				p_Top += FOPS_StylesManager.SpaceAfter;
			}

			return p_Top;
		}
	}
}
