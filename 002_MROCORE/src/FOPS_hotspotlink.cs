using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// Element for a single hotspot link. Its expected parent is sheet_link and its expected child
	/// is duref. Drawing is left entirely to the base Perform.
	/// </summary>
	public class FOPS_hotspotlink : FOPS_ELEMENT
	{
		/*
		#PCDATA : None

		[ATTLIST media-label  AND / OR  media-callout]#IMPLIED

		*/
		public FOPS_hotspotlink(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			// When the base constructor marks the node invalid, the layout metadata below stays
			// unset.
			if (!p_isValid)
			{
				return;
			}

			p_RefLayout = "description";
			p_XmlMode = "CONTAINER";
			p_ParentLayouts = new List<string>
		   {
				"description"
		   };

			p_ParentElements = new List<string>
			{
				"sheet_link"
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
			// When InitDisplay fails, i_Top is returned unchanged, so the caller's vertical cursor
			// does not move.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		}

	}
}
