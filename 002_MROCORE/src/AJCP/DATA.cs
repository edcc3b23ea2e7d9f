/*
 * Text-only element placed under AJCPPRINT that holds character data and declares a long list of
 * attribute names, from AMSREF through ZONEDESC. Screen and PDF rendering pass their display
 * checks and then defer to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class DATA: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Unknown;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("AJCPPRINT");  return list; } }
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("#PCDATA"); return list; } }
    /// <summary>
    /// The 27 names are returned in a fresh list on every read. This is the only element in these
    /// files whose attribute list holds named entries.
    /// </summary>
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("AMSREF"); list.Add("AMTOSSNO"); list.Add("CARDTAG"); list.Add("REVNO"); list.Add("ACTYPE"); list.Add("ACREG"); list.Add("MSN"); list.Add("FSN"); list.Add("BARCODE"); list.Add("TRADE"); list.Add("TITLE"); list.Add("THRESHOLD"); list.Add("REPEAT"); list.Add("CARDTYPE"); list.Add("GROUPID"); list.Add("TRADES"); list.Add("FUNC"); list.Add("SEQNO"); list.Add("TCNO"); list.Add("REVDATE"); list.Add("PRINTEDAT"); list.Add("PRINTDATE"); list.Add("PRINTTIME"); list.Add("ZONE"); list.Add("MEN"); list.Add("MANHOURS"); list.Add("ZONEDESC");  return list; } }
    public DATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
      if (!isValid) return;
	}

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      // On a failed check the incoming top is returned and nothing is drawn.
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.Perform(i_Top, i_Left, i_Width);
    }

    public override int PDFPerform(int i_Top, int i_Left, int i_Width)
    {
      // Same gate for PDF output, before base rendering.
      if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.PDFPerform(i_Top, i_Left, i_Width);
    }
  }
}
