using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Item of a LISTn list (LnITEM): its number is drawn left of its content, which is indented by
  /// the bullet width.
  /// </summary>
  public class GEN_LxITEM : AJCP_ELEMENT
  {
    public AJCP_Bullet Bullet;
    /// <summary>
    /// Target key of the item, which internal references (REFINT) point at.
    /// </summary>
    public string Key { get { return GetAttributeValue("KEY"); } }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Mixed; } }
    public GEN_LxITEM(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }

    /// <summary>
    /// True when the item's effect covers the selected aircraft.
    /// </summary>
    public bool IsApplicable()
    {
      return isValid && MRO_CONTEXT.isCurrentEffectivityInRange(ElementEffect.Effectivity.EFFRG);
    }

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      ROW_Text l_Row = AddRow(StyleEnum.Default, (Bullet != null) ? Bullet.Bullet : "", p_Top, p_Left, AJCP_Bullet.BULLET_WIDTH);
      p_Left += AJCP_Bullet.BULLET_WIDTH;
      p_Width -= AJCP_Bullet.BULLET_WIDTH;
      p_Top = PerformTextGroup();
      if (p_Top < l_Row.Bottom) p_Top = l_Row.Bottom;
      ManageRevCocMark();
      return p_Top + StylesManager.SpaceAfter;
    }
  }
}
