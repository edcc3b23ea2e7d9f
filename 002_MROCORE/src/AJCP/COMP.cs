/*
 * Renders a compliance block as a table. When the element has an ISEMPTY child or no child nodes
 * at all, it writes a single "None" row. Otherwise, while the shared table id is set to "COMP", it
 * emits a bold header row, then one body row per COMPDATA child, then the rows produced from the
 * COMPHGLT text group. Rows from the highlight group are retagged as body rows by index range, and
 * the table id is cleared before the new vertical position is returned.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class COMP: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "Devone";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.InProgress;} }
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("APPROVAL"); list.Add("EFFLIST"); list.Add("MAINHEAD"); list.Add("CCHEAD"); list.Add("HAZMTLST"); list.Add("HAZMT"); list.Add("MPDITEM"); list.Add("TASKPROC"); list.Add("PGBLK"); list.Add("PBFMATR"); list.Add("PRCITEM"); list.Add("TASK"); list.Add("TPREREQ"); list.Add("PRETOPIC"); list.Add("TOPIC"); list.Add("SUBTASK"); list.Add("LIST1"); list.Add("LIST2"); list.Add("LIST3"); list.Add("LIST4"); list.Add("LIST5"); list.Add("LIST6"); list.Add("LIST7"); list.Add("TABDAT"); list.Add("EFFXREF"); list.Add("TABLE"); list.Add("GRAPHIC"); list.Add("SHEET"); list.Add("EO"); list.Add("SEWC"); list.Add("MATINFO"); list.Add("INSTR"); list.Add("INSTSECT"); list.Add("APPEND");return list; } }
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add("COMPDATA"); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }
    public COMP(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
      if (!isValid) return;
      Text = GetInnerText(XML_NODE);
	}
  
    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

      // Any child node counts toward ChildNodes, so an element holding only text still takes the
      // table path. The empty branch returns before the table id is set, so it leaves the id
      // untouched.
      if (XML_NODE.SelectSingleNode("ISEMPTY") != null || XML_NODE.ChildNodes.Count == 0)
      {
        Top = AddRow(StyleEnum.Default,"None", Top, Left, Width).Bottom;
        return Top;
      }

      MRO_CONTEXT.TableId = "COMP";
      //Add the headers
      Top = AddRow(StyleEnum.Bold, "", Top, Left, Width).Bottom;
      LastRow.Width = Width;
      LastRow.TableMode = TableModeEnum.Header;
      LastRow.TableExtraCaption = "COMPLIANCE";

      
      foreach (XmlNode xnCompData in XML_NODE.SelectNodes("COMPDATA"))
      {
        Top = AddRow(StyleEnum.Default, xnCompData.InnerText, Top, Left, Width).Bottom;
        LastRow.TableMode = TableModeEnum.Body;
      }


      // Rows are counted before the highlight group runs, so that only the rows it appends get
      // retagged. With 10 rows before and 13 after, indices 10 to 12 become Body.
      int RANGE_START = Recordsets.RecordsetText.Rows.Count;
      Top = PerformTextGroup(XML_NODE.SelectSingleNode("COMPHGLT"));

      for (int i = RANGE_START; i < Recordsets.RecordsetText.Rows.Count; i++)
      {
        Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Body;
      }

      // This reset happens only on the populated path, so the table id stays "COMP" just while
      // this table's rows are emitted.
      MRO_CONTEXT.TableId = "";
      return Top;
    }

  }
}
