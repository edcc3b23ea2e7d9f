/*
 * Amendment element whose text the base TextOnly display writes as a row.
 */
using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Amendment of an authority stamp.
  /// </summary>
  public class AMENDEMENT : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public AMENDEMENT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      // Newlines become spaces before the base Perform writes this text.
      Text = GetInnerText(XML_NODE);
    }
  }
}
