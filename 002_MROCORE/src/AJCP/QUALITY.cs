using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Quality form text of the AJCP format; DUPLICATE prints it in the inspection block.
  /// </summary>
  public class QUALITY : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public QUALITY(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      Text = GetInnerText(XML_NODE);
    }
  }
}
