/*
 * Renders a container of conditions by passing each child XML node to its element class and
 * stacking the results vertically. The constructor only fills the layout metadata. Perform then
 * threads the running Top through every child's Perform, so each child starts where the previous
 * one ended.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MRO.CORE
{
	public class FOPS_ex_conditions : FOPS_ELEMENT
	{

		#region CONSTRUCTORS

		public FOPS_ex_conditions(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			ProcessedBy = "CT";
			RefLayout = "TRANSVERSE";
			XmlMode = "CONTAINER";

			ParentLayouts = new List<string> {"normalproc", "abnormalproc", "emergencyproc", "opsproc"};
			ParentElements = new List<string> {"procbody", "relevant_sub_proc"};
			ChildsList = new List<string>{ "condition"};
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
