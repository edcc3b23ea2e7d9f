/*
 * Renders a descriptive-condition container by handing each child XML node to its element class in
 * document order. Each child's Perform receives the Top returned by the one before, so the
 * children stack vertically within this element's Left and Width.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MRO.CORE
{
	public class FOPS_ex_desc_cond : FOPS_ELEMENT
	{

		#region CONSTRUCTORS

		public FOPS_ex_desc_cond(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			ProcessedBy = "CT";
			// Unlike the plain conditions container, this element is marked ready as soon as it is
			// built.
			isReady = true;

			RefLayout = "TRANSVERSE";
			XmlMode = "CONTAINER";

			ParentLayouts = new List<string> { "performance", "limitation", "description" };
			ParentElements = new List<string> { "perfbody", "limitbody", "descbody", "condbody" };
			ChildsList = new List<string> { "desc_cond" };
		}
		#endregion

		#region CONSOLIDATION FUNCTIONS

		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			
			foreach (XmlNode n in SourceNode.ChildNodes)
			{
				Top = GetElementFromNode(n).Perform(Top, Left, Width);
			}

			return Top;
		}
		#endregion
	}
}
