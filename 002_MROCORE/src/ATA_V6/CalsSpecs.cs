/*
 * Parses CALS table span specifications from XML and numbers footnote references. A span spec
 * reads its attributes from one node, resolves its start and end column names against the table's
 * column specs, and adds up the column widths it covers. Footnote numbering is kept in one static
 * dictionary shared by every caller, so it persists until Reset is called.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MRO.CORE.ATA_V6;

namespace MRO.CORE.ATA_V6
{
    public class CALS_SpanSpec
    {
        public string Name = "", ColSep = "", RowSep = "";
        public int StartIndex = -1, EndIndex = -1, SpanHAlign = -1;
        public int SpanLength;
        public int Width;

        /// <summary>
        /// A span is only usable when it has a name and its end column lies strictly after its
        /// start column, so a span over a single column is never valid.
        /// </summary>
        public bool isValid
        {
            get { return Name != "" && StartIndex >= 0 && EndIndex > StartIndex; }
        }

        public CALS_SpanSpec(XmlNode i_Node, List<CALS_ColSpec> i_ColSpecs)
        {
            string l_Start = "", l_End = "";
            CALS_Table.SetHAlign(i_Node, ref SpanHAlign);
            // The column lookup below runs again after every attribute, so the span resolves once
            // both NAMEST and NAMEEND have been read, whatever their order in the node.
            foreach (XmlAttribute l_Attr in i_Node.Attributes)
            {
                switch (l_Attr.Name)
                {
                    case "SPANNAME":
                        Name = l_Attr.Value;
                        break;
                    case "NAMEST":
                        l_Start = l_Attr.Value;
                        break;
                    case "NAMEEND":
                        l_End = l_Attr.Value;
                        break;
                    case "ROWSEP":
                        RowSep = l_Attr.Value;
                        break;
                    case "COLSEP":
                        ColSep = l_Attr.Value;
                        break;
                }
                if (l_Start != "" && l_End != "")
                {
                    // Walks the column specs in list order. The start column sets Width, and each
                    // later column adds its width up to and including the end column. With c1
                    // (index 0, width 10), c2 (1, 20) and c3 (2, 30) spanning c1 to c3, Width
                    // becomes 60 and SpanLength 2.
                    foreach (CALS_ColSpec l_Col in i_ColSpecs)
                    {
                        if (StartIndex < 0)
                        {
                            if (l_Col.ColName == l_Start)
                            {
                                StartIndex = l_Col.Index;
                                Width = l_Col.ColWidth;
                            }
                        }
                        else
                        {
                            if (EndIndex >= 0) break;
                            if (l_Col.ColName == l_End)
                            {
                                EndIndex = l_Col.Index;
                            }
                            Width += l_Col.ColWidth;
                        }
                    }
                }
                if (isValid)
                {
                    SpanLength = EndIndex - StartIndex;
                }
            }
        }
    }

    public class CALS_FootNotesManager
    {
        /// <summary>
        /// Static, so numbering runs on across tables until Reset is called.
        /// </summary>
        static Dictionary<string, string> m_References = new Dictionary<string, string>();

        public static void Reset()
        {
            m_References.Clear();
        }

        public static void AddReference(string i_Reference)
        {
            if (m_References.ContainsKey(i_Reference)) return;
            // Bullets are numbered in first-seen order, so references a, b, a give (1) and (2),
            // and the repeated a is ignored.
            string l_Bullet = "(" + (m_References.Count + 1).ToString() + ")";
            m_References.Add(i_Reference, l_Bullet);
        }

        public static string GetBullet(string i_Reference)
        {
            // An unregistered reference yields an empty bullet rather than an error.
            if (!m_References.ContainsKey(i_Reference)) return "";
            return m_References[i_Reference];
        }
    }
}
