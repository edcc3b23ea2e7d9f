/*
 * Draws a table's footnotes as a numbered list. Perform walks only the ftnote children, in order,
 * counting from 1. It passes each number to the numbered ftnote Perform, so the notes are labelled
 * (1), (2) and so on, each stacked below the previous one.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using TALLEDOR.WRTL;
namespace MRO.CORE
{
	public class FOPS_footnotes : FOPS_ELEMENT
	{
		#region CONSTRUCTORS

		public FOPS_footnotes(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			// These are set before the validity check, so they also hold for invalid nodes.
			ProcessedBy = "DD";
			isReady = true;
			DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "CONTAINER";

			ParentLayouts = new List<string>{"abnormalproc","synthesisitem","normalproc","performance","summaryitem","opsproc"};
			ParentElements = new List<string>{"table"};
			ChildsList = new List<string> { "ftnote" };
		}
		#endregion

		#region CONSOLIDATION FUNCTIONS

		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

			int _nbF = 0;
			foreach (XmlNode n in SourceNode.SelectNodes("ftnote"))
			{
				_nbF++;
				Top = (new FOPS_ftnote(n, DUContext)).Perform(Top, Left, Width, i_Style, _nbF);
			}

			return Top;
		}
		#endregion
	}
}
