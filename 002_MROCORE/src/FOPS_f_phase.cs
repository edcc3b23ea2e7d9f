/*
 * Flattens a flight-phase node's mixed content into one Text string during construction. Perform
 * leaves the drawing to the base class once InitDisplay succeeds.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MRO.CORE
{
	public class FOPS_f_phase : FOPS_ELEMENT
	{
	
		#region CONSTRUCTORS

		public FOPS_f_phase(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			ProcessedBy = "CT";
			isReady = true;
			
			RefLayout = "TRANSVERSE";
			XmlMode = "MIXED";

			ParentLayouts = new List<string> {"normalproc","opsproc", "performance"};
			ParentElements = new List<string>{ "lit_limit", "title","para"};
			ChildsList = new List<string>{ "#TEXT", "emph"};
			Text = "";
			foreach (XmlNode n in SourceNode.ChildNodes)
			{
				string _n = n.Name;
				// Text and whitespace nodes add their inner text. Any other child, such as emph,
				// adds the Text its own element class builds, so the markup is flattened in
				// document order.
				if (_n == "#whitespace" || _n == "#text")
				{
					Text += GetInnerText(n);
				} else
				{
					Text += GetElementFromNode(n).Text;
				}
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
