/*
 * Draws one footnote: an optional number label, then its para children indented past that label.
 * The standard Perform passes number 0, which draws no label; footnotes calls the numbered
 * overload.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using TALLEDOR.WRTL;
using static MRO.CORE.Recordsets;
namespace MRO.CORE
{
	public class FOPS_ftnote : FOPS_ELEMENT
	{
		#region CONSTRUCTORS

		public FOPS_ftnote(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			ProcessedBy = "DD";
			isReady = true;
			DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "CONTAINER";

			ParentLayouts = new List<string> { "abnormalproc", "synthesisitem", "normalproc", "performance", "summaryitem", "opsproc" };
			ParentElements = new List<string> { "footnotes"};
			ChildsList = new List<string> { "para" };
		}
		#endregion

		#region CONSOLIDATION FUNCTIONS

		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			return Perform(i_Top, i_Left, i_Width, i_Style, 0);
		}
		public int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style, int i_Number)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			int _w = Left;
			int _l = Width;
			if (i_Number > 0)
			{
				// The label row is drawn at the current Top without moving it, so the first
				// paragraph shares the label's line; only the label's width is used.
				int _nW = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, "(" + (i_Number).ToString() + ")", Top, _w, _l).Width;
				// The indent is at least a quarter of the document indent. With Indent 40 and a
				// label 6 wide, the paragraphs start 10 to the right of Left and lose 10 of their
				// width.
				if (_nW < DUContext.Indent/4) _nW = DUContext.Indent / 4;
				_w += _nW;
				_l -= _nW;
			}
			foreach (XmlNode n in SourceNode.SelectNodes("para"))
			{
				Top = (new FOPS_para(n, DUContext)).Perform(Top, _w, _l, i_Style);
			}

			return Top;
		}
		#endregion
	}
}
