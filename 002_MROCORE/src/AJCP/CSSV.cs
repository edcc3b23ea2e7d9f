/*
 * Text-only element that may appear only under SUBEFF. It holds character data and renders nothing
 * by itself: screen and PDF output each pass a display check before the base element lays it out.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CSSV: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Unknown;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("SUBEFF");  return list; } }
    /// <summary>
    /// Only character data is declared for this text-only element.
    /// </summary>
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("#PCDATA"); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }
    public CSSV(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
      if (!isValid) return;
	}

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      // If the check fails, the caller's top is returned as given, so no space is consumed.
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.Perform(i_Top, i_Left, i_Width);
    }

    public override int PDFPerform(int i_Top, int i_Left, int i_Width)
    {
      // Same order for PDF: check first, then base rendering.
      if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.PDFPerform(i_Top, i_Left, i_Width);
    }
  }
}
