/*
 * Text-only element under CONREQ whose inner text is captured into Text when it is constructed. On
 * screen it draws nothing and only passes back the position, while PDF output is delegated to the
 * base element. CONREQ writes each CONDATA child's InnerText straight into a row rather than
 * creating this class.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CONDATA: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Unknown;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("CONREQ");  return list; } }
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("#PCDATA"); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }
    public CONDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
      if (!isValid) return;
      // Text is assigned only after the validity check passes.
      Text = GetInnerText(XML_NODE);
    }
  
    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      // Returns Top as InitDisplay left it, so this element adds no height on screen.
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

      //ConnBoxes Should not be displayed like that.
      return Top;
    }

    public override int PDFPerform(int i_Top, int i_Left, int i_Width)
    {
      if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.PDFPerform(i_Top, i_Left, i_Width);
    }
  }
}
