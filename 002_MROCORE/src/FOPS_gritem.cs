/*
 * Builds the bold, bracketed label of a graphic item during construction. Each child node's inner
 * text becomes one bold "(text) " segment, so children "A" and "B" give "(A) (B) ". The grdescitem
 * element draws this Text directly, while Perform here defers to the base class.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using TALLEDOR.WRTL;
namespace MRO.CORE
{
	public class FOPS_gritem : FOPS_ELEMENT
	{
		#region CONSTRUCTORS

		public FOPS_gritem(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "STRING";

			ParentLayouts = new List<string> {"normalproc", "description", "opsproc", "performance"};
			ParentElements = new List<string>{ "grdescitem", "paradesc" };
			ChildsList = new List<string> { "#TEXT" };
			Text = "";
			foreach (XmlNode n in SourceNode.ChildNodes)
			{
				Text += FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "(" + GetInnerText(n) + ") ");
			}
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
