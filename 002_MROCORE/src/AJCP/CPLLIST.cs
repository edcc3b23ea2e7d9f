/*
 * Lists the CPLDATA entries of a SUMMARY. When an ISEMPTY child is present or there are no child
 * nodes, a single "None" row is written. Otherwise each CPLDATA child is wrapped in a CPLDATA
 * object, and its captured text becomes one default-style row. Each row's bottom becomes the next
 * row's top, so rows stack in document order.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CPLLIST: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Unknown;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("SUMMARY"); return list; } }
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("CHGDESC");  list.Add("CPLDATA"); list.Add("ISEMPTY"); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }
    /// <summary>
    /// No validity check is made here; CPLDATA children are only checked as they are built in
    /// Perform.
    /// </summary>
    public CPLLIST(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
    }

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

      if (XML_NODE.SelectSingleNode("ISEMPTY") != null || XML_NODE.ChildNodes.Count == 0)
      {
        Top = AddRow(StyleEnum.Default, "None", Top, Left, Width).Bottom;
        return Top;
      }

      foreach (XmlNode xnCPLDATA in XML_NODE.SelectNodes("CPLDATA"))
      {
        Top = AddRow(StyleEnum.Default, new CPLDATA(xnCPLDATA, this).Text, Top, Left, Width).Bottom;
      }

      return Top;
      
    }
  }
}
