/*
 * Renders the content of a CONREQ block under APPROVAL. An element with an ISEMPTY child or no
 * child nodes yields one "None" row. Otherwise each CONDATA child becomes a row of its raw inner
 * text, followed by whatever the CONHGLT text group produces. Unlike the compliance table, it sets
 * no table id or row modes.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CONREQ: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "DD";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Done;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("APPROVAL");  return list; } }
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("CHGDESC"); list.Add("CONDATA"); list.Add("ISEMPTY"); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }

    /// <summary>
    /// No validity check is made here, so construction does nothing beyond the base constructor.
    /// </summary>
    public CONREQ(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
    }

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

      // A CHGDESC child alone also counts as a child node, so such an element takes the row path
      // and produces no CONDATA rows.
      if (XML_NODE.SelectSingleNode("ISEMPTY") != null || XML_NODE.ChildNodes.Count == 0)
      {
        Top = AddRow(StyleEnum.Default,"None", Top, Left, Width).Bottom;
        return Top;
      }

      foreach (XmlNode xnCONDATA in XML_NODE.SelectNodes("CONDATA"))
      {
        Top = AddRow(StyleEnum.Default, xnCONDATA.InnerText, Top, Left, Width).Bottom;
      }



      Top = PerformTextGroup( XML_NODE.SelectSingleNode("CONHGLT") );


      return Top;
      
    }
  }
}
