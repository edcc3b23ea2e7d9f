/*
 * Renders an ACCONF2 element as an aircraft-configuration block made of three tables. The first is
 * a one-column title table. The second is a three-column table whose second row holds the texts of
 * the ITEM children. The third is a one-column footer with the text of the first SAFETY child of
 * the grandparent node. Unlike ACCONF, the values come from ITEM children rather than attributes,
 * and TableId is a fixed string. Perform finishes with a blank spacer row and returns its bottom.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ACCONF2 : AJCP_ELEMENT
    {
        public override string ProcessedBy => "DD";
        public override DevStatusEnum DevStatus => DevStatusEnum.Done;
        public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.Container;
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
        public ACCONF2(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (!p_isValid) return;
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // If display setup fails, nothing is drawn and the caller's top is returned.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            int p_WidthWithoutBorder = p_Width;
            List<int> TableKWReplacedClmLngth = new List<int>();
            List<int> TableClmLngth = new List<int>();
            List<string> TableTitle = new List<string>();
            List<string> TableFooterContent = new List<string>();
            List<string> TableTitleContent = new List<string>();
            List<string> TableRows = new List<string>();
            List<string> TableSectionTitleContent = new List<string>();
            // The single-column title and footer tables use the full width minus one.
            TableKWReplacedClmLngth.Add(p_WidthWithoutBorder - 1);       
            


            //TableClmLngth stores the length of each column
            TableClmLngth.Add(p_WidthWithoutBorder / 3);
            TableClmLngth.Add(p_WidthWithoutBorder / 3);
            // The third column takes the remainder, so the three widths add up to p_Width despite
            // integer division. For p_Width 100 this gives 33, 33 and 100 - 66 = 34.
            TableClmLngth.Add(p_Width - ((p_WidthWithoutBorder * 2) / 3));

            //Acconf2 main title
            string TableTitleText = "AIRCRAFT" + " CONFIGURATION"; ;

            //Acconf2 sub title
            MRO_CONTEXT.TableId = "ACCONF2_TABLE";
            
            // This table is given a title row and then an empty bottom-bordered row.
            SimpleTable TableTitleKWReplaced = new SimpleTable(p_Top, p_Left, TableKWReplacedClmLngth);

            TableTitle.Add(TableTitleText);

            TableSectionTitleContent.Add("");
            TableTitleKWReplaced.AddRow(StyleEnum.Sans_Serif_Bold_7_Top, TableTitle);
            TableTitleKWReplaced.AddRow(StyleEnum.Cell_Bottom_Left_Right, TableSectionTitleContent);
            TableTitleKWReplaced.Perform(DUContext);

            //Acconf2 contents
            SimpleTable TableContentsKWReplaced = new SimpleTable(p_Top, p_Left, TableClmLngth);
            // Every ITEM becomes one cell, prefixed with a space, in document order. All of these
            // cells go into a single row that follows a row of three empty cells.
            foreach (XmlNode node2 in p_SourceNode.SelectNodes($"ITEM"))
            {
                ITEM element = new ITEM(node2, this);
                TableTitleText = " " + element.Text;

                TableRows.Add(TableTitleText);

            }

            TableTitleContent.Add("");
            TableTitleContent.Add("");
            TableTitleContent.Add("");

            TableContentsKWReplaced.AddRow(StyleEnum.sans_Serif_Bold_8_Red, TableTitleContent);
            TableContentsKWReplaced.AddRow(StyleEnum.sans_Serif_Bold_8_Red, TableRows);

            // The footer table starts three units above the bottom returned by the contents table.
            p_Top = TableContentsKWReplaced.Perform(DUContext) - 3;

            //Acconf2 footer
            SimpleTable TableFooterKWReplaced= new SimpleTable(p_Top, p_Left, TableKWReplacedClmLngth);
            // Reads the first SAFETY child of this node's grandparent, two ParentNode steps up
            // from the ACCONF2 node.
            SAFETY element2 = new SAFETY(p_SourceNode.ParentNode.ParentNode.SelectSingleNode("SAFETY"), this);

            TableFooterContent.Add(element2.Text);
            TableFooterKWReplaced.AddRow(StyleEnum.Sans_Serif_Center_Bold_8_Red, TableFooterContent);
            p_Top = TableFooterKWReplaced.Perform(DUContext);

            // TableId is cleared after the footer and before the spacer row.
            MRO_CONTEXT.TableId = "";

            // Adds a blank spacer row below the block, and its bottom is returned.
            p_Top = AddRow(StyleEnum.Default, " ", p_Top, p_Left, p_Width, 0).Bottom;

            
            
            return p_Top;
        }
    }
}
