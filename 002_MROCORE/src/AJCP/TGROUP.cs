using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Group of a CALS table: the columns share the width by their COLWIDTH weights, the THEAD rows
  /// use the header cell style and the TBODY rows the style of their column; an ENTRY covers the
  /// columns from NAMEST (or COLNAME) to NAMEEND, and MOREROWS extends it down.
  /// </summary>
  public class TGROUP : AJCP_ELEMENT
  {
    private List<CALS_ColSpec> m_ColSpecs = new List<CALS_ColSpec>();

    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }

    public TGROUP(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      foreach (XmlNode l_ColSpec in XML_NODE.SelectNodes("COLSPEC"))
      {
        m_ColSpecs.Add(new CALS_ColSpec(l_ColSpec, m_ColSpecs.Count));
      }
      int l_Cols;
      int.TryParse(GetAttributeValue("COLS"), out l_Cols);
      while (m_ColSpecs.Count < l_Cols)
      {
        m_ColSpecs.Add(new CALS_ColSpec(1, m_ColSpecs.Count));
      }
      if (m_ColSpecs.Count == 0) m_ColSpecs.Add(new CALS_ColSpec(1, 0));
    }

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

      double l_TotalWeight = 0;
      foreach (CALS_ColSpec l_Col in m_ColSpecs) l_TotalWeight += l_Col.Weight;
      int l_ColLeft = 0;
      foreach (CALS_ColSpec l_Col in m_ColSpecs)
      {
        l_Col.ColLeft = l_ColLeft;
        l_Col.ColWidth = (int)(p_Width * l_Col.Weight / l_TotalWeight);
        l_ColLeft += l_Col.ColWidth;
      }

      // Row index up to which each column is taken by an entry spanning rows.
      int[] l_BusyUntilRow = new int[m_ColSpecs.Count];
      List<CALS_Entry> l_Spanning = new List<CALS_Entry>();
      int l_RowIndex = 0;
      foreach (XmlNode l_RowNode in XML_NODE.SelectNodes("THEAD/ROW|TBODY/ROW|TFOOT/ROW"))
      {
        bool l_isHeader = (l_RowNode.ParentNode.Name == "THEAD");
        List<CALS_Entry> l_Entries = new List<CALS_Entry>();
        int l_Col = 0;
        int l_RowBottom = p_Top;
        foreach (XmlNode l_EntryNode in l_RowNode.SelectNodes("ENTRY"))
        {
          while (l_Col < m_ColSpecs.Count && l_BusyUntilRow[l_Col] > l_RowIndex) l_Col++;
          int l_Start = ColumnIndex(GetAttributeValue(l_EntryNode, "COLNAME"), l_Col);
          l_Start = ColumnIndex(GetAttributeValue(l_EntryNode, "NAMEST"), l_Start);
          int l_End = ColumnIndex(GetAttributeValue(l_EntryNode, "NAMEEND"), l_Start);
          if (l_Start >= m_ColSpecs.Count) break;
          if (l_End < l_Start || l_End >= m_ColSpecs.Count) l_End = l_Start;
          int l_MoreRows;
          int.TryParse(GetAttributeValue(l_EntryNode, "MOREROWS"), out l_MoreRows);

          CALS_Entry l_Entry = new CALS_Entry(l_isHeader ? StyleEnum.Cell_Header : m_ColSpecs[l_Start].Style);
          l_Entry.ContentNode = l_EntryNode;
          l_Entry.isActive = true;
          l_Entry.Left = p_Left + m_ColSpecs[l_Start].ColLeft;
          l_Entry.Width = m_ColSpecs[l_End].ColRight - m_ColSpecs[l_Start].ColLeft;
          l_Entry.ColSpanRange = l_End - l_Start;
          l_Entry.RowSpanRange = l_MoreRows;
          l_Entry.TableMode = l_isHeader ? TableModeEnum.Header : TableModeEnum.Body;
          l_Entry.Perform(p_Top, DUContext);
          l_Entry.isProcessed = true;

          for (int l_Index = l_Start; l_Index <= l_End; l_Index++) l_BusyUntilRow[l_Index] = l_RowIndex + l_MoreRows + 1;
          if (l_MoreRows > 0)
          {
            l_Spanning.Add(l_Entry);
          }
          else
          {
            l_Entries.Add(l_Entry);
            if (l_Entry.Bottom > l_RowBottom) l_RowBottom = l_Entry.Bottom;
          }
          l_Col = l_End + 1;
        }
        // Cells of one row take the height of the highest one.
        foreach (CALS_Entry l_Entry in l_Entries) l_Entry.Height = l_RowBottom - l_Entry.Top;
        p_Top = l_RowBottom;
        l_RowIndex++;
      }
      // Entries spanning rows reach at least the bottom of the rows they cover.
      foreach (CALS_Entry l_Entry in l_Spanning)
      {
        if (l_Entry.Bottom < p_Top) l_Entry.Height = p_Top - l_Entry.Top;
        if (l_Entry.Bottom > p_Top) p_Top = l_Entry.Bottom;
      }
      return p_Top;
    }

    private int ColumnIndex(string i_ColName, int i_Default)
    {
      if (i_ColName == "") return i_Default;
      foreach (CALS_ColSpec l_Col in m_ColSpecs)
      {
        if (l_Col.ColName == i_ColName) return l_Col.Index;
      }
      return i_Default;
    }
  }
}
