/*
 * Lays out one CALS table cell and merges the resulting text rows into the shared
 * Recordsets.RecordsetText. Perform renders each child of ContentNode through AJCP_ELEMENT inside
 * the cell. It then counts the rows that rendering appended: if none or one were added, the entry
 * itself carries the text, and if several were added, they are kept and fitted into the cell. The
 * entry is then added to the recordset, and all rows from the cell's starting count onward are
 * stored in RowTextList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using TALLEDOR.WRTL;

// XML format documentation will be found here:
// http://www.oasis-open.org/specs/tm9901.htm

namespace MRO.CORE.AJCP
{
    public class CALS_Entry : ROW_Text
    {
        public XmlNode ContentNode = null;              // The portion of the XML String containing only the entry
        readonly Boolean m_isHeaderCell = false;
        public Boolean isHeaderCell
        {
            get
            {
                return m_isHeaderCell;
            }
        }
        /// <summary>
        /// Filled by Perform with the cell's content rows followed by the entry itself, in
        /// recordset order.
        /// </summary>
        public List<ROW_Text> RowTextList = new List<ROW_Text>();
        public Boolean isActive = false;
        public Boolean isProcessed = false;
        public Int32 ContentHeight;

        public CALS_Entry(StyleEnum i_Style)
            : base(i_Style, 30)
        {
            // We move Entry from cell to cell
            // To prevent having interference from last place, we need default to zero
            ColSpanRange = 0;
            RowSpanRange = 0;
        }

        /// <summary>
        /// An inactive entry only gets the new Top and adds nothing to the recordset.
        /// </summary>
        public void Perform(Int32 i_Top, AJCP_DU i_DUContext)
        {
            Top = i_Top;
            if (isActive)
            {
                // Asume we only have text in table entries!
                // Save rows count in record set
                Int32 tmpRowsCount1 = Recordsets.RecordsetText.Rows.Count;
                Int32 currentTop = Top;
                // Content is inset one unit on each side, so a cell 50 wide lays out text 48 wide
                // starting at Left + 1.
                Int32 tmpLeft = Left + 1;
                Int32 tmpWidth = Width - 2;


                if (ContentNode != null)
                {
                    Style tmpStyle = new Style();
                    tmpStyle.FontSizeDef = FontSize.ToString();
                    tmpStyle.FontStyle = FontStyle;
                    tmpStyle.HAlign = HAlign;
                    tmpStyle.VAlign = VAlign;

                    // Each element is placed below the previous one, because the top returned by
                    // Perform feeds the next call.
                    foreach (XmlNode ctntNode in ContentNode.ChildNodes)
                    {
                        AJCP_ELEMENT ele = AJCP_ELEMENT.GetElementFromNode(ctntNode, null);
                        ele.EffectEnabled = false;
                        ele.ElementStyle = tmpStyle;
                        currentTop = ele.Perform(currentTop, tmpLeft, tmpWidth);
                    }
                }

                Int32 tmpSpan = (currentTop - i_Top);
                // Count added rows
                Int32 tmpRowsCount2 = Recordsets.RecordsetText.Rows.Count;
                Int32 tmpRowAddCount = tmpRowsCount2 - tmpRowsCount1;
                // If layout removed rows, the difference is treated as zero rows added.
                if (tmpRowAddCount < 0)
                {
                    tmpRowAddCount = 0;
                }

                switch (tmpRowAddCount)
                {
                    case 0:
                        // An empty cell measures a single space so it still gets a line height;
                        // the height is the larger of that and the span, plus 10.
                        Caption = " ";
                        System.Drawing.Size tmpSize = TextSplitter.Split(Caption, FontStyle.ToString(), Fontname, FontSize, Width, MRO_CONTEXT.DU_Print);
                        if (tmpSpan < tmpSize.Height)
                        {
                            Height = tmpSize.Height + 10;
                        }
                        else
                        {
                            Height = tmpSpan + 10;
                        }
                        break;
                    case 1:
                        // A single row is absorbed into the entry: its caption is copied, its
                        // height sets the cell height (span 20 and row height 30 give 40), and the
                        // row is removed.
                        Caption = Recordsets.RecordsetText.Rows[tmpRowsCount2 - 1].Caption;
                        if (tmpSpan < Recordsets.RecordsetText.LastRow.Height)
                        {
                            Height = Recordsets.RecordsetText.LastRow.Height + 10;
                        }
                        else
                        {
                            Height = tmpSpan + 10;
                        }
                        Recordsets.RecordsetText.Rows.RemoveAt(tmpRowsCount2 - 1);
                        break;
                    default:
                        Int32 tmpBottom = 0;

                        for (Int32 ii = tmpRowsCount1; ii < tmpRowsCount2; ii++)
                        {
                            Recordsets.RecordsetText.Rows[ii].TableMode = TableMode;
                            // Rows are raised one ZOrder above the entry and moved down 5 units.
                            Recordsets.RecordsetText.Rows[ii].ZOrder = ZOrder + 1;
                            Recordsets.RecordsetText.Rows[ii].BackgroundType = (int)Enu_BackGroundType.NORMAL;
                            Recordsets.RecordsetText.Rows[ii].Top = Recordsets.RecordsetText.Rows[ii].Top + 5;
                            if (Recordsets.RecordsetText.Rows[ii].TextAlign != (int)Enu_HAlignType.LEFT)
                            {
                                // Only rows that are not left-aligned are stretched to the inner
                                // cell width.
                                Recordsets.RecordsetText.Rows[ii].Width = tmpWidth;
                            }
                            if (tmpBottom < Recordsets.RecordsetText.Rows[ii].Bottom)
                            {
                                tmpBottom = Recordsets.RecordsetText.Rows[ii].Bottom;
                            }
                        }
                        Caption = " ";
                        // The height reaches the lowest row bottom plus 10; with Top 100 and
                        // bottoms of 140 and 160, it is 70.
                        Height = tmpBottom - Top + 10;
                        break;
                }
                // The entry goes in after its content rows, so the loop below collects the content
                // rows first and the entry last.
                Recordsets.RecordsetText.Rows.Add(this);
                for (Int32 ii = tmpRowsCount1; ii < Recordsets.RecordsetText.Rows.Count; ii++)
                {
                    RowTextList.Add(Recordsets.RecordsetText.Rows[ii]);
                }
            }
        }

    }
}
