/*
 * Declares an empty AJCPPUB element that may stand under any of ten structural parents, from
 * TASKCARD and PGBLK down to SHEET and AJCPCONTEXT. It declares no content of its own. Its two
 * render paths prepare the drawing area and then leave the layout and the returned next top
 * position to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class COCEND : AJCP_ELEMENT
  {
    public override string ProcessedBy => "";

    public override DevStatusEnum DevStatus => DevStatusEnum.Unknown;

    /// <summary>
    /// Empty mode matches ChildsLists, whose only entry is an empty string rather than an element
    /// name.
    /// </summary>
    public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.Empty;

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
    /// This list matches COCST's entry for entry, so both elements are accepted under the same
    /// parents.
    /// </summary>
    public override List<string> ParentElements
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("TASKCARD");
        tmp.Add("PGBLK");
        tmp.Add("PRCITEM1");
        tmp.Add("PRCITEM2");
        tmp.Add("PRCITEM3");
        tmp.Add("TASK");
        tmp.Add("SUBTASK");
        tmp.Add("GRAPHIC");
        tmp.Add("SHEET");
        tmp.Add("AJCPCONTEXT");
        return tmp;
      }
    }

    public override List<string> ChildsLists
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("");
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

    public COCEND(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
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
    /// On the PDF side too, a failed PDFInitDisplay returns i_Top, so the element uses no height.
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
