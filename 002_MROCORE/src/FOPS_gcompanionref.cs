/*
 * Recognises a companion reference inside a sheet but renders nothing. Text is emptied and Perform
 * returns the incoming top, so the content that follows starts where this element would have been.
 * ProcessedBy and isReady are set before the validity check, so they apply to any node.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using TALLEDOR.WRTL;
namespace MRO.CORE
{
	public class FOPS_gcompanionref : FOPS_ELEMENT
	{
		#region CONSTRUCTORS

		public FOPS_gcompanionref(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			ProcessedBy = "DD";
			isReady = true;

			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "EMPTY";

			ParentLayouts = new List<string> {"description", "functionrecoveryproc", "normalproc", "abnormalproc", "emergencyproc", "opsproc", "performance"};
			ParentElements = new List<string> { "sheet"};
			ChildsList = new List<string> { ""};
			Text = "";
		}

		#endregion

		#region CONSOLIDATION FUNCTIONS
		
		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			return i_Top;
		}
		#endregion
	}
}
