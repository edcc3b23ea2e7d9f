/*
 * Renders the associated-documents block as a reference header, a three-column grid of ITEM texts,
 * a closing border and a blank line. Perform drives this sequence itself instead of calling the
 * base class. Each step stores the bottom returned by its table in p_Top, so the next table starts
 * below it. Header looks one level up the source XML for a DATA node and shows its AMSREF
 * attribute. Footer reads p_NbLine, which the grid loop in Perform increments once per row, so
 * Footer must run after the grid is built.
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class ASSDOC : AJCP_ELEMENT
    {
        /// <summary>
        /// Number of grid rows added by Perform; Footer reads it to decide whether to add its
        /// bordered row.
        /// </summary>
        int p_NbLine = 0;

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

        public override List<String> AncestorLayouts
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("AJCPPUB");
                return ret;
            }
        }

        public override List<String> ParentElements
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("AJCPPRINT");
                return ret;
            }
        }

        public override System.Collections.Generic.List<String> ChildsLists
        {
            get
            {
                System.Collections.Generic.List<String> ret = new System.Collections.Generic.List<String>();
                ret.Add("ITEM");
                return ret;
            }
        }

        public override List<String> AttributesList
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("");
                return ret;
            }
        }

        public ASSDOC(System.Xml.XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (p_isValid)
            { }
        }
        /// <summary>
        /// Draws a two-column row with relative widths 15 and 85 holding the label and the AMSREF
        /// value, then a one-column title row. When the source node has no parent, the value cell
        /// is left empty.
        /// </summary>
        private void Header()
        {
            System.Collections.Generic.List<double> l_wt
                = new System.Collections.Generic.List<double>();
            l_wt.Add(15);
            l_wt.Add(85);
            System.Collections.Generic.List<string> data;
            if (this.p_SourceNode.ParentNode != null)
            {
                AJCP_ELEMENT LN = new DATA(this.p_SourceNode.ParentNode.SelectSingleNode("DATA"), this);
                data = new List<string> { "AMP REF:", LN.GetAttributeValue("AMSREF") };
            }
            else
            {
                data = new List<string> { "AMP REF:", "" };
            }

            SimpleTable Table1 = new SimpleTable(this.p_Top, this.p_Left, this.p_Width, l_wt);
            Table1.AddRow(StyleEnum.COVERPAGE_Cell_Left_Middle_Bold, data);
            this.p_Top = Table1.Perform(DUContext);

            System.Collections.Generic.List<string> data2
                = new List<string> { "ASSOCIATED DOCUMENTS/ RELATED CARDS" };

            SimpleTable Table2 = new SimpleTable(this.p_Top, this.p_Left, this.p_Width, 1);
            Table2.AddRow(StyleEnum.Sans_Serif_Bold_7_Top, data2);
            this.p_Top = Table2.Perform(DUContext);
        }

        private void Footer()
        {
            System.Collections.Generic.List<string> data2
                = new List<string> { "" };

            SimpleTable Table2 = new SimpleTable(this.p_Top, this.p_Left, this.p_Width, 1);
            // The bordered row is added only when the grid has zero or one row. With two or more
            // rows, the table is performed without any rows.
            if (this.p_NbLine <= 1)
            {
                Table2.AddRow(StyleEnum.Cell_Bottom_Left_Right, data2);
            }
            this.p_Top = Table2.Perform(DUContext);
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // Random.Next(99) yields 0 to 98, so the id ranges from ASSDOC_TABLE0 to
            // ASSDOC_TABLE98. It is cleared again after the footer.
            MRO_CONTEXT.TableId = "ASSDOC_TABLE" + (new Random()).Next(99);
            Header();

            System.Collections.Generic.List<string> _Data = new List<string>();
            System.Collections.Generic.List<double> l_wt
                = new System.Collections.Generic.List<double>();
            l_wt.Add(33.3);
            l_wt.Add(33.3);
            l_wt.Add(33.4);
            System.Collections.Generic.List<StyleEnum> s = new List<StyleEnum> { StyleEnum.sans_Serif_Left_Bold_8_Red, StyleEnum.sans_Serif_Bold_8_Red, StyleEnum.sans_Serif_Right_Bold_8_Red };
            SimpleTable Table = new SimpleTable(this.p_Top, this.p_Left, this.p_Width, l_wt);
            Table.SetStyles(s);
            foreach (System.Xml.XmlNode v_SNode in this.p_SourceNode.SelectNodes("ITEM"))
            {
                // A full row is flushed before the next text is added, so ITEMs are laid out three
                // per row in document order.
                if (_Data.Count == 3)
                {
                    Table.AddRow(StyleEnum.USING_SPEC, _Data);
                    _Data.Clear();
                    this.p_NbLine++;
                }
                ITEM item = new ITEM(v_SNode, this);
                _Data.Add(item.Text);
            }

            // A partial last row is padded with empty cells up to three. For example, seven ITEMs
            // give rows of 1-3, 4-6 and 7 plus two blanks, leaving p_NbLine at 3. No ITEMs give no
            // row at all.
            if (_Data.Count != 0)
            {
                for (Int32 _irow = _Data.Count; _irow < 3; _irow++)
                {
                    _Data.Add("");
                }

                Table.AddRow(StyleEnum.USING_SPEC, _Data);
                _Data.Clear();
                this.p_NbLine++;
            }
            this.p_Top = Table.Perform(DUContext);
            Footer();
            MRO_CONTEXT.TableId = "";

            // add empty line
            this.p_Top = this.AddRow(StyleEnum.Default, " ", this.p_Top, this.p_Left, this.p_Width, 0).Bottom;


            return this.p_Top;
        }
    }
}
