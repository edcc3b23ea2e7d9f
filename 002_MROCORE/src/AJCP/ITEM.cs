using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Item of an access, configuration or requirement list: its text, and the lines of that text as
  /// written in the source (TASKRQ puts one line a table row).
  /// </summary>
  public class ITEM : AJCP_ELEMENT
  {
    private List<string> m_TextLines = new List<string>();
    public List<string> TextLines { get { return m_TextLines; } }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public ITEM(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
      if (!isValid) return;
      Text = GetInnerText(XML_NODE).Trim();
      string l_Text = XML_NODE.InnerText.Trim();
      if (l_Text == "") return;
      foreach (string l_Line in l_Text.Split('\n'))
      {
        m_TextLines.Add(l_Line.TrimEnd('\r'));
      }
    }
  }
}
