using System;
using System.Globalization;
using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// One column of an S1000D CALS table, from its colspec node (lower-case attributes); the
	/// relative width "2*" gives weight 2, and ColLeft and ColWidth are set by the table.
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
			string l_Width = S1000D_ELEMENT.GetAttributeValue(i_Node, "colwidth").Replace(",", ".").TrimEnd('*', ' ');
			double l_Weight;
			if (Double.TryParse(l_Width, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out l_Weight) && l_Weight > 0)
			{
				Weight = l_Weight;
			}
		}
	}
}
