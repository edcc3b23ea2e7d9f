/*
 * Renders an ACCESS element as a bordered block: a one-cell title row, a 13-column grid of the
 * texts of its ITEM children, a footer row and a blank spacer row. Perform runs the steps in
 * order. Header, the grid and Footer each start drawing at the shared p_Top cursor and replace it
 * with the bottom they drew, so their order cannot change. p_NbLine links the grid to Footer.
 * MRO_CONTEXT.TableId names the table while it is drawn and is cleared afterwards.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ACCESS : AJCP_ELEMENT
    {
        public override string ProcessedBy { get { return "DD"; } }
        public override DevStatusEnum DevStatus => DevStatusEnum.Done;
        public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.Container;
        /// <summary>
        /// Each of these getters builds a new list on every call, so a caller that changes the
        /// returned list does not affect later reads.
        /// </summary>
        public override List<String> AncestorLayouts
        {
            get
            {
                List<String> list = new List<string>();
                list.Add("AJCPPUB");
                return list;
            }
        }
        public override List<String> ParentElements
        {
            get
            {
                List<String> list = new List<string>();
                list.Add("AJCPPRINT");
                return list;
            }
        }
        public override List<String> ChildsLists
        {
            get
            {
                List<String> list = new List<string>();
                list.Add("ITEM");
                return list;
            }
        }
        public override List<String> AttributesList
        {
            get
            {
                List<String> list = new List<string>();
                list.Add("");
                return list;
            }
        }
        /// <summary>
        /// Counts the grid rows that Perform emits, including a padded last row, and Footer reads
        /// it. It is zero only when the instance is constructed.
        /// </summary>
        private int p_NbLine = 0;
        public ACCESS(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (!p_isValid) return;

        }

        /// <summary>
        /// Draws the single-cell title row at p_Top and moves p_Top to the bottom of that row.
        /// </summary>
        private void Header()
        {

            // construit la ligne
            List<string> TableColumns = new List<string> { "ACCESS" };

            SimpleTable TitleTable = new SimpleTable(p_Top, p_Left, p_Width, 1);
            TitleTable.AddRow(StyleEnum.Sans_Serif_Bold_7_Top, TableColumns);
            p_Top = TitleTable.Perform(DUContext);
        }


        /// <summary>
        /// Closes the block's border. With zero or one grid row, an extra side-bordered empty row
        /// is drawn before the bottom-bordered one. For example, p_NbLine 1 gives two footer rows
        /// and p_NbLine 3 gives one.
        /// </summary>
        private void Footer()
        {

            // construit la ligne
            List<string> TableColumns = new List<string> { "" + "" };

            SimpleTable TitleTable = new SimpleTable(p_Top, p_Left, p_Width, 1);
            if (p_NbLine <= 1)
            {
                TitleTable.AddRow(StyleEnum.Cell_Left_Right, TableColumns);
            }
            TitleTable.AddRow(StyleEnum.Cell_Bottom_Left_Right, TableColumns);
            p_Top = TitleTable.Perform(DUContext);
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // If display setup fails, nothing is drawn and the caller's top is returned unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;


            // Random.Next(99) gives a suffix from 0 to 98.
            MRO_CONTEXT.TableId = "ACCES_TABLE" + new Random().Next(99).ToString();
            Header();
            List<string> TableColumns = new List<string>();

            // There are thirteen widths, twelve of 7.7 plus one of 7.6, summing to 100 and
            // matching the 13 items per row. The style list makes the first cell left-aligned and
            // the last one right-aligned.
            List<double> Tablecolumnlength = new List<double> { 7.7, 7.7, 7.7, 7.7, 7.7, 7.7, 7.7, 7.7, 7.7, 7.7, 7.7, 7.7, 7.6 };
            List<StyleEnum> TableStylelength = new List<StyleEnum> {StyleEnum.sans_Serif_Left_Bold_8_Red,StyleEnum.sans_Serif_Bold_8_Red,StyleEnum.sans_Serif_Bold_8_Red,StyleEnum.sans_Serif_Bold_8_Red,StyleEnum.sans_Serif_Bold_8_Red,StyleEnum.sans_Serif_Bold_8_Red,
                StyleEnum.sans_Serif_Bold_8_Red, StyleEnum.sans_Serif_Bold_8_Red, StyleEnum.sans_Serif_Bold_8_Red, StyleEnum.sans_Serif_Bold_8_Red, StyleEnum.sans_Serif_Bold_8_Red, StyleEnum.sans_Serif_Bold_8_Red, StyleEnum.sans_Serif_Right_Bold_8_Red };




            SimpleTable ACCESSTable = new SimpleTable(p_Top, p_Left, p_Width, Tablecolumnlength);
            ACCESSTable.SetStyles(TableStylelength);

            // Items are packed 13 per row in document order. Each full row is added and the buffer
            // is cleared.
            foreach (XmlNode xNode in p_SourceNode.SelectNodes($"ITEM"))
            {
                ITEM element = new ITEM(xNode, this);
                TableColumns.Add(element.Text);
                if (TableColumns.Count == 13)
                {
                    ACCESSTable.AddRow(StyleEnum.USING_SPEC, TableColumns);
                    TableColumns.Clear();
                    p_NbLine++;
                }
            }

            // A partial last row is padded with empty cells up to 13. For example, 27 items give
            // two full rows plus one row of 1 item and 12 blanks, which leaves p_NbLine at 3. Zero
            // items add no grid row.
            if (TableColumns.Count != 0)
            {
                for (int i = TableColumns.Count; i < 13; i++)
                {
                    TableColumns.Add("");
                }
                ACCESSTable.AddRow(StyleEnum.USING_SPEC, TableColumns);
                TableColumns.Clear();
                p_NbLine++;
            }


            p_Top = ACCESSTable.Perform(DUContext);

            Footer();
            MRO_CONTEXT.TableId = "";
            // Adds a blank spacer row below the block, and its bottom becomes the returned top.
            p_Top = AddRow(StyleEnum.Default, " ", p_Top, p_Left, p_Width, 0).Bottom;

            
            
            return p_Top;
        }
    }
}
