/*
 * Resolves a CALS span spec into a column index range and a combined width. The constructor reads
 * the span name, the start and end column names and the separators, then matches the names against
 * the column specs in list order. The specs are therefore expected in column order. isValid
 * decides whether SpanLength is set.
 */
using System;
using System.Collections.Generic;
using System.Xml;

// XML format documentation will be found here:
// http://www.oasis-open.org/specs/tm9901.htm

namespace MRO.CORE.AJCP
{
    public class CALS_SpanSpec
    {
        #region Properties

        public String Name = "";
        public Int32 StartIndex = -1;
        public Int32 EndIndex = -1;
        public Int32 SpanLength;
        public Int32 Width;              // in characters
        public Int32 SpanHAlign = -1;
        public String ColSep = "";
        public String RowSep = "";

        public Boolean isValid
        {
            get
            {
                // A span is valid only with a name and an end index strictly after the start, so a
                // span whose start and end name the same column is invalid.
                return (Name != "" &&
                        StartIndex >= 0 &&
                        EndIndex > StartIndex);
            }
        }
        #endregion // Properties

        #region Constructor

        public CALS_SpanSpec(XmlNode i_Node, List<CALS_ColSpec> i_ColSpecs)
        {
            String tmpStart = "";
            String tmpEnd = "";

            CALS_Table.SetHAlign(i_Node, ref SpanHAlign);

            foreach (XmlAttribute atNode in i_Node.Attributes)
            {
                switch (atNode.Name)
                {
                    case "SPANNAME":
                        Name = atNode.Value;
                        break;
                    case "NAMEST":
                        tmpStart = atNode.Value;
                        break;
                    case "NAMEEND":
                        tmpEnd = atNode.Value;
                        break;
                    case "ROWSEP":
                        RowSep = atNode.Value;
                        break;
                    case "COLSEP":
                        ColSep = atNode.Value;
                        break;
                }

                // Matching starts once both names are known, whatever order their attributes
                // appear in.
                if (tmpStart != "" && tmpEnd != "")
                {
                    foreach (CALS_ColSpec cspec in i_ColSpecs)
                    {
                        // Example: start c2 (index 1, width 10), then c3 (width 8), end c4 (index
                        // 3, width 12). c2 sets StartIndex 1 and Width 10, c3 adds 8, c4 sets
                        // EndIndex 3 and adds 12 for a total of 30, and the next spec breaks the
                        // loop.
                        if (StartIndex < 0)
                        {
                            // An end name listed before the start name is never matched, so
                            // EndIndex stays -1.
                            if (cspec.ColName == tmpStart)
                            {
                                StartIndex = cspec.Index;
                                Width = cspec.ColWidth;
                            }
                        }
                        else
                        {
                            if (EndIndex >= 0)
                            {
                                break;
                            }
                            if (cspec.ColName == tmpEnd)
                            {
                                EndIndex = cspec.Index;
                            }
                            Width += cspec.ColWidth;
                        }
                    }
                }

                if (isValid)
                {
                    // SpanLength is the index difference, so the example above gives 2 for three
                    // columns.
                    SpanLength = EndIndex - StartIndex;
                }
            }

        }

        #endregion // Constructor
    }
}
