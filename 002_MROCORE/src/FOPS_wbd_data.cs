using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// Empty-mode element with no content of its own. The single empty-string entry in the child
	/// list stands for "no children".
	/// </summary>
	public class FOPS_wbd_data : FOPS_ELEMENT
	{
		/*
		wbd
		 */
		public FOPS_wbd_data(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			if (!p_isValid)
			{
				return;
			}

			p_RefLayout = "description";
			p_XmlMode = "EMPTY";
			p_ParentLayouts = new List<string>
		   {
				"description"
		   };

			p_ParentElements = new List<string>
			{
				"wbd"
			};

			p_ChildsList = new List<string>
		   {
				""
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
			// On failure i_Top is returned. Otherwise the base draws whatever the element has.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		}

	}
}
