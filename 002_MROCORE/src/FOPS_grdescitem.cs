/*
 * Lays out a graphic description item as an indented line, with its gritem labels side by side
 * ahead of the rest of its content. The whole item is shifted right by half the document indent,
 * and extra spacing is added after it.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using static MRO.CORE.Recordsets;
namespace MRO.CORE
{
	public class FOPS_grdescitem : FOPS_ELEMENT
	{
		#region CONSTRUCTORS

		public FOPS_grdescitem(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "CONTAINER";

			ParentLayouts = new List<string> {"normalproc", "description", "opsproc", "performance"};
			ParentElements = new List<string>{ "listitem" };
			ChildsList = new List<string> { "gritem", "itembody", "title"};
		}
		#endregion

		#region CONSOLIDATION FUNCTIONS
		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

			Left += DUContext.Indent/2;
			foreach (XmlNode n in SourceNode.ChildNodes)
			{
				if (n.Name == "gritem")
				{
					FOPS_gritem gr = new FOPS_gritem(n, DUContext);
					// A gritem moves Left to the right edge of its label row but leaves Top
					// unchanged, so the next label or body part starts on the same line just after
					// it.
					Left = RecordsetText.FOPS_AddRow(i_Style, gr.Text, Top, Left, Width).Right;
				} else
				{
					FOPS_ELEMENT e = GetElementFromNode(n);
					Top = e.Perform(Top, Left, Width);
				}
			}
			return Top + FOPS_StylesManager.SpaceAfter;
		}
		#endregion
	}
}
