using System;
using System.Globalization;
using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// One column of a CALS table, from its colspec node (lower-case attributes) or, with no node, a
	/// default column; the relative width "2*" gives weight 2, and ColLeft and ColWidth are set by
	/// the table.
	/// </summary>
	public class CALS_ColSpec
	{
		public int ColLeft = 0;
		public int ColWidth = 0;
		public int Index = -1;
		public string ColName = "";
		public double Weight = 1.0;
		public string Align = "";

		public CALS_ColSpec(XmlNode i_Node, int i_Index)
		{
			Index = i_Index;
			ColName = S1000D_ELEMENT.GetAttributeValue(i_Node, "colname");
			if (ColName == "") { ColName = "COL_" + Index.ToString("000"); }
			Align = S1000D_ELEMENT.GetAttributeValue(i_Node, "align");
			// Trailing characters are dropped until the rest parses, so "2.5*" gives 2.5.
			string l_Width = S1000D_ELEMENT.GetAttributeValue(i_Node, "colwidth").Replace(",", ".");
			while (l_Width != "")
			{
				if (Double.TryParse(l_Width, NumberStyles.Float, CultureInfo.InvariantCulture, out Weight) && Weight > 0) return;
				l_Width = l_Width.Substring(0, l_Width.Length - 1);
			}
			Weight = 1.0;
		}
	}
}
