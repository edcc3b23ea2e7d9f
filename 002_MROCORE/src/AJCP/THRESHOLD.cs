/*
 * Holds the threshold of an authority stamp as text-only content. Text takes the node's inner
 * text, set only when isValid holds after the base constructor.
 */
using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Threshold of an authority stamp.
  /// </summary>
  public class THRESHOLD : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public THRESHOLD(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      Text = GetInnerText(XML_NODE);
    }
  }
}
