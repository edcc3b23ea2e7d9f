using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Footnote of a table, drawn below it: its number (MARK, or the one the table gives it) left of
  /// its text.
  /// </summary>
  public class FTNOTE : AJCP_ELEMENT
  {
    public string NoteNbr = "";
    /// <summary>
    /// Id the REFINT of the table point at (FTNOTEID, else KEY).
    /// </summary>
    public string NoteId
    {
      get { return (GetAttributeValue("FTNOTEID") != "") ? GetAttributeValue("FTNOTEID") : GetAttributeValue("KEY"); }
    }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Mixed; } }
    public FTNOTE(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      NoteNbr = GetAttributeValue("MARK");
    }

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      ROW_Text l_Row = AddRow(StyleEnum.Default, (NoteNbr != "") ? NoteNbr : " ", p_Top, p_Left, AJCP_Bullet.BULLET_WIDTH);
      p_Left += AJCP_Bullet.BULLET_WIDTH;
      p_Width -= AJCP_Bullet.BULLET_WIDTH;
      p_Top = PerformTextGroup();
      return (p_Top < l_Row.Bottom) ? l_Row.Bottom : p_Top;
    }
  }
}
