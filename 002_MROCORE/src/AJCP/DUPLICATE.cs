/*
 * Lays out an independent-inspection block as a series of tables: a yes/no question table, a
 * two-line column header, two lines for each DUPROW child, and a certification footer. Each DUPROW
 * pair holds the task code, the description, and the stamp, sign and date cells. Perform sets the
 * order, and each helper advances the shared p_Top so the next table starts below the previous
 * one. After each section, the rows it added to the shared text recordset are tagged as header,
 * body or footer by comparing row counts before and after. MRO_CONTEXT.TableId holds a generated
 * identifier while the rows are built and is cleared at the end.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class DUPLICATE : AJCP_ELEMENT
    {
        // Constant

        public const string STAMP_CELL = "\\n\\n";

        //  Declaration

        public override string ProcessedBy
        {
            get { return "DD"; }
        }

        public override DevStatusEnum DevStatus
        {
            get { return DevStatusEnum.Done; }
        }

        public override ItemXmlModeEnum DtdXmlMode
        {
            get { return ItemXmlModeEnum.Container; }
        }

        public override List<string> AncestorLayouts
        {
            get
            {
                List<string> Ancestors = new List<string>();
                Ancestors.Add("AJCPPUB");
                return Ancestors;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                List<string> Parents = new List<string>();
                Parents.Add("AJCPPRINT");
                return Parents;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> Childs = new List<string>();
                Childs.Add("DUPROW");
                return Childs;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                List<string> Attributes = new List<string>();
                Attributes.Add("MANDATORY");
                return Attributes;
            }
        }

        //  Initialisation

        public DUPLICATE(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
        }

        //  Public API

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            // Next(99) yields 0 to 98, so the identifier ends in one or two digits; it is set
            // before any table is built and cleared only after the footer.
            MRO_CONTEXT.TableId = "INDEPENDENT_INSPECTION" + new System.Random().Next(99).ToString();
            // Starting from the current count keeps rows that existed before this element out of
            // the header tagging.
            int StartIndex = Recordsets.RecordsetText.Rows.Count;

            INSPECTION();
            Header();

            for (var i = StartIndex; i < Recordsets.RecordsetText.Rows.Count; i++)
            {
                Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Header;
            }
            StartIndex = Recordsets.RecordsetText.Rows.Count;

            // Widths 10+60+10+10+10+10 total 110, like the header and inspection tables, and the
            // description plus part columns (60+10) match the header's 70-wide description column.
            List<double> WidthsL = new List<double>() { 10, 60, 10, 10, 10, 10 };
            List<StyleEnum> StylesL1 = new List<StyleEnum>() { StyleEnum.COVERPAGE_Cell_Center_Middle_9, StyleEnum.COVERPAGE_Cell_Left_Middle_9, StyleEnum.COVERPAGE_Cell_Center_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle };
            List<StyleEnum> StylesL2 = new List<StyleEnum>() { StyleEnum.Default, StyleEnum.Default, StyleEnum.COVERPAGE_Cell_Center_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle };
            Style FirstStyle = new Style(StylesManager.Styles[StyleEnum.Default]);
            // The ordinal suffixes are styled with a new Style built from the default one and
            // given Offset 1.
            FirstStyle.Offset = 1;
            string Cell1 = "1" + StylesManager.SetStyleForText(FirstStyle, "ST") + "\\nPART";
            string Cell2 = "2" + StylesManager.SetStyleForText(FirstStyle, "ND") + "\\nPART";
            foreach (XmlNode Node in p_SourceNode.SelectNodes("DUPROW"))
            {
                //  Task Code
                DUPITEM TaskCode = new DUPITEM(Node.SelectSingleNode("DUPITEM"), this);
                //  Task Description
                DUPDESC TaskDescriptionColumn = new DUPDESC(Node.SelectSingleNode("DUPDESC"), this);
                //  Task Result
                SimpleTable Row1 = new SimpleTable(p_Top, p_Left, p_Width, WidthsL);
                Row1.SetStyles(StylesL1);
                Row1.AddRow(StyleEnum.USING_SPEC, new List<string>() { TaskCode.Text, TaskDescriptionColumn.Text, Cell1, STAMP_CELL, "", "" });
                p_Top = Row1.Perform(DUContext);
                // The six cells of the first line are taken as the last six recordset rows, which
                // relies on Row1.Perform appending one row per column in column order; A is the
                // task code and B the description.
                ROW_Text Row1A = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 6];
                ROW_Text Row1B = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 5];
                ROW_Text Row1C = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 4];
                ROW_Text Row1D = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 3];
                ROW_Text Row1E = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 2];
                ROW_Text Row1F = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 1];

                SimpleTable Row2 = new SimpleTable(p_Top, p_Left, p_Width, WidthsL);
                Row2.SetStyles(StylesL2);
                Row2.AddRow(StyleEnum.USING_SPEC, new List<string>() { "", "", Cell2, STAMP_CELL, "", "" });
                p_Top = Row2.Perform(DUContext);
                // Only the last four cells of the second line are kept; its first two columns are
                // empty, and their rows are left as produced.
                ROW_Text Row2C = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 4];
                ROW_Text Row2D = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 3];
                ROW_Text Row2E = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 2];
                ROW_Text Row2F = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 1];

                // The task code and description cells are stretched down to the bottom of the last
                // row so they span both lines.
                Row1A.Height = LastRow.Bottom - Row1A.Top;
                Row1B.Height = LastRow.Bottom - Row1B.Top;

                // The other four columns split the description cell's full height between the two
                // lines; SIGNHeight is the remainder, so both parts always add up to it, e.g. an
                // integer height of 25 gives 12 on top and 13 below.
                var STAMPHeight = Row1B.Height / 2;
                var SIGNHeight = Row1B.Height - STAMPHeight;

                Row1C.Height = STAMPHeight;
                // Each second-line cell is moved to start at the bottom of the first-line cell
                // above it and takes the remaining height, so the two lines stay flush inside the
                // stretched row.
                Row2C.Top = Row1C.Bottom;
                Row2C.Height = SIGNHeight;

                Row1D.Height = STAMPHeight;
                Row2D.Top = Row1D.Bottom;
                Row2D.Height = SIGNHeight;

                Row1E.Height = STAMPHeight;
                Row2E.Top = Row1E.Bottom;
                Row2E.Height = SIGNHeight;

                Row1F.Height = STAMPHeight;
                Row2F.Top = Row1F.Bottom;
                Row2F.Height = SIGNHeight;
            }

            // Every row added since the header tagging, which covers all DUPROW lines, is tagged
            // as body; with no DUPROW nodes this loop does nothing.
            for (var i = StartIndex; i < Recordsets.RecordsetText.Rows.Count; i++)
            {
                Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Body;
            }
            StartIndex = Recordsets.RecordsetText.Rows.Count;

            Footer();

            for (var i = StartIndex; i < Recordsets.RecordsetText.Rows.Count; i++)
            {
                Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Footer;
            }

            MRO_CONTEXT.TableId = "";
            // define here to avoid to much space .. will be removed bullet style will be apply after ..
            p_Top = AddRow(StyleEnum.Default, " ", p_Top, p_Left, p_Width).Bottom;

            return p_Top;
        }

        private void INSPECTION()
        {
            List<StyleEnum> Style1 = new List<StyleEnum>() { StyleEnum.COVERPAGE_Cell_Left_Middle_Bold, StyleEnum.COVERPAGE_Cell_Center_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle };
            List<string> List1 = new List<string>() { "INDEPENDENT INSPECTION - EPM 07-07", "YES", "NO" };
            List<StyleEnum> Style2 = new List<StyleEnum>() { StyleEnum.COVERPAGE_Cell_Left_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle };
            // The YES column is filled only when the MANDATORY attribute equals "YES" exactly; any
            // other value leaves it blank, while the NO column always holds the stamp cell.
            List<string> List2 = new List<string>() { "Has the application of this task resulted in an independent inspection being required ?", GetAttributeValue("MANDATORY") == "YES" ? "YES" : "", STAMP_CELL };
            List<double> Widths = new List<double>() { 80.15, 14.85, 15 };
            SimpleTable Table1 = new SimpleTable(p_Top, p_Left, p_Width, Widths);
            Table1.SetStyles(Style1);
            Table1.AddRow(StyleEnum.USING_SPEC, List1);
            // Styles are replaced between the two AddRow calls so the title row and the question
            // row get different cell styles.
            Table1.SetStyles(Style2);
            Table1.AddRow(StyleEnum.USING_SPEC, List2);
            p_Top = Table1.Perform(DUContext);
        }

        private void Header()
        {
            List<string> Row1List = new List<string>() { "ITEM", "If YES: TASK REFERENCE/ DESCRIPTION", " *CERT" };
            List<double> Widths1 = new List<double>() { 10, 70, 30 };
            SimpleTable Row1 = new SimpleTable(p_Top, p_Left, p_Width, Widths1);
            Row1.AddRow(StyleEnum.COVERPAGE_Cell_Center_Middle, Row1List);
            p_Top = Row1.Perform(DUContext);
            // Count-3 and Count-2 pick the ITEM and description cells, assuming the three header
            // cells were just appended in column order; the CERT cell is not adjusted.
            ROW_Text Row1A = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 2];
            ROW_Text Row1B = Recordsets.RecordsetText.Rows[Recordsets.RecordsetText.Rows.Count - 3];

            List<StyleEnum> StylesList2 = new List<StyleEnum>() { StyleEnum.Default, StyleEnum.Default, StyleEnum.COVERPAGE_Cell_Center_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle, StyleEnum.COVERPAGE_Cell_Center_Middle };
            List<string> Row2List = new List<string>() { "", "", "STAMP", "SIGN", "DATE &\\nTIME" };
            // The last three 10-wide columns together match the 30-wide CERT column above, putting
            // the STAMP, SIGN and DATE & TIME headings under it.
            List<double> Widths = new List<double>() { 10, 70, 10, 10, 10 };
            SimpleTable Table2 = new SimpleTable(p_Top, p_Left, p_Width, Widths);
            Table2.SetStyles(StylesList2);
            Table2.AddRow(StyleEnum.USING_SPEC, Row2List);
            p_Top = Table2.Perform(DUContext);
            // Stretching the ITEM and description cells to the last row's bottom makes them span
            // both header lines.
            Row1A.Height = LastRow.Bottom - Row1A.Top;
            Row1B.Height = LastRow.Bottom - Row1B.Top;
        }

        private void Footer()
        {
            List<string> Row1List = new List<string>();
            // QUALITY is looked up on the grandparent of this element's XML node, and its text is
            // appended after the certification sentence.
            QUALITY QualityColumn = new QUALITY(p_SourceNode.ParentNode.ParentNode.SelectSingleNode("QUALITY"), this);
            Row1List.Add("*CERTIFIED THAT AN INDEPENDENT INSPECTION HAS BEEN CARRIED OUT IAW EPM 07-07 AND IS SATISFACTORY.\\n" + QualityColumn.Text);
            SimpleTable Table1 = new SimpleTable(p_Top, p_Left, p_Width, 1);
            Table1.AddRow(StyleEnum.Sans_Serif_Center_Bold_7_Red, Row1List);
            p_Top = Table1.Perform(DUContext);
        }
    }
}
