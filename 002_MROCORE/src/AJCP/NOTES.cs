using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Notes of an engineering order.
  /// </summary>
  public class NOTES : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public NOTES(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
