/*
 * Stamp number element, drawn by the base TextOnly display as one row.
 */
using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Number of an authority stamp.
  /// </summary>
  public class NUMBER : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public NUMBER(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      // When this is non-empty, Perform does not read the node's text again.
      Text = GetInnerText(XML_NODE);
    }
  }
}
