/*
 * Renders the SPARES element as a "SPARES & MATERIALS" heading followed by one five-column table.
 * Each SPARE child node is wrapped in a SPARE element that is given the shared table before its
 * Perform runs, and five filler rows are added after them. The table is drawn once, after all rows
 * are added, and p_Top is advanced past the heading, the table and a final blank row.
 * MRO_CONTEXT.TableId is set before drawing and cleared afterwards, so its value only holds while
 * this table is laid out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace MRO.CORE.AJCP
{
    public class SPARES : AJCP_ELEMENT
    {
        #region Dictionaries
        public override string ProcessedBy { get { return "DD"; } }
        public override DevStatusEnum DevStatus { get { return DevStatusEnum.Done; } }
        public override List<string> AncestorLayouts
        {
            get
            {
                List<string> tempList = new List<string>();
                tempList.Add("AJCPPUB");
                return tempList;
            }
        }
        public override List<string> ParentElements
        {
            get
            {
                List<string> tempList = new List<string>();
                tempList.Add("AJCPPRINT");
                return tempList;
            }
        }
        public override List<string> ChildsLists
        {
            get
            {
                List<string> tempList = new List<string>();
                tempList.Add("SPARE");
                return tempList;
            }
        }
        public override List<string> AttributesList
        {
            get
            {
                List<string> tempList = new List<string>();
                tempList.Add("");
                return tempList;
            }
        }
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
        #endregion Dictionaries
        #region Constructors
        public SPARES(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        { bool ValStatus = this.p_isValid; }
        #endregion Constructors
        #region Basic Display Methods

        /// <summary>
        /// Draws the one-column heading table at the current p_Top and moves p_Top to the value its
        /// Perform returns, so Perform must call this before building the main table, which takes
        /// its top from p_Top.
        /// </summary>
        private void Header()
        {
           
            List<string> rowTexts = new List<string>();
            rowTexts.Add("SPARES & MATERIALS");
            SimpleTable topTable = new SimpleTable(this.p_Top, this.p_Left, this.p_Width, 1);
            topTable.AddRow(StyleEnum.Sans_Serif_Bold_7_Top, rowTexts);
            p_Top =  topTable.Perform(DUContext);


        }

       
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            XmlNodeList Nodes = this.p_SourceNode.SelectNodes("SPARE");
            // With 15 or fewer SPARE nodes the table gets an id of "SPARES" plus a number from 0
            // to 98 (for example "SPARES42"); with 16 or more the id is empty.
            if (Nodes.Count <= 15) MRO_CONTEXT.TableId = "SPARES" + new Random().Next(99).ToString();  else  MRO_CONTEXT.TableId= "";
            this.Header();
            List<double> WidthPCS = new List<double>();
            // Column widths 24, 26, 12, 10 and 28 add up to 100, one per header column in the same
            // order.
            WidthPCS.Add(24);
            WidthPCS.Add(26);
            WidthPCS.Add(12);
            WidthPCS.Add(10);
            WidthPCS.Add(28);
            List<double> columnWidths = WidthPCS;

            List<string> rowTexts = new List<string>();
            rowTexts.Add("PART NUMBER");
            rowTexts.Add("KEYWORD/ DESC.");
            rowTexts.Add("QTY. REQD.");
            rowTexts.Add("REMARKS");
            rowTexts.Add("GRN NO");
            List<StyleEnum> styles = new List<StyleEnum>();
            styles.Add(StyleEnum.StdCell_MiddleLeft);
            styles.Add(StyleEnum.StdCell_MiddleLeft);
            // Only the quantity column is centred; the other four columns are left aligned.
            styles.Add(StyleEnum.StdCell_MiddleCenter);
            styles.Add(StyleEnum.StdCell_MiddleLeft);
            styles.Add(StyleEnum.StdCell_MiddleLeft);
            List<StyleEnum> cellStyles = styles ;
            SimpleTable outTable = new SimpleTable(this.p_Top, this.p_Left, this.p_Width, columnWidths);
            outTable.SetStyles(cellStyles);
            // The header row uses the USING_SPEC style, overriding the per-column cell styles set
            // just before.
            outTable.AddRow(StyleEnum.USING_SPEC, rowTexts);




            foreach (XmlNode Node in Nodes)
            {
                SPARE SPARE = new SPARE(Node, this);
                // Each SPARE is handed the shared outTable before its Perform, and outTable is
                // drawn only after the loop.
                SPARE.OutTable = outTable;
                SPARE.Perform(this.p_Top, this.p_Left, this.p_Width);
              
            }

            List<string> RowTexts = new List<string>();
            // Every filler cell holds the literal two-character text backslash followed by n,
            // which is passed to SimpleTable as is.
            RowTexts.Add("\\n");
            RowTexts.Add("\\n");
            RowTexts.Add("\\n");
            RowTexts.Add("\\n");
            RowTexts.Add("\\n");
            // Five filler rows are appended whatever the number of SPARE nodes, so an element with
            // no SPARE children still shows the header row plus five filler rows.
            for (int i = 0; i < 5; i++)
            {
                outTable.AddRow(StyleEnum.Sans_Serif_8, RowTexts);
            }
            p_Top = outTable.Perform(this.DUContext);
            // TableId is reset only after outTable.Perform, so the id chosen above applies while
            // this table is drawn.
            MRO_CONTEXT.TableId = "";
            // A blank default-style row follows the table, and p_Top becomes its Bottom, which is
            // the value returned to the caller.
            p_Top = AddRow(StyleEnum.Default, " ", this.p_Top, this.p_Left, this.p_Width, 0).Bottom;
            return p_Top;
        }
        #endregion Basic Display Methods
    }
}
