using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Production planning section of an engineering order.
  /// </summary>
  public class PRODUCTPLANNING : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public PRODUCTPLANNING(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
