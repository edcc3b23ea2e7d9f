/*
 * Orders text rows by ascending Top, then by descending Bottom so that the taller of two rows with
 * the same top comes first, then by ascending Left.
 */
using System.Collections.Generic;

namespace MRO.CORE
{
	public class RowTextTopAscendantComparer : IComparer<ROW_Text>
	{
		public int Compare(ROW_Text i_Row1, ROW_Text i_Row2)
		{
			if (i_Row1.Top > i_Row2.Top) return 1;
			if (i_Row1.Top < i_Row2.Top) return -1;
			if (i_Row1.Bottom < i_Row2.Bottom) return 1;
			if (i_Row1.Bottom > i_Row2.Bottom) return -1;
			if (i_Row1.Left > i_Row2.Left) return 1;
			if (i_Row1.Left < i_Row2.Left) return -1;
			return 0;
		}
	}
}
