using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// Element whose expected child is wbd_data. It may sit under colspec or table. Drawing is left
	/// to the base Perform.
	/// </summary>
	public class FOPS_wbd : FOPS_ELEMENT
	{
		/*
		(wbd_data)

		<!ATTLIST wbd
		label		CDATA  #IMPLIED
		wbd_ref		CDATA  #IMPLIED
		title		CDATA  #IMPLIED
		>
		 */
		public FOPS_wbd(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			// When the node is invalid, the parent and child lists are left unset.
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
				"colspec",
				"table"
			};

			p_ChildsList = new List<string>
		   {
				"wbd_data"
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
			// On failure the original top is returned, so nothing is laid out.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		}

	}
}
