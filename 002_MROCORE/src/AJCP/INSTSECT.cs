using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Instruction section; its number (1., 2., ...) prefixes the numbers of the items of its lists
  /// in internal references.
  /// </summary>
  public class INSTSECT : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public string SectBullet
    {
      get { return (XML_NODE.SelectNodes("preceding-sibling::INSTSECT").Count + 1).ToString() + "."; }
    }
    public INSTSECT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
