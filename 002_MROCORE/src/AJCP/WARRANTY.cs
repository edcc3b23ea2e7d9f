using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Warranty section of an engineering order.
  /// </summary>
  public class WARRANTY : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public WARRANTY(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
