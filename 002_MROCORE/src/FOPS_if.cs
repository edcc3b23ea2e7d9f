using System;
using System.Collections.Generic;
using System.Xml;
using Android.Views;
using Android.Widget;

namespace MRO.CORE
{
	/// <summary>
	/// One "what if" entry. It is drawn as a single row reading "intro ==&gt; duref text".
	/// </summary>
	public class FOPS_if : FOPS_ELEMENT
	{
		public FOPS_if(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			if (!p_isValid)
			{
				return;
			}

			p_ProcessedBy = "CT";
			p_isReady = true;
			p_RefLayout = "description";
			p_XmlMode = "CONTAINER";
			p_ParentLayouts = new List<string>
		   {
				"description"
		   };

			p_ParentElements = new List<string>
			{
				"whatif"
			};

			p_ChildsList = new List<string>
		   {
				"intro",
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
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			p_Text = "";
			// SelectSingleNode returns null when the node has no intro or duref child. The result
			// then goes through GetElementFromNode and its Text is read.
			p_Text += (this.GetElementFromNode(p_SourceNode.SelectSingleNode("intro"))).Text;
			p_Text += " ==> ";
			p_Text += (this.GetElementFromNode(p_SourceNode.SelectSingleNode("duref"))).Text;

			// Both parts go into one row, so a long pair wraps inside p_Width as a single block.
			p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, p_Text, p_Top, p_Left, p_Width, 0).Bottom;
			return p_Top + FOPS_StylesManager.SpaceAfter;
		}

	}
}
