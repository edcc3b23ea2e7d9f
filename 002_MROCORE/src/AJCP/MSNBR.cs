using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Manufacturer serial number of an aircraft in an effectivity set.
  /// </summary>
  public class MSNBR : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public MSNBR(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      Text = GetInnerText(XML_NODE);
    }
  }
}
