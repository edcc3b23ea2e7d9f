using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Technical records section of an engineering order.
  /// </summary>
  public class TECHREC : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public TECHREC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
