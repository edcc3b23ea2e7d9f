using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Graphic reference of a procedure step: its title and sheet references as text.
  /// </summary>
  public class GRAPHIC : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public GRAPHIC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
