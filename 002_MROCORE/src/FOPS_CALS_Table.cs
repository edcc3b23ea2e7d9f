using System.Collections.Generic;
using System.Xml;
using PELTAFEN.CORE;

namespace MRO.CORE
{
	/// <summary>
	/// Lays out a FOPS CALS tgroup: columns share the width by their colwidth weights, the thead
	/// rows use the header cell style and the others the standard one; an entry covers the columns
	/// from namest (or its spanspec) to nameend, and morerows extends it down.
	/// </summary>
	public class FOPS_CALS_Table
	{
		private XmlNode m_Node;
		private int m_Top;
		private int m_Left;
		private int m_Width;
		private List<FOPS_CALS_ColSpec> m_ColSpecs = new List<FOPS_CALS_ColSpec>();
		private List<FOPS_CALS_SpanSpec> m_SpanSpecs = new List<FOPS_CALS_SpanSpec>();

		public FOPS_CALS_Table(XmlNode i_Node, int i_Top, int i_Left, int i_Width)
		{
			m_Node = i_Node;
			m_Top = i_Top;
			m_Left = i_Left;
			m_Width = i_Width;

			foreach (XmlNode l_ColSpec in m_Node.SelectNodes("colspec"))
			{
				m_ColSpecs.Add(new FOPS_CALS_ColSpec(l_ColSpec, m_ColSpecs.Count));
			}
			int l_Cols;
			int.TryParse(FOPS_ELEMENT.GetAttribute(m_Node, "cols", ""), out l_Cols);
			while (m_ColSpecs.Count < l_Cols || m_ColSpecs.Count == 0)
			{
				m_ColSpecs.Add(new FOPS_CALS_ColSpec(null, m_ColSpecs.Count));
			}

			double l_TotalWeight = 0;
			foreach (FOPS_CALS_ColSpec l_Col in m_ColSpecs) { l_TotalWeight += l_Col.Weight; }
			int l_Left = 0;
			foreach (FOPS_CALS_ColSpec l_Col in m_ColSpecs)
			{
				l_Col.ColLeft = l_Left;
				l_Col.ColWidth = (int)(m_Width * l_Col.Weight / l_TotalWeight);
				l_Left += l_Col.ColWidth;
			}
			foreach (XmlNode l_SpanSpec in m_Node.SelectNodes("spanspec"))
			{
				FOPS_CALS_SpanSpec l_Span = new FOPS_CALS_SpanSpec(l_SpanSpec, m_ColSpecs);
				if (l_Span.isValid) { m_SpanSpecs.Add(l_Span); }
			}
		}

		public int Perform(FOPS_DU i_DUContext)
		{
			int l_Top = m_Top;
			// Row index up to which each column is taken by an entry spanning down.
			int[] l_BusyUntilRow = new int[m_ColSpecs.Count];
			List<FOPS_CALS_Entry> l_Spanning = new List<FOPS_CALS_Entry>();
			int l_RowIndex = 0;

			foreach (XmlNode l_RowNode in m_Node.SelectNodes("thead/row|tbody/row"))
			{
				bool l_isHeader = (l_RowNode.ParentNode.Name == "thead");
				List<FOPS_CALS_Entry> l_Entries = new List<FOPS_CALS_Entry>();
				int l_Col = 0;
				int l_RowBottom = l_Top;

				foreach (XmlNode l_EntryNode in l_RowNode.SelectNodes("entry"))
				{
					while (l_Col < m_ColSpecs.Count && l_BusyUntilRow[l_Col] > l_RowIndex) { l_Col++; }
					int l_Start = ColumnIndex(FOPS_ELEMENT.GetAttribute(l_EntryNode, "colname", ""), l_Col);
					l_Start = ColumnIndex(FOPS_ELEMENT.GetAttribute(l_EntryNode, "namest", ""), l_Start);
					int l_End = ColumnIndex(FOPS_ELEMENT.GetAttribute(l_EntryNode, "nameend", ""), l_Start);
					string l_SpanName = FOPS_ELEMENT.GetAttribute(l_EntryNode, "spanname", "");
					foreach (FOPS_CALS_SpanSpec l_Span in m_SpanSpecs)
					{
						if (l_Span.Name == l_SpanName) { l_Start = l_Span.StartIndex; l_End = l_Span.EndIndex; }
					}
					if (l_Start >= m_ColSpecs.Count) { break; }
					if (l_End < l_Start || l_End >= m_ColSpecs.Count) { l_End = l_Start; }
					int l_MoreRows;
					int.TryParse(FOPS_ELEMENT.GetAttribute(l_EntryNode, "morerows", ""), out l_MoreRows);

					FOPS_CALS_Entry l_Entry = new FOPS_CALS_Entry(l_isHeader ? FOPS_StyleEnum.Cell_Header : FOPS_StyleEnum.Cell_Standard);
					l_Entry.ContentNode = l_EntryNode;
					l_Entry.isActive = true;
					l_Entry.FmdRevMarkID = FOPS_ELEMENT.GetAttribute(l_EntryNode, "fmdRevId", "");
					l_Entry.FmdRevMark = (l_Entry.FmdRevMarkID != "");
					l_Entry.Left = m_Left + m_ColSpecs[l_Start].ColLeft;
					l_Entry.Width = m_ColSpecs[l_End].ColLeft + m_ColSpecs[l_End].ColWidth - m_ColSpecs[l_Start].ColLeft;
					l_Entry.ColSpanRange = l_End - l_Start;
					l_Entry.RowSpanRange = l_MoreRows;
					l_Entry.Perform(l_Top, i_DUContext);
					l_Entry.isProcessed = true;

					for (int l_Index = l_Start; l_Index <= l_End; l_Index++) { l_BusyUntilRow[l_Index] = l_RowIndex + l_MoreRows + 1; }
					if (l_MoreRows > 0) { l_Spanning.Add(l_Entry); }
					else
					{
						l_Entries.Add(l_Entry);
						if (l_Entry.Bottom > l_RowBottom) { l_RowBottom = l_Entry.Bottom; }
					}
					l_Col = l_End + 1;
				}
				// Cells of one row take the height of the highest one.
				foreach (FOPS_CALS_Entry l_Entry in l_Entries) { l_Entry.Height = l_RowBottom - l_Entry.Top; }
				l_Top = l_RowBottom;
				l_RowIndex++;
			}
			// Entries spanning rows reach at least the bottom of the rows they cover.
			foreach (FOPS_CALS_Entry l_Entry in l_Spanning)
			{
				if (l_Entry.Bottom < l_Top) { l_Entry.Height = l_Top - l_Entry.Top; }
				if (l_Entry.Bottom > l_Top) { l_Top = l_Entry.Bottom; }
			}
			return l_Top;
		}

		private int ColumnIndex(string i_ColName, int i_Default)
		{
			if (i_ColName == "") { return i_Default; }
			foreach (FOPS_CALS_ColSpec l_Col in m_ColSpecs)
			{
				if (l_Col.ColName == i_ColName) { return l_Col.Index; }
			}
			return i_Default;
		}
	}
}
