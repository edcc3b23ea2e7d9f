using System.Collections.Generic;


namespace MRO.CORE.ATA_V6
{
	public class SimpleRow
	{
		public List<SimpleCell> Cells { get { return m_Cells; } }

		private int m_Top;
		public int Top { get { return m_Top; } }

		private int m_Height;
		public int Height { get { return m_Height; } }

		private LINK m_RowLink;
		public LINK RowLink { get { return m_RowLink; } }

		private List<SimpleCell> m_Cells = new List<SimpleCell>();

		public SimpleRow()
		{
		}
		public SimpleRow(LINK i_Link)
		{
			this.m_RowLink = i_Link;
		}

		/// <summary>
		/// Lays out the row's cells from the given top and returns the top of the next row.
		/// </summary>
		/// <param name="i_Top">The i_ top.</param>
		/// <param name="i_DUContext">The i_ DU context.</param>
		/// <returns></returns>
		public int Perform(int i_Top, ATA_DU i_DUContext)
		{
			this.m_Top = i_Top;

			// The cells are kept because the row height is known only after every cell has been
			// measured.
			List<ROW_Text> rowTs = new List<ROW_Text>();
			foreach (SimpleCell cell in m_Cells)
			{
				ROW_Text t = cell.Perform(i_Top, i_DUContext);
				if (t.Height > m_Height)
				{
					m_Height = t.Height;
				}
				rowTs.Add(t);
			}
			// This second pass stretches every cell to the tallest one.
			foreach (ROW_Text t in rowTs)
			{
				t.Height = m_Height;
			}

			// On screen the next row starts 2 units above this row's bottom. An empty row returns
			// i_Top in print and i_Top - 2 on screen.
			if (MRO_CONTEXT.DU_Print)
			{
				return i_Top + m_Height;
			}
			else
			{
				return i_Top + m_Height - 2;
			}
		}
	}
}
