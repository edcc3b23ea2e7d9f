/*
 * Declares a text-only AJCPPUB element. It may sit under task-level parents such as TASK, SUBTASK,
 * GRAPHIC and SHEET, and under WEIGHT, MOMENT and ELECLOAD. It holds only character data. Both
 * render paths set up the drawing area and then pass the layout and the returned next top position
 * to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class COMMENT : AJCP_ELEMENT
  {
    public override string ProcessedBy => "";

    public override DevStatusEnum DevStatus => DevStatusEnum.Unknown;

    public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.TextOnly;

    public override List<string> AncestorLayouts
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("AJCPPUB");
        return tmp;
      }
    }

    /// <summary>
    /// Seven parents are allowed. A fresh list is built on each read, so editing the returned list
    /// leaves later reads unchanged.
    /// </summary>
    public override List<string> ParentElements
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("TASK");
        tmp.Add("SUBTASK");
        tmp.Add("GRAPHIC");
        tmp.Add("SHEET");
        tmp.Add("WEIGHT");
        tmp.Add("MOMENT");
        tmp.Add("ELECLOAD");
        return tmp;
      }
    }

    public override List<string> ChildsLists
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("#PCDATA");
        return tmp;
      }
    }

    public override List<string> AttributesList
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("");
        return tmp;
      }
    }

    public COMMENT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
      : base(i_Node, i_ParentElement)
    {

      if (!p_isValid)
        return;
    }

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {

      // ---------------------------------------------------------------------
      // Initialisation de la zone graphique
      // ---------------------------------------------------------------------
      if (!InitDisplay(i_Top, i_Left, i_Width))
        return i_Top;

      return base.Perform(i_Top, i_Left, i_Width);

    }

    /// <summary>
    /// PDF rendering follows the same order as Perform. It prepares the area with PDFInitDisplay,
    /// returns i_Top unchanged on failure and otherwise hands off to base.PDFPerform.
    /// </summary>
    public override int PDFPerform(int i_Top, int i_Left, int i_Width)
    {

      // ---------------------------------------------------------------------
      // Initialisation de la zone graphique
      // ---------------------------------------------------------------------
      if (!PDFInitDisplay(i_Top, i_Left, i_Width))
        return i_Top;

      return base.PDFPerform(i_Top, i_Left, i_Width);
    }

  }
}
