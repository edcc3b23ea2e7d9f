/*
 * Container for consumable entries, accepted under the I, R, OP, PRO, REM and REF item families at
 * levels 1 to 4 and under PARA, with CON, REC and UNT as children. It has no rendering of its own:
 * once the screen or PDF display check succeeds, drawing its content is left to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CONSUME: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Unknown;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    /// <summary>
    /// Rebuilt on every read, so callers may alter the returned list without changing later
    /// results. The names cover each item family at levels 1 to 4, plus PARA.
    /// </summary>
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("I1ITEM"); list.Add("I2ITEM"); list.Add("I3ITEM"); list.Add("I4ITEM");  list.Add("R1ITEM"); list.Add("R2ITEM"); list.Add("R3ITEM"); list.Add("R4ITEM"); list.Add("OP1ITEM"); list.Add("OP2ITEM"); list.Add("OP3ITEM"); list.Add("OP4ITEM"); list.Add("PRO1ITEM"); list.Add("PRO2ITEM"); list.Add("PRO3ITEM"); list.Add("PRO4ITEM"); list.Add("REM1ITEM"); list.Add("REM2ITEM"); list.Add("REM3ITEM"); list.Add("REM4ITEM");list.Add("REF1ITEM"); list.Add("REF2ITEM"); list.Add("REF3ITEM");list.Add("REF4ITEM"); list.Add("PARA");  return list; } }
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("CON"); list.Add("REC"); list.Add("UNT"); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }
    public CONSUME(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
      if (!isValid) return;
	}

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      // A failed check returns i_Top unchanged, so the consumable list occupies no space.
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
