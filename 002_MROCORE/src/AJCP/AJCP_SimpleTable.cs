/*
 * Lays out a table row by row through a shared text recordset. A SimpleRow asks each of its
 * SimpleCells to draw itself at the same top, using RecordsetText.AJCP_AddRow. It then gives every
 * cell's returned ROW_Text the height of the tallest cell and returns the top for the next row.
 * Each SimpleCell holds one kind of content, fixed when it is built, and Perform picks the drawing
 * branch from it. The two small wrapper classes let the constructor tell a list of strings from a
 * list of elements by type.
 */
using System;
using System.Collections.Generic;
using static MRO.CORE.Recordsets;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class SimpleRow
    {
        List<SimpleCell> m_Cells = new List<SimpleCell>();
        public List<SimpleCell> Cells
        {
            get { return m_Cells; }
        }

        int m_Top;
        public int Top
        {
            get { return m_Top; }
        }

        int m_Height;
        public int Height
        {
            get { return m_Height; }
        }

        /// <summary>
        /// Returns the top for the next row. Example: cells of heights 30 and 45 both end up 45
        /// high, and the next top is i_Top+45 when DU_Print is set, otherwise i_Top+43.
        /// </summary>
        public int Perform(int i_Top, AJCP_DU i_DUContext)
        {
            m_Top = i_Top;
            List<ROW_Text> l_RowText = new List<ROW_Text>();
            foreach (SimpleCell l_Cell in m_Cells)
            {
                ROW_Text l_Output = l_Cell.Perform(i_Top, i_DUContext);
                if (l_Output.Height > m_Height)
                {
                    m_Height = l_Output.Height;
                }
                l_RowText.Add(l_Output);
            }

            // This second pass is needed because the tallest height is only known after every cell
            // has been drawn.
            foreach (ROW_Text l_Output in l_RowText)
            {
                l_Output.Height = m_Height;
            }

            if (MRO_CONTEXT.DU_Print)
            {
                return i_Top + m_Height;
            }
            else
            {
                // Without DU_Print the next row starts two units before this row ends, so
                // consecutive rows overlap by two.
                return i_Top + m_Height - 2;
            }
        }
    }

    public class SimpleCell
    {
        int m_Left;
        public int Left
        {
            get { return m_Left; }
        }

        int m_Width;
        public int Width
        {
            get { return m_Width; }
        }

        int m_Top;
        public int Top
        {
            get { return m_Top; }
        }

        /// <summary>
        /// Holds a real value only after Perform has set m_Top and m_Height.
        /// </summary>
        public int Bottom
        {
            get
            {
                return m_Top + m_Height;
            }
        }

        int m_Height;
        public int Height
        {
            get { return m_Height; }
        }

        int m_Zorder;
        public int ZOrder
        {
            get { return m_Zorder; }
        }

        StyleEnum m_Style;
        string m_Text;
        XmlNode m_Node;
        AJCP_ELEMENT m_Element;
        SimpleTable m_Table;
        public string ExtraText = "";

        /// <summary>
        /// True only for string or XmlNode content, so cells holding an element, a table or a list
        /// report false here.
        /// </summary>
        public bool isValid
        {
            get
            {
                return (m_Text != null || m_Node != null);
            }
        }

        TableModeEnum m_Mode = TableModeEnum.Body;

        List<AJCP_ELEMENT> m_AtaElementList;
        List<string> m_StringList;

        /// <summary>
        /// Only the first matching content type is stored. An unrecognised type leaves every
        /// content field null, so Perform draws a blank cell. An empty string becomes a single
        /// space. Left and width are fixed here, while the top is only known when Perform runs.
        /// </summary>
        public SimpleCell(StyleEnum i_Style, Object i_Content, int i_Left, int i_Width, TableModeEnum i_Mode)
        {

            if (i_Content is String)
            {
                m_Text = i_Content.ToString();
                if (m_Text == "")
                {
                    m_Text = " ";
                }
            }
            else if (i_Content is XmlNode)
            {
                m_Node = (XmlNode)i_Content;
            }
            else if (i_Content is AJCP_ELEMENT)
            {
                m_Element = (AJCP_ELEMENT)i_Content;
            }
            else if (i_Content is SimpleTable)
            {
                m_Table = (SimpleTable)i_Content;
            }
            else if (i_Content is SimpleCell_ContentListString)
            {
                m_StringList = ((SimpleCell_ContentListString)i_Content).ContentList;
            }
            else if (i_Content is SimpleCell_ContentListElement)
            {
                m_AtaElementList = ((SimpleCell_ContentListElement)i_Content).ContentList;
            }
            m_Style = i_Style;
            m_Mode = i_Mode;
            m_Left = i_Left;
            m_Width = i_Width;
        }

        /// <summary>
        /// Each branch draws its content from i_Top+5, then takes one ROW_Text as the cell's
        /// output. Its height is the content's extent below i_Top plus 10, and its width is the
        /// full cell width. Example: list items ending at i_Top+40 give a height of 50.
        /// </summary>
        public ROW_Text Perform(int i_Top, AJCP_DU i_DUContext)
        {
            m_Top = i_Top;

            ROW_Text l_Output = null;

            if (m_Text != null)
            {
                // The text is drawn two units narrower than the cell, and the output width is then
                // reset to the full m_Width.
                l_Output = RecordsetText.AJCP_AddRow(m_Style, m_Text, i_Top + 5, m_Left, m_Width - 2, 0);
                l_Output.Height = l_Output.Height + 10;
                l_Output.Width = m_Width;
                l_Output.TableMode = m_Mode;
                l_Output.TableExtraCaption = ExtraText;
                m_Zorder = l_Output.ZOrder;
                m_Height = l_Output.Height;
                return l_Output;
            }

            else if (m_StringList != null)
            {
                int l_Top = i_Top + 5;
                foreach (string l_Item in m_StringList)
                {
                    // Each item starts at the previous item's Bottom, so the list stacks downward.
                    l_Top = RecordsetText.AJCP_AddRow(m_Style, l_Item, l_Top, m_Left, m_Width - 2, 0).Bottom;
                }             

                // A blank row spanning the cell becomes the returned output, and its height is
                // stretched over the stacked items.
                l_Output = RecordsetText.AJCP_AddRow(m_Style, " ", i_Top + 5, m_Left, m_Width, -1);
                l_Output.Height = l_Top - i_Top + 10;
                l_Output.Width = m_Width;
                l_Output.TableMode = m_Mode;
                m_Zorder = l_Output.ZOrder;
                m_Height = l_Output.Height;
                return l_Output;
            }

            else if (m_Node != null && i_DUContext != null)
            {

                // The element made from the node is inset by five on each side: left+5 and
                // width-10.
                int l_Top = AJCP_ELEMENT.GetElementFromNode(m_Node, null).Perform(i_Top + 5, m_Left + 5, m_Width - 10);
                l_Output = RecordsetText.AJCP_AddRow(m_Style, " ", i_Top + 5, m_Left, m_Width, -1);
                l_Output.Height = l_Top - i_Top + 10;
                l_Output.Width = m_Width;
                l_Output.TableMode = m_Mode;
                m_Zorder = l_Output.ZOrder;
                m_Height = l_Output.Height;
                return l_Output;
            }
            else if (m_Element != null || m_Table != null)
            {
                int l_Top = i_Top;
                if (m_Element != null)
                {
                    l_Top = m_Element.Perform(i_Top + 5, m_Left + 1, m_Width - 2);
                }
                else
                {
                    // The nested table lays itself out through its own Perform, and the value it
                    // returns is taken as the content's bottom.
                    l_Top = m_Table.Perform(null);
                }
               
                
                l_Output = RecordsetText.AJCP_AddRow(m_Style, " ", i_Top + 5, m_Left, m_Width, -1);
                l_Output.Height = l_Top - i_Top + 10;
                l_Output.Width = m_Width;
                l_Output.TableMode = m_Mode;
                m_Zorder = l_Output.ZOrder;
                m_Height = l_Output.Height;
                return l_Output;
            }

            else if (m_AtaElementList != null)
            {
                int l_Top = i_Top +5;
                foreach (AJCP_ELEMENT l_Element in m_AtaElementList)
                {
                    // Null or invalid elements are skipped and leave l_Top unchanged. An empty
                    // list gives l_Top = i_Top+5 and a height of 15.
                    if (l_Element != null && l_Element.isValid)
                    {
                        l_Top = l_Element.Perform(l_Top, m_Left + 1, m_Width - 2);
                    }
                }
                l_Output = RecordsetText.AJCP_AddRow(m_Style, " ", i_Top + 5, m_Left, m_Width - 2, -1);
                l_Output.Height = l_Top - i_Top + 10;
                l_Output.Width = m_Width;
                l_Output.TableMode = m_Mode;
                m_Zorder = l_Output.ZOrder;
                m_Height = l_Output.Height;
                return l_Output;
            }

            else
            {
                l_Output = RecordsetText.AJCP_AddRow(m_Style, " ", i_Top + 5, m_Left, m_Width, -1);
                // With no content, the height is the blank row's own Bottom minus i_Top, plus 10.
                l_Output.Height = l_Output.Bottom - i_Top + 10;
                l_Output.Width = m_Width;
                l_Output.TableMode = m_Mode;
                m_Zorder = l_Output.ZOrder;
                m_Height = l_Output.Height;
                return l_Output;
            }
        }

    }

    /// <summary>
    /// Wrapping the list in a distinct type lets the SimpleCell constructor store it as a string
    /// list.
    /// </summary>
    public class SimpleCell_ContentListString
    {
        List<string> m_ContentList;
        public List<string> ContentList
        {
            get { return m_ContentList; }
        }

        public SimpleCell_ContentListString(List<string> i_ContentList)
        {
            m_ContentList = i_ContentList;
        }
    }

    /// <summary>
    /// Wrapping the list in a distinct type lets the SimpleCell constructor store it as an element
    /// list that Perform draws one by one.
    /// </summary>
    public class SimpleCell_ContentListElement
    {
        List<AJCP_ELEMENT> m_ContentList;
        public List<AJCP_ELEMENT> ContentList
        {
            get { return m_ContentList; }
        }

        public SimpleCell_ContentListElement(List<AJCP_ELEMENT> i_ContentList)
        {
            m_ContentList = i_ContentList;
        }
    }
}
