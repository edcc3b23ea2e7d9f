using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// Lays out an S1000D CALS tgroup: columns share the width by their colwidth weights, the
	/// thead rows use the header cell style and the tbody rows the standard one; an entry covers
	/// the columns from namest (or its spanspec) to nameend, and morerows extends it down. A
	/// derived table lays out its own kind of cells through NewEntry and PerformEntry.
	/// </summary>
	public class CALS_Table
	{
		private XmlNode m_Node;
		private int m_Top;
		private int m_Left;
		private int m_Width;
		private List<CALS_ColSpec> m_ColSpecs = new List<CALS_ColSpec>();
		private List<CALS_SpanSpec> m_SpanSpecs = new List<CALS_SpanSpec>();
		private S1000D_DM m_DMContext;

		public CALS_Table(XmlNode i_Node, int i_Top, int i_Left, int i_Width)
		{
			m_Node = i_Node;
			m_Top = i_Top;
			m_Left = i_Left;
			m_Width = i_Width;

			foreach (XmlNode l_ColSpec in m_Node.SelectNodes("colspec"))
			{
				m_ColSpecs.Add(new CALS_ColSpec(l_ColSpec, m_ColSpecs.Count));
			}
			int l_Cols;
			int.TryParse(S1000D_ELEMENT.GetAttributeValue(m_Node, "cols"), out l_Cols);
			while (m_ColSpecs.Count < l_Cols)
			{
				m_ColSpecs.Add(new CALS_ColSpec(null, m_ColSpecs.Count));
			}
			if (m_ColSpecs.Count == 0) { m_ColSpecs.Add(new CALS_ColSpec(null, 0)); }

			double l_TotalWeight = 0;
			foreach (CALS_ColSpec l_Col in m_ColSpecs) { l_TotalWeight += l_Col.Weight; }
			int l_Left = 0;
			foreach (CALS_ColSpec l_Col in m_ColSpecs)
			{
				l_Col.ColLeft = l_Left;
				l_Col.ColWidth = (int)(m_Width * l_Col.Weight / l_TotalWeight);
				l_Left += l_Col.ColWidth;
			}
			foreach (XmlNode l_SpanSpec in m_Node.SelectNodes("spanspec"))
			{
				CALS_SpanSpec l_Span = new CALS_SpanSpec(l_SpanSpec, m_ColSpecs);
				if (l_Span.isValid) { m_SpanSpecs.Add(l_Span); }
			}
		}

		public int Perform(S1000D_DM i_DMContext)
		{
			m_DMContext = i_DMContext;
			return PerformRows("thead/row|tbody/row|tfoot/row") + S1000D_StylesManager.SpaceAfter;
		}

		/// <summary>
		/// A new cell of a header or body row, before it is placed.
		/// </summary>
		protected virtual ROW_Text NewEntry(XmlNode i_EntryNode, bool i_isHeader)
		{
			CALS_Entry l_Entry = new CALS_Entry(i_isHeader ? S1000D_StyleEnum.Cell_Header : S1000D_StyleEnum.Cell_Standard);
			l_Entry.ContentNode = i_EntryNode;
			l_Entry.isActive = true;
			l_Entry.TableMode = i_isHeader ? TableModeEnum.Header : TableModeEnum.Body;
			return l_Entry;
		}

		/// <summary>
		/// Lays out the content of a placed cell from this top.
		/// </summary>
		protected virtual void PerformEntry(ROW_Text i_Entry, int i_Top)
		{
			CALS_Entry l_Entry = (CALS_Entry)i_Entry;
			l_Entry.Perform(i_Top, m_DMContext);
			l_Entry.isProcessed = true;
		}

		/// <summary>
		/// Lays out the rows found by this path; returns the bottom of the last one.
		/// </summary>
		protected int PerformRows(string i_RowsPath)
		{
			int l_Top = m_Top;
			// Row index up to which each column is taken by an entry spanning down.
			int[] l_BusyUntilRow = new int[m_ColSpecs.Count];
			List<ROW_Text> l_Spanning = new List<ROW_Text>();
			int l_RowIndex = 0;

			foreach (XmlNode l_RowNode in m_Node.SelectNodes(i_RowsPath))
			{
				bool l_isHeader = (l_RowNode.ParentNode.Name == "thead");
				List<ROW_Text> l_Entries = new List<ROW_Text>();
				int l_Col = 0;
				int l_RowBottom = l_Top;

				foreach (XmlNode l_EntryNode in l_RowNode.SelectNodes("entry"))
				{
					while (l_Col < m_ColSpecs.Count && l_BusyUntilRow[l_Col] > l_RowIndex) { l_Col++; }
					int l_Start = ColumnIndex(S1000D_ELEMENT.GetAttributeValue(l_EntryNode, "colname"), l_Col);
					l_Start = ColumnIndex(S1000D_ELEMENT.GetAttributeValue(l_EntryNode, "namest"), l_Start);
					int l_End = ColumnIndex(S1000D_ELEMENT.GetAttributeValue(l_EntryNode, "nameend"), l_Start);
					string l_SpanName = S1000D_ELEMENT.GetAttributeValue(l_EntryNode, "spanname");
					foreach (CALS_SpanSpec l_Span in m_SpanSpecs)
					{
						if (l_Span.Name == l_SpanName) { l_Start = l_Span.StartIndex; l_End = l_Span.EndIndex; }
					}
					if (l_Start >= m_ColSpecs.Count) { break; }
					if (l_End < l_Start || l_End >= m_ColSpecs.Count) { l_End = l_Start; }
					int l_MoreRows;
					int.TryParse(S1000D_ELEMENT.GetAttributeValue(l_EntryNode, "morerows"), out l_MoreRows);

					ROW_Text l_Entry = NewEntry(l_EntryNode, l_isHeader);
					l_Entry.Left = m_Left + m_ColSpecs[l_Start].ColLeft;
					l_Entry.Width = m_ColSpecs[l_End].ColLeft + m_ColSpecs[l_End].ColWidth - m_ColSpecs[l_Start].ColLeft;
					l_Entry.ColSpanRange = l_End - l_Start;
					l_Entry.RowSpanRange = l_MoreRows;
					PerformEntry(l_Entry, l_Top);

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
				foreach (ROW_Text l_Entry in l_Entries) { l_Entry.Height = l_RowBottom - l_Entry.Top; }
				l_Top = l_RowBottom;
				l_RowIndex++;
			}
			// Entries spanning rows reach at least the bottom of the table part they cover.
			foreach (ROW_Text l_Entry in l_Spanning)
			{
				if (l_Entry.Bottom < l_Top) { l_Entry.Height = l_Top - l_Entry.Top; }
				if (l_Entry.Bottom > l_Top) { l_Top = l_Entry.Bottom; }
			}
			return l_Top;
		}

		private int ColumnIndex(string i_ColName, int i_Default)
		{
			if (i_ColName == "") { return i_Default; }
			foreach (CALS_ColSpec l_Col in m_ColSpecs)
			{
				if (l_Col.ColName == i_ColName) { return l_Col.Index; }
			}
			return i_Default;
		}
	}
}
