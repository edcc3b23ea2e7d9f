/*
 * Draws a graphic description by handing each child node, listed as listitem or desctext, to its
 * element class in document order. Each child starts at the Top the previous one returned and uses
 * this element's Left and Width, so the children stack vertically.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using TALLEDOR.WRTL;
namespace MRO.CORE
{
	public class FOPS_gdesc : FOPS_ELEMENT
	{
		#region CONSTRUCTORS

		public FOPS_gdesc(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "CONTAINER";

			ParentLayouts = new List<string> {"normalproc", "description", "opsproc", "performance"};
			ParentElements = new List<string>{ "sheet"};
			ChildsList = new List<string> { "listitem", "desctext"};
		}
		#endregion

		#region CONSOLIDATION FUNCTIONS

		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

			foreach (XmlNode n in SourceNode.ChildNodes)
			{
				FOPS_ELEMENT e = GetElementFromNode(n);
				Top = e.Perform(Top, Left, Width);
			}

			return Top;
		}
		#endregion
	}
}
