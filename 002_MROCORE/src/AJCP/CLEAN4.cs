/*
 * Declares the level-4 counterpart of CLEAN3 in the AJCPPUB layout. It nests under CLEAN3, LIST3,
 * L3ITEM or SUBTASK and may hold level-4 items, LIST5, warnings, cautions and notes. The
 * properties only describe the allowed structure. Screen and PDF rendering each prepare the
 * drawing area, then defer to the base element and return the next free top position.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CLEAN4 : AJCP_ELEMENT
  {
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

    public override List<string> ParentElements
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("SUBTASK");
        tmp.Add("CLEAN3");
        tmp.Add("LIST3");
        tmp.Add("L3ITEM");
        return tmp;
      }
    }

    /// <summary>
    /// Unlike CLEAN3, this list allows no TABLE and no further CLEAN element, so CLEAN4 is the
    /// deepest CLEAN level these lists allow.
    /// </summary>
    public override List<string> ChildsLists
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("WARNING");
        tmp.Add("CAUTION");
        tmp.Add("OP4ITEM");
        tmp.Add("PRO4ITEM");
        tmp.Add("REM4ITEM");
        tmp.Add("REF4ITEM");
        tmp.Add("L4ITEM");
        tmp.Add("LIST5");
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

    public CLEAN4(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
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
    /// The PDF path mirrors Perform. A failed PDFInitDisplay returns i_Top untouched so no height
    /// is reserved; otherwise layout continues in base.PDFPerform.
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
