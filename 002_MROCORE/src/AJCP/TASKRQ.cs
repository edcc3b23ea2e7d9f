/*
 * Renders an ITEM container as a ruled task/requirements table: a header, one body row per text
 * line, a quality footer and a blank spacer row. Perform first calls Header, then builds the body
 * table, then calls Footer. Each section takes the row count of Recordsets.RecordsetText before it
 * draws and then tags every row added since then as Header, Body or Footer. MRO_CONTEXT.TableId is
 * set with a random suffix for the whole run and cleared before the spacer row, so only the three
 * table sections carry it. p_Top is shared state: each table starts at the current p_Top and moves
 * it down to the table's bottom.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE.AJCP
{
    public class TASKRQ : AJCP_ELEMENT
    {
	    #region "Dialog Definition"

        /// <returns>The description of the amto-processing-unit process designed to treat this element.</returns>
        public override string ProcessedBy { get { return "DD"; } }

	    /// <returns>The current development status of the code used by the amto-processing-unit for this element.</returns>
	    public override DevStatusEnum DevStatus { get { return DevStatusEnum.Done; } }

        /// <returns>The xml-content-specification used for this element.</returns>
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }

	    /// <summary>
	    /// The lists in this region declare where the element may appear (under AJCPPRINT in an
	    /// AJCPPUB layout) and that its only children are ITEM elements.
	    /// </summary>
	    public override List<string> AncestorLayouts { get { List<string> ret = new List<string>(); ret.Add("AJCPPUB"); return ret; } }
	    public override List<string> ParentElements { get { List<string> ret = new List<string>(); ret.Add("AJCPPRINT"); return ret; } }
	    public override List<string> ChildsLists { get { List<string> ret = new List<string>(); ret.Add("ITEM"); return ret; } }
        public override List<string> AttributesList { get { List<string> ret = new List<string>(); ret.Add(""); return ret; } }
        #endregion

        /// <summary>TASKRQ.</summary>
        public TASKRQ(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
        }
        const int m_ColRight = 80;
        const int m_Margin = 85;

        #region "Perform"

        /// <summary>The reading, interpretation and execution of XML instructions and AJCPDIRMPlegend commands that need the display to happen.</summary>
        /// <param name="i_Top">The vertical coordinate of the starting position</param>
        /// <param name="i_Left">The horizontal coordinate of the starting position</param>
        /// <param name="i_Width">The horizontal dimension allocated</param>
        /// <returns>The next vertical position to process after this element</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
	        //This element doesn't intervene in position/expansion programs: must be frozen...
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // Vertical spacing from the current style is added before anything is drawn, so the
            // header starts below it.
            p_Top += StylesManager.SpaceBefore;
            string TableId = "TASK_RQ";
            int IndexStart;
            List<double> Columns;
            SimpleTable ttbl;
            List<StyleEnum> Styles;
            List<string> Cells;
            int CelIdx = 1;
            ITEM item = null;

            // Next(99) returns 0 to 98, so TableId ranges from "TASK_RQ0" to "TASK_RQ98"; num is
            // reused below for the ITEM count.
            Random rnd = new Random();
            int num = rnd.Next(99);
            MRO_CONTEXT.TableId = TableId + num.ToString();
            Header();
            // Taken after Header has drawn, so the loops below tag only the body rows and leave
            // the header's Header tags in place.
            IndexStart = Recordsets.RecordsetText.Rows.Count;
            // The widths add up to 100 and match the six-column layout of the header's last row
            // (blank, blank, blank, STAMP, SIGN, DATE), so the body lines up under it.
            Columns = new List<double>(new double[] { 7, 65, 7, 7, 7, 7 });
            ttbl = new SimpleTable(p_Top, p_Left, p_Width, Columns);
            Styles = new List<StyleEnum>(new StyleEnum[] { StyleEnum.Cell_Left, StyleEnum.Sans_Serif_9_Red_SideOnly_Right, StyleEnum.Sans_Serif_9_Red_SideOnly, StyleEnum.Sans_Serif_9_Red_SideOnly, StyleEnum.Sans_Serif_9_Red_SideOnly, StyleEnum.Sans_Serif_9_Red_SideOnly });
            // One Cells list is refilled for every row; only index 1 (CelIdx, the 65-wide column)
            // ever gets text, and the other five cells stay empty.
            Cells = new List<string>(new string[] { "", "", "", "", "", "" });
            ttbl.SetStyles(Styles);

            XmlNodeList itemnodes = p_SourceNode.SelectNodes("ITEM");
            num = itemnodes.Count;
            switch (num)
            {
                // With no ITEM child, a single row holding a non-breaking space is still drawn so
                // the body keeps at least one row.
                case 0:
                    Cells[CelIdx] = "\u00A0";
                    ttbl.AddRow(StyleEnum.USING_SPEC, Cells);
                    break;
                // A single ITEM gets the same treatment: no text lines gives one blank row, and
                // blank or whitespace lines become a non-breaking space.
                case 1:
                    item = new ITEM(itemnodes[0], this);
                    switch (item.TextLines.Count)
                    {
                        case 0:
                            Cells[CelIdx] = "\u00A0";
                            ttbl.AddRow(StyleEnum.USING_SPEC, Cells);
                            break;
                        case 1:
                            Cells[CelIdx] = item.TextLines[0];
                            if (Cells[CelIdx].Trim() == "")
                            {
                                Cells[CelIdx] = "\u00A0";
                            }
                            ttbl.AddRow(StyleEnum.USING_SPEC, Cells);
                            break;
                        default:
                            foreach (string s in item.TextLines)
                            {
                                if (s.Trim() == "")
                                {
                                    Cells[CelIdx] = "\u00A0";
                                }
                                else
                                {
                                    Cells[CelIdx] = s;
                                }
                                ttbl.AddRow(StyleEnum.USING_SPEC, Cells);
                            }
                            break;
                    }
                    break;
                // Two or more ITEMs: every text line of each ITEM becomes its own row. An ITEM
                // with no lines still gets one blank row, so 3 ITEMs with 2, 0 and 1 lines give 4
                // rows.
                default:
                    foreach (XmlNode itemnode in itemnodes)
                    {
                        item = new ITEM(itemnode, this);
                        if (item.TextLines.Count > 0)
                        {
                            foreach (string s in item.TextLines)
                            {
                                if (s.Trim() == "")
                                {
                                    Cells[CelIdx] = "\u00A0";
                                }
                                else
                                {
                                    Cells[CelIdx] = s;
                                }
                                ttbl.AddRow(StyleEnum.USING_SPEC, Cells);
                            }
                        }
                        else
                        {
                            Cells[CelIdx] = "\u00A0";
                            ttbl.AddRow(StyleEnum.USING_SPEC, Cells);
                        }
                    }
                    break;
            }
            // Drawing the table returns its bottom, which becomes the new p_Top.
            p_Top = ttbl.Perform(DUContext);
            int MyRowMinHeight = 56;
            // A body with one row no taller than 56 is made taller. Every record added since
            // IndexStart gets height 56, and p_Top is moved to 5 above the last row's new bottom.
            if ((ttbl.Rows.Count == 1) && (LastRow.Height <= MyRowMinHeight))
            {
                for (int i = IndexStart; i < Recordsets.RecordsetText.Rows.Count; i++)
                {
                    Recordsets.RecordsetText.Rows[i].Height = MyRowMinHeight;
                }
                p_Top = LastRow.Bottom - 5;
            }
            int IndexEnd = Recordsets.RecordsetText.Rows.Count;
            for (int i = IndexStart; i < IndexEnd; i++)
            {
                Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Body;
            }
            // The footer is drawn while TableId is still set, so it belongs to the same table.
            Footer();
            MRO_CONTEXT.TableId = "";
            // The spacer row with a single space is drawn after TableId is cleared. Its bottom is
            // returned as the next position.
            p_Top = AddRow(StyleEnum.Default, " ", p_Top, p_Left, p_Width, 0).Bottom;
            return p_Top;
        }

        /// <summary>
        /// Draws three stacked header tables and tags every record they add as
        /// TableModeEnum.Header.
        /// </summary>
        private void Header()
        {
            int IndexStart = Recordsets.RecordsetText.Rows.Count;
            SimpleTable ttbl;
            List<StyleEnum> Styles;
            List<string> Cells;

            ttbl = new SimpleTable(p_Top, p_Left, p_Width, new List<double>(new double[] { 20, 80 }));
            ttbl.SetStyles(new List<StyleEnum>(new StyleEnum[] { StyleEnum.Cell_Header_Sans_Serif_Center_Bold_9, StyleEnum.Cell_Header_Sans_Serif_Bold_7_Red }));
            // The AMTOSS number is read from the AMTOSSNO attribute of the DATA child of this
            // element's parent node, so it comes from a sibling of this node.
            ttbl.AddRow(StyleEnum.C86A8_Sans_Serif_Bold_7_CR_Left, new List<string>(new string[] { "AMTOSS NO:", AJCP_ELEMENT.GetAttributeValue(p_SourceNode.ParentNode.SelectSingleNode("DATA"), "AMTOSSNO") }));
            p_Top = ttbl.Perform(DUContext);

            // Column widths 72, 7 and 21 line up with the 6-column row below: 72 covers 7+65, 7
            // covers the third column, and 21 covers the last three.
            ttbl = new SimpleTable(p_Top, p_Left, p_Width, new List<double>(new double[] { 72, 7, 21 }));
            ttbl.SetStyles(new List<StyleEnum>(new StyleEnum[] { StyleEnum.Cell_Header_Sans_Serif_Bold_7_Top, StyleEnum.Cell_Header_Sans_Serif_Center_7_Top, StyleEnum.Cell_Header_Sans_Serif_Center_7 }));
            ttbl.AddRow(StyleEnum.C86A8_Sans_Serif_Bold_7_CR_Left, new List<string>(new string[] { "TASK DESCRIPTION/REQUIREMENTS", "COMP", "*CERT" }));
            p_Top = ttbl.Perform(DUContext);

            // These two records come from the second header table (second- and third-from-last
            // right after it is drawn). They are read before the third table adds more rows,
            // because later indexes would point elsewhere.
            ROW_Text DescrRow = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 2];
            ROW_Text CertifRow = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 3];

            Styles = new List<StyleEnum>(new StyleEnum[] { StyleEnum.Cell_Header_Bottom_Left, StyleEnum.Cell_Header_Bottom_Right, StyleEnum.Cell_Header_Bottom_Left_Right, StyleEnum.Cell_Header_Sans_Serif_Center_7, StyleEnum.Cell_Header_Sans_Serif_Center_7, StyleEnum.Cell_Header_Sans_Serif_Center_7 });
            ttbl = new SimpleTable(p_Top, p_Left, p_Width, new List<double>(new double[] { 7, 65, 7, 7, 7, 7 }));
            {
                ttbl.SetStyles(Styles);
                ttbl.AddRow(StyleEnum.C86A8_Sans_Serif_Bold_7_CR_Left, new List<string>(new string[] { "", "", "", "STAMP", "SIGN", "DATE" }));
                p_Top = ttbl.Perform(DUContext);
            }
            // Both records are stretched down to the bottom of the STAMP/SIGN/DATE row so they run
            // beside it. For example, a record with Top 100 and a last-row Bottom of 140 gets
            // Height 40.
            DescrRow.Height = LastRow.Bottom - DescrRow.Top;
            CertifRow.Height = LastRow.Bottom - CertifRow.Top;

            int IndexEnd = Recordsets.RecordsetText.Rows.Count;
            for (int i = IndexStart; i < IndexEnd; i++)
            {
                Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Header;
            }
        }

        /// <summary>
        /// Draws a one-column table with the text of the QUALITY under the nearest AJCPFORMAT
        /// ancestor, and tags its records as TableModeEnum.Footer.
        /// </summary>
        private void Footer()
        {
            int IndexStart = Recordsets.RecordsetText.Rows.Count;
            List<string> Cells = new List<string>();
            // The path is evaluated from this node, and the QUALITY of the nearest AJCPFORMAT
            // ancestor is taken.
            QUALITY xql = new QUALITY(p_SourceNode.SelectSingleNode("ancestor::AJCPFORMAT[1]/QUALITY"), this);

            SimpleTable ttbl;
            Cells.Add(xql.Text);
            // The 1 passed here replaces the list of widths, so the footer spans the full p_Width
            // in a single cell.
            ttbl = new SimpleTable(p_Top, p_Left, p_Width, 1);
            ttbl.AddRow(StyleEnum.Cell_Footer_Sans_Serif_Center_Bold_9_Red, Cells);
            p_Top = ttbl.Perform(DUContext);

            int IndexEnd = Recordsets.RecordsetText.Rows.Count;
            for (int i = IndexStart; i < IndexEnd; i++)
            {
                Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Footer;
            }
        }


        #endregion

    }
}
