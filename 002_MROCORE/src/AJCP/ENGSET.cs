using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Engine effectivity set of an effectivity list.
  /// </summary>
  public class ENGSET : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public ENGSET(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
