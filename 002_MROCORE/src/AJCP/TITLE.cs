using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Title of a list, table or section, drawn bold.
  /// </summary>
  public class TITLE : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public TITLE(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      ElementStyleName = StyleEnum.Bold;
      Text = GetInnerText(XML_NODE).Trim();
    }
  }
}
