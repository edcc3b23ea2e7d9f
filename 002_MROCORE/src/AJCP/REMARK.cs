/*
 * Holds a spare's remark as text-only content. Text is copied from the node's inner text when the
 * base constructor leaves isValid set.
 */
using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Remark on a spare.
  /// </summary>
  public class REMARK : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public REMARK(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      Text = GetInnerText(XML_NODE);
    }
  }
}
