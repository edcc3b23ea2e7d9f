using System.Xml;
using PELTAFEN.CORE;

namespace MRO.CORE
{
	/// <summary>
	/// Lays out a FOPS CALS tgroup as CALS_Table does, with FOPS cells: only thead and tbody rows,
	/// each entry with its fmdRevId revision mark, and no space after the table.
	/// </summary>
	public class FOPS_CALS_Table : CALS_Table
	{
		private FOPS_DU m_DUContext;

		public FOPS_CALS_Table(XmlNode i_Node, int i_Top, int i_Left, int i_Width)
			: base(i_Node, i_Top, i_Left, i_Width)
		{
		}

		public int Perform(FOPS_DU i_DUContext)
		{
			m_DUContext = i_DUContext;
			return PerformRows("thead/row|tbody/row");
		}

		protected override ROW_Text NewEntry(XmlNode i_EntryNode, bool i_isHeader)
		{
			FOPS_CALS_Entry l_Entry = new FOPS_CALS_Entry(i_isHeader ? FOPS_StyleEnum.Cell_Header : FOPS_StyleEnum.Cell_Standard);
			l_Entry.ContentNode = i_EntryNode;
			l_Entry.isActive = true;
			l_Entry.FmdRevMarkID = FOPS_ELEMENT.GetAttribute(i_EntryNode, "fmdRevId", "");
			l_Entry.FmdRevMark = (l_Entry.FmdRevMarkID != "");
			return l_Entry;
		}

		protected override void PerformEntry(ROW_Text i_Entry, int i_Top)
		{
			FOPS_CALS_Entry l_Entry = (FOPS_CALS_Entry)i_Entry;
			l_Entry.Perform(i_Top, m_DUContext);
			l_Entry.isProcessed = true;
		}
	}
}
