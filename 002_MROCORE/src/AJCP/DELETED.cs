/*
 * Empty element that may appear under TASKCARD, PGBLK, TASK, SUBTASK, TABDAT, GRAPHIC, SHEET,
 * INSTSECT and APPEND. It carries no content and no named attributes, and once their display
 * checks pass, screen and PDF rendering are both left to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class DELETED: AJCP_ELEMENT
  {
	public override string ProcessedBy { get{ return "";} }
	public override DevStatusEnum DevStatus {get{ return DevStatusEnum.Unknown;} }
    /// <summary>
    /// Empty mode matches the child list, which names no element.
    /// </summary>
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Empty; } }
    public override List<string> AncestorLayouts { get { List<string> list = new List<string>(); list.Add("AJCPPUB");  return list; } }
    public override List<string> ParentElements {    get { List<string> list = new List<string>(); list.Add("TASKCARD"); list.Add("PGBLK"); list.Add("TASK"); list.Add("SUBTASK"); list.Add("TABDAT"); list.Add("GRAPHIC"); list.Add("SHEET"); list.Add("INSTSECT"); list.Add("APPEND");  return list; } }
    public override List<string> ChildsLists { get { List<string> list = new List<string>();list.Add(""); return list; } }
    public override List<string> AttributesList { get { List<string> list = new List<string>(); list.Add("");  return list; } }
    public DELETED(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
	{
      if (!isValid) return;
	}

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {
      // A failed check returns i_Top unchanged, so the element takes no space.
      if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.Perform(i_Top, i_Left, i_Width);
    }

    public override int PDFPerform(int i_Top, int i_Left, int i_Width)
    {
      // The PDF path applies the same gate before base rendering.
      if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
      return base.PDFPerform(i_Top, i_Left, i_Width);
    }

  }
}
