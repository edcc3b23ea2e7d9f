/*
 * Holds a spare's quantity as text-only content. Text takes the node's inner text only when
 * isValid holds after the base constructor.
 */
using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Quantity of a spare.
  /// </summary>
  public class PARTQTY : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public PARTQTY(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      Text = GetInnerText(XML_NODE);
    }
  }
}
