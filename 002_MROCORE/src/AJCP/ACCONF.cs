/*
 * Renders an ACCONF element as an aircraft-configuration block: a title row, a ten-column table of
 * label and value pairs taken from the element's own attributes, and a footer showing the text of
 * a SAFETY element found two levels up in the XML. Perform sets MRO_CONTEXT.TableId, calls Header,
 * draws the table, then calls Footer. Each step starts at the shared p_Top and replaces it with
 * the bottom it drew, so the order is fixed. TableId is cleared before a final blank spacer row.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ACCONF : AJCP_ELEMENT
    {
        public override string ProcessedBy { get { return "DD"; } }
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
                list.Add("#PCDATA");
                return list;
            }
        }
        public override List<String> AttributesList
        {
            get
            {
                List<String> list = new List<string>();
                list.Add("ELECON");
                list.Add("PNEUON");
                list.Add("SFEXT");
                list.Add("FUEL");
                list.Add("GRNDRUN");
                list.Add("HYDON");
                list.Add("ACJACKING");
                list.Add("NDTREQMT");
                list.Add("DEFUEL");
                list.Add("SPEREQ");
                return list;
            }
        }
        public ACCONF(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (!p_isValid) return;

        }

        /// <summary>
        /// Draws the single title cell at p_Top and advances p_Top past it.
        /// </summary>
        private void Header()
        {

            // construit la ligne
            List<string> TableColumns = new List<string> { "AIRCRAFT" + " CONFIGURATION" };
            SimpleTable TitleTable = new SimpleTable(p_Top, p_Left, p_Width, 1);
            TitleTable.AddRow(StyleEnum.Sans_Serif_Bold_7_Top, TableColumns);
            p_Top = TitleTable.Perform(DUContext);
        }
        /// <summary>
        /// The footer text comes from the first SAFETY child of the grandparent node, so for ACCONF
        /// inside X inside Y it reads Y/SAFETY. If the parent or grandparent is missing, one empty
        /// cell is drawn in the same style instead.
        /// </summary>
        private void Footer()
        {

            // construit la ligne
            List<string> TableColumns = new List<string>();
            if (p_SourceNode.ParentNode != null && p_SourceNode.ParentNode.ParentNode != null)
            {
                SAFETY element = new SAFETY(p_SourceNode.ParentNode.ParentNode.SelectSingleNode("SAFETY"), this);
                TableColumns.Add(element.Text);
            }
            else
            {
                TableColumns.Add("" + "");
            }
            SimpleTable TitleTable = new SimpleTable(p_Top, p_Left, p_Width, 1);
            TitleTable.AddRow(StyleEnum.Sans_Serif_Center_Bold_8_Red, TableColumns);
            p_Top = TitleTable.Perform(DUContext);
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // If display setup fails, nothing is drawn and the caller's top is returned.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // The suffix from Random.Next(99) lies between 0 and 98.
            MRO_CONTEXT.TableId = "ACCONF_TABLE" + new Random().Next(99).ToString();
            Header();
            // The ten widths sum to 100, one per label or value cell, so each row holds five label
            // and value pairs.
            List<double> Tablecolumnlength = new List<double> { 9.4, 9.4, 11.4, 7.6, 11.4, 7.6, 8.5, 10.4, 11.4, 12.9 };
            // Ten empty cells, drawn as a third row after the two attribute rows.
            List<string> TableColumns = new List<string> { "", "", "", "", "", "", "", "", "", ""};
            List<string> Column1 = new List<string>();
            List<string> Column2 = new List<string>();
            SimpleTable ACCONFTable = new SimpleTable(p_Top, p_Left, p_Width, Tablecolumnlength);
            // Styles alternate by column. Even positions (labels) use the plain styles and odd
            // positions (values) the bold red ones. The first label is left-aligned and the last
            // value right-aligned.
            List<StyleEnum> TableStylelength = new List<StyleEnum> { StyleEnum.Sans_Serif_8_Left, StyleEnum.sans_Serif_Bold_8_Red, StyleEnum.Sans_Serif_None_8, StyleEnum.sans_Serif_Bold_8_Red
            ,StyleEnum.Sans_Serif_None_8, StyleEnum.sans_Serif_Bold_8_Red, StyleEnum.Sans_Serif_None_8, StyleEnum.sans_Serif_Bold_8_Red,StyleEnum.Sans_Serif_None_8,
            StyleEnum.sans_Serif_Right_Bold_8_Red };
            ACCONFTable.SetStyles(TableStylelength);
            // Labels and values alternate, so each of Column1 and Column2 fills exactly ten cells.
            // Any change here must keep ten entries to line up with the width and style lists.
            Column1.Add(" ELEC ON:");
            Column1.Add(GetAttributeValue("ELECON"));
            Column1.Add("PNEU ON:");
            Column1.Add(GetAttributeValue("PNEUON"));
            // "\\n" in C# source is a backslash followed by n, not a line-break character, so any
            // break depends on how the table renders the text.
            Column1.Add("SLAT / FLAP" + "\\n" + "EXTENDED:");
            Column1.Add(GetAttributeValue("SFEXT"));
            Column1.Add("FUEL:");
            Column1.Add(GetAttributeValue("FUEL"));
            Column1.Add("GROUND RUN:");
            Column1.Add(GetAttributeValue("GRNDRUN"));

            Column2.Add(" HYD ON:");
            Column2.Add(GetAttributeValue("HYDON"));
            Column2.Add("A/C JACKING:");
            Column2.Add(GetAttributeValue("ACJACKING"));
            Column2.Add("NDT REQMT:");
            Column2.Add(GetAttributeValue("NDTREQMT"));
            Column2.Add("DEFUEL:");
            Column2.Add(GetAttributeValue("DEFUEL"));
            Column2.Add("ANY SPECIAL REQUIREMENTS" + "\\n" + "FOR TASK COMPLETION:");
            Column2.Add(GetAttributeValue("SPEREQ"));

            // Rows are added in this order: the first attribute row, the second attribute row,
            // then the empty row.
            ACCONFTable.AddRow(StyleEnum.USING_SPEC, Column1);

            ACCONFTable.AddRow(StyleEnum.USING_SPEC, Column2);
            ACCONFTable.AddRow(StyleEnum.USING_SPEC, TableColumns);

            // Draws the three rows and moves p_Top below them, before the footer is drawn.
            p_Top = ACCONFTable.Perform(DUContext);

            Footer();
            MRO_CONTEXT.TableId = "";
            // Adds a blank spacer row, and its bottom is the value Perform returns.
            p_Top = AddRow(StyleEnum.Default, " ", p_Top, p_Left, p_Width, 0).Bottom;

            
            
            return p_Top;
        }
    }
}
