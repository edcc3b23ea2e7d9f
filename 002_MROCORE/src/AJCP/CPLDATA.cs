/*
 * Text-only entry of a CPLLIST whose inner text is read once, at construction, into Text. CPLLIST
 * builds one of these per CPLDATA child just to take that Text for its row, and this class adds no
 * rendering of its own.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CPLDATA: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "DD";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Done;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("CPLLIST");  return list; } }
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("#PCDATA"); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }
    public CPLDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
      if (!isValid) return;
      // Skipped for invalid nodes, leaving Text unassigned by this constructor.
      Text = GetInnerText(XML_NODE);
    }
  }
}
