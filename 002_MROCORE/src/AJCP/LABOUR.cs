using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Labour requirements of an engineering order.
  /// </summary>
  public class LABOUR : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public LABOUR(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
