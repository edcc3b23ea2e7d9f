using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// Mixed-content paragraph. Text nodes and gritem children are laid out in document order.
	/// </summary>
	public class FOPS_paradesc : FOPS_ELEMENT
	{
		/*
			#PCDATA|gritem | defgl | note | applic | opsproc-ref | acptblalt | toref | maintenance-ref | duref | index-ref | 
			sparedesc | sa6k_ref | defnpart | parareq | zonenum | sl_ref | operator | condition | when | other-bidding | unit_condition |
			limit_indicator | operating_note | defsysintfunc | cicost | defsrd | srd | system_interaction_function | physinfo | link_list | 
		note | interactive_graphic  |optmdar | drillpoint | optbdid | opt1 | event_lane | cl_sa_detailed | cl_sa_standard | pom | fastener_torque | 
		blackbox|program_reference | defpgmelemnt | etops | system_interaction_functions : None

		 */
		public FOPS_paradesc(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			if (!p_isValid)
			{
				return;
			}

			p_RefLayout = "description";
			p_XmlMode = "MIXED";
			p_ParentLayouts = new List<string>
		   {
				"description"
		   };

			p_ParentElements = new List<string>
			{
				"desctext"
			};

			p_ChildsList = new List<string>
		   {
				"#TEXT",
				"gritem"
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

			// Indents the paragraph by half of the document unit's indent.
			p_Left += p_DUContext.Indent / 2;

			foreach (XmlNode l_CurrentNode in p_SourceNode.ChildNodes)
			{
				// A gritem is placed inline. Only the left edge moves to the right of the new row,
				// and the top stays where it is.
				if (l_CurrentNode.Name == "gritem")
				{
					FOPS_gritem l_Gritem = new FOPS_gritem(l_CurrentNode, p_DUContext);
					// Because p_Left is never reset inside the loop, text that follows a gritem
					// starts at the gritem's right edge.
					p_Left = Recordsets.RecordsetText.FOPS_AddRow(i_Style, l_Gritem.Text, p_Top, p_Left, p_Width, 0).Right;
				}
				else
				{
					// Any other child, text included, starts a new line: the top moves to the
					// bottom of the row.
					p_Top = Recordsets.RecordsetText.FOPS_AddRow(i_Style, GetInnerText(l_CurrentNode), p_Top, p_Left, p_Width, 0).Bottom;
				}
			}

			return p_Top + FOPS_StylesManager.SpaceAfter;
		}

	}
}
