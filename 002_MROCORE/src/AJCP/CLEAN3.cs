/*
 * Declares a container element of the AJCPPUB layout. Its list properties set where it may appear
 * and what it may hold. Both render paths first set up their drawing area and then hand the rest
 * of the layout to the shared base element. Each render method takes a top position and returns
 * the vertical position where the next sibling starts.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CLEAN3 : AJCP_ELEMENT
  {
    #region Init

    public override string ProcessedBy => "";

    public override DevStatusEnum DevStatus => DevStatusEnum.Unknown;

    public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.Container;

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
    /// CLEAN2 is one of the allowed parents, and CLEAN4 lists CLEAN3 in turn, so these lists
    /// together form a nesting chain. A new list is built on each read, so a caller that edits the
    /// returned list changes nothing for later reads.
    /// </summary>
    public override List<string> ParentElements
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("SUBTASK");
        tmp.Add("CLEAN2");
        tmp.Add("LIST2");
        tmp.Add("L2ITEM");
        return tmp;
      }
    }

    /// <summary>
    /// The allowed children are the level-3 item kinds, LIST4, the next CLEAN level and TABLE,
    /// along with WARNING, CAUTION and NOTE blocks.
    /// </summary>
    public override List<string> ChildsLists
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("WARNING");
        tmp.Add("CAUTION");
        tmp.Add("OP3ITEM");
        tmp.Add("PRO3ITEM");
        tmp.Add("REM3ITEM");
        tmp.Add("REF3ITEM");
        tmp.Add("L3ITEM");
        tmp.Add("LIST4");
        tmp.Add("CLEAN4");
        tmp.Add("TABLE");
        tmp.Add("NOTE");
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

    public CLEAN3(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
      : base(i_Node, i_ParentElement)
    {
      if (!p_isValid)
        return;
    }
    #endregion Init

    /// <summary>
    /// If the drawing area cannot be set up, i_Top comes back unchanged, so the caller places its
    /// next element at the same height as if this one took no space.
    /// </summary>
    public override int Perform(int i_Top, int i_Left, int i_Width)
    {

      // ---------------------------------------------------------------------
      // Initialisation de la zone graphique
      // ---------------------------------------------------------------------

      if (!InitDisplay(i_Top, i_Left, i_Width))
        return i_Top;

      // Past that check, base.Perform decides the layout and the returned position.
      return base.Perform(i_Top, i_Left, i_Width);

    }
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
