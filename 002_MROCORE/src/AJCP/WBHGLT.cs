using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Weight and balance highlight of an engineering order.
  /// </summary>
  public class WBHGLT : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public WBHGLT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
