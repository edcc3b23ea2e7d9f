using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Engine data of a component effectivity set.
  /// </summary>
  public class ENGDATA : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public ENGDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      Text = GetInnerText(XML_NODE);
    }
  }
}
