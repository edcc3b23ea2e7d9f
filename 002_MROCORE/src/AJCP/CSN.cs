/*
 * Complex-text element allowed under the four-level item families, PARA, EXPD and SUBEFF. It may
 * mix text with SFPIPC, EXPIPC, DESC, REC, PBY, PNR and NHAEIPC children. The class only declares
 * this structure: screen and PDF rendering each pass a display check and then defer to the base
 * element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CSN: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Unknown;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.ComplexText; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    /// <summary>
    /// Rebuilt as a new list on each read, so callers may alter what they receive without changing
    /// later results.
    /// </summary>
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("I1ITEM"); list.Add("I2ITEM"); list.Add("I3ITEM"); list.Add("I4ITEM"); list.Add("R1ITEM"); list.Add("R2ITEM"); list.Add("R3ITEM"); list.Add("R4ITEM"); list.Add("OP1ITEM"); list.Add("OP2ITEM"); list.Add("OP3ITEM"); list.Add("OP4ITEM"); list.Add("PRO1ITEM"); list.Add("PRO2ITEM"); list.Add("PRO3ITEM"); list.Add("PRO4ITEM"); list.Add("REM1ITEM");list.Add("REM2ITEM"); list.Add("REM3ITEM"); list.Add("REM4ITEM");list.Add("REF1ITEM"); list.Add("REF2ITEM"); list.Add("REF3ITEM");list.Add("REF4ITEM");list.Add("PARA");list.Add("EXPD");list.Add("SUBEFF"); return list; } }
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("#PCDATA"); list.Add("SFPIPC"); list.Add("EXPIPC"); list.Add("DESC"); list.Add("REC"); list.Add("PBY"); list.Add("PNR"); list.Add("NHAEIPC"); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }
    public CSN(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
      if (!isValid) return;
	}

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      // Returns i_Top unchanged when the display check fails, skipping base rendering.
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.Perform(i_Top, i_Left, i_Width);
    }

    public override int PDFPerform(int i_Top, int i_Left, int i_Width)
    {
      // The PDF path uses its own initialisation check before delegating.
      if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.PDFPerform(i_Top, i_Left, i_Width);
    }
  }
}
