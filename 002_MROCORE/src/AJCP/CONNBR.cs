/*
 * Number part of a CON entry, holding plain text only. It adds no rendering of its own: Perform
 * and PDFPerform each run their display check before handing layout to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CONNBR: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Unknown;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("CON");  return list; } }
    /// <summary>
    /// Only character data is declared, matching the text-only XML mode.
    /// </summary>
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("#PCDATA"); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }
    public CONNBR(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
      if (!isValid) return;
	}
    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      // On a failed check the caller's top comes back unchanged, so nothing is drawn and no space
      // is used.
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.Perform(i_Top, i_Left, i_Width);
    }

    public override int PDFPerform(int i_Top, int i_Left, int i_Width)
    {
      if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.PDFPerform(i_Top, i_Left, i_Width);
    }
  }
}
