/*
 * Represents an empty response field as a fixed placeholder of five underscores. It reads no
 * attributes or children, and Perform hands drawing to the base class once InitDisplay succeeds.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using TALLEDOR.WRTL;

namespace MRO.CORE
{
	public class FOPS_field : FOPS_ELEMENT
	{
		#region CONSTRUCTORS

		public FOPS_field(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			ProcessedBy = "CT";
			isReady = true;

			RefLayout = "TRANSVERSE";
			XmlMode = "EMPTY";

			ParentLayouts = new List<string>{ "normalproc", "cdlitem", "opsproc"};
			ParentElements = new List<string>{ "response"};
			ChildsList = new List<string> { ""};

			Text = "_____";
		}
		#endregion

		#region CONSOLIDATION FUNCTIONS
		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		}
		#endregion
	}
}
