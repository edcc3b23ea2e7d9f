using System;
using System.Globalization;
using System.Xml;
using MRO.CORE;

namespace PELTAFEN.CORE
{
	/// <summary>
	/// One column of a FOPS CALS table, from a colspec node or, with no node, a default column.
	/// Its width is a share of the table width by its colwidth weight ("2*" weighs 2).
	/// </summary>
	public class FOPS_CALS_ColSpec
	{
		public int ColLeft = 0;
		public int ColWidth = 0;
		public int Index = -1;
		public string ColName = "";
		public double Weight = 1.0;
		public string Align = "";

		public FOPS_CALS_ColSpec(XmlNode i_Node, int i_Index)
		{
			Index = i_Index;
			ColName = FOPS_ELEMENT.GetAttribute(i_Node, "colname", "");
			if (ColName == "") ColName = "COL_" + Index.ToString("000");
			Align = FOPS_ELEMENT.GetAttribute(i_Node, "align", "");

			// Trailing characters are dropped until the rest parses, so "2.5*" gives 2.5.
			string l_Width = FOPS_ELEMENT.GetAttribute(i_Node, "colwidth", "").Replace(",", ".");
			while (l_Width != "")
			{
				if (Double.TryParse(l_Width, NumberStyles.Float, CultureInfo.InvariantCulture, out Weight) && Weight > 0) return;
				l_Width = l_Width.Substring(0, l_Width.Length - 1);
			}
			Weight = 1.0;
		}
	}
}
