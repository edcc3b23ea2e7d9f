/*
 * Declares a text-only AJCPPUB element that may appear only under EFFECT and exposes an
 * Effectivity value to readers of the tree. Its render paths set up the drawing area and then
 * defer to the base element, returning where the next element starts.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class COCEFF : AJCP_ELEMENT
  {
    #region Init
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

    public override List<string> ParentElements
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("EFFECT");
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

    /// <summary>
    /// The field starts as EFFECTIVITY.ALL, and nothing in this class assigns it again, so
    /// Effectivity reports ALL for every instance.
    /// </summary>
    private EFFECTIVITY m_Effectivity = EFFECTIVITY.ALL;
    public EFFECTIVITY Effectivity { get { return m_Effectivity; } }

    public COCEFF(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
      : base(i_Node, i_ParentElement)
    {

      if (!p_isValid)
        return;
    }
    #endregion Init

    /// <summary>
    /// A failed InitDisplay leaves the position at i_Top, so the element takes no vertical space.
    /// Otherwise base.Perform decides the layout and the returned top.
    /// </summary>
    public override int Perform(int i_Top, int i_Left, int i_Width)
    {

      // ---------------------------------------------------------------------
      // Initialisation de la zone graphique
      // ---------------------------------------------------------------------
      if (!InitDisplay(i_Top, i_Left, i_Width))
        return i_Top;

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
