using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
  /// <summary>
  /// Picture list recordset
  /// </summary>
  public class RS_PictureList : TalledorRecordset
  {
    /// <summary>
    /// Recordset name used by the base class when writing; the view side looks the list up under
    /// this name.
    /// </summary>
    override public string Name
    { get
      { 
        return "TEXT_LIST_PICTURE";
      }
    }

    /// <summary>
    /// return Rows of the picture list
    /// </summary>
    public List<ROW_PictureListItem> Rows
    {
      get { return m_Rows; }
    }

    private List<ROW_PictureListItem> m_Rows = new List<ROW_PictureListItem>();

    /// <summary>
    /// constructor
    /// </summary>
    public RS_PictureList()
    {
    }

    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="i_Source"></param>
    /// <param name="i_WriteXml"></param>
    public RS_PictureList(RS_PictureList i_Source, bool i_WriteXml)
    {
      // Each row is copied through its copy constructor, so later changes to the source list do
      // not alter this one.
      foreach (ROW_PictureListItem L_RowSource in i_Source.Rows)
      {
        m_Rows.Add(new ROW_PictureListItem(L_RowSource));
      }
      if (i_WriteXml)
      {
        XMLWrite();
      }
    }

    /// <summary>
    /// clean methode
    /// </summary>
    public override void Clean()
    {
      // Rows are dropped before the collect so the released items can be reclaimed.
      m_Rows.Clear();
      WGC.Collect();
    }

    /// <summary>
    /// init methode
    /// </summary>
    public override void Init()
    {
      Clean();
      XMLWrite();
    }

    /// <summary>
    /// XMLWrite methode
    /// </summary>
    public override void XMLWrite()
    {
      BeginWrite();
      foreach (ROW_PictureListItem L_Row in m_Rows)
      {
        L_Row.XMLWrite(p_RSWriter);
      }
      EndWrite();
    }

    /// <summary>
    /// get the row with the given sender id
    /// </summary>
    /// <param name="i_SenderId">sender id searched</param>
    /// <returns>sender row</returns>
    public ROW_PictureListItem GetRowBySenderId(int i_SenderId)
    {
      // Stays null when no row has the sender id; callers must check for null.
      ROW_PictureListItem L_Row = null;
      foreach (ROW_PictureListItem L_RowItem in m_Rows)
      {
        // Only the first row with a matching sender id is returned, even if several share it.
        if (L_RowItem.SenderID == i_SenderId)
        {
          L_Row = L_RowItem;
          break;
        }
      }
      return L_Row;
    }
  }
}
