using System;
using System.Collections.Generic;
using System.Xml;
using Android.Views;
using Android.Widget;

namespace MRO.CORE
{
    /// <summary>
    /// Container of "if" entries. Each entry is drawn in turn, stacked vertically.
    /// </summary>
    public class FOPS_whatif : FOPS_ELEMENT
    {
		public FOPS_whatif(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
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
				"descbody"
			};

			p_ChildsList = new List<string>
			{
				"if"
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

			// Every child node is treated as "if", including comments or whitespace nodes if the
			// document keeps them.
			foreach (XmlNode l_CurrentNode in p_SourceNode.ChildNodes)
			{
				FOPS_if l_FOPS_if = new FOPS_if(l_CurrentNode, p_DUContext);
				p_Top = l_FOPS_if.Perform(p_Top, p_Left, p_Width);
			}

			// No trailing space is added here, because each FOPS_if already adds SpaceAfter below
			// itself.
			return p_Top;
		}
	}
}
