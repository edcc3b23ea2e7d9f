using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Publications affected by an engineering order.
  /// </summary>
  public class PUBLIST : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public PUBLIST(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
