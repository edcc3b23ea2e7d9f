/*
 * Container element of the consumable markup, allowed under PARA and CONSUME, with the number,
 * MRN, name and REFINT elements as children. Its screen and PDF rendering add nothing beyond the
 * display checks and then defer to the base element's layout.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CON: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Unknown;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("PARA"); list.Add("CONSUME");  return list; } }
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("CONNBR"); list.Add("MRN"); list.Add("CONNAME"); list.Add("REFINT"); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }
    public CON(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
      if (!isValid) return;
	}
  
    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      // When the display check fails, the incoming top is returned unchanged, so this element adds
      // no height.
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.Perform(i_Top, i_Left, i_Width);
    }

    public override int PDFPerform(int i_Top, int i_Left, int i_Width)
    {
      // Same gate for PDF output, using the PDF-specific initialisation before the base element
      // lays it out.
      if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.PDFPerform(i_Top, i_Left, i_Width);
    }

  }
}
