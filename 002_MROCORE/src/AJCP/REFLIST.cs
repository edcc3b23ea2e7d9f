using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Controlling references of an engineering order.
  /// </summary>
  public class REFLIST : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public REFLIST(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
