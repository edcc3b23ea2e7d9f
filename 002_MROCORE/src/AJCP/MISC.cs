using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Other details of an engineering order.
  /// </summary>
  public class MISC : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public MISC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
