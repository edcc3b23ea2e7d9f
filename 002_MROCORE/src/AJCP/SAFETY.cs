using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Safety form text of the AJCP format; ACCONF and ACCONF2 print it under their tables.
  /// </summary>
  public class SAFETY : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public SAFETY(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      Text = GetInnerText(XML_NODE);
    }
  }
}
