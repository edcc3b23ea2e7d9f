/*
 * Parses a CALS spanspec element into a named column span. Its start and end column names are
 * resolved against the table's column specs to get indexes, total width and span length.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
	public class CALS_SpanSpec
    {
        public string Name = "";
        public int StartIndex = -1;
		public int EndIndex = -1;
		public string Align = "";
		public int Width;
		public string ColSep = "";
        public string RowSep = "";
        public int SpanLength;

		/// <summary>
		/// Valid only with a name and an end column strictly after the start column.
		/// </summary>
		public bool isValid { get { return (Name != "") && (StartIndex >= 0) && (EndIndex > StartIndex); } }

        public CALS_SpanSpec(XmlNode i_Node, List<CALS_ColSpec> i_ColSpecs)
        {
			string l_Start = "";
			string l_End = "";

			foreach (XmlAttribute l_Attribute in i_Node.Attributes)
			{
                switch (l_Attribute.Name)
				{
					case "spanname": Name = l_Attribute.Value; break;
					case "namest": l_Start = l_Attribute.Value; break;
					case "nameend": l_End = l_Attribute.Value; break;
					case "align": Align = l_Attribute.Value; break;
					case "rowsep": RowSep = l_Attribute.Value; break;
					case "colsep": ColSep = l_Attribute.Value; break;
				}
				// This runs again after each later attribute, but once StartIndex and EndIndex are
				// set the guards skip or break, so widths are summed once. E.g. columns 0 to 2
				// with widths 10, 20 and 30 give Width 60 and SpanLength 2.
				if ((l_Start != "") && (l_End != ""))
				{
					foreach (CALS_ColSpec Col in i_ColSpecs)
					{
						if (StartIndex < 0)
						{
							if (Col.ColName == l_Start)
							{
								StartIndex = Col.Index;
								Width = Col.ColWidth;
							}
							continue;
						}
						if (EndIndex >= 0) break;

						if (Col.ColName == l_End)
						{
							EndIndex = Col.Index;
						}
						Width += Col.ColWidth;
					}
				}
				if (isValid)
				{
					SpanLength = EndIndex - StartIndex;
				}
			}
        }
    }    
}
