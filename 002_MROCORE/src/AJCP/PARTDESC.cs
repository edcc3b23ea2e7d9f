/*
 * Holds a spare's part description as text-only content. Once the base constructor leaves isValid
 * set, Text takes the node's inner text.
 */
using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Part description of a spare.
  /// </summary>
  public class PARTDESC : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public PARTDESC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      Text = GetInnerText(XML_NODE);
    }
  }
}
