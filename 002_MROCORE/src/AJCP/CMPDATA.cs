/*
 * Represents one text-only data value inside a CMPSET. When CMPSET renders on screen it reads
 * these nodes itself to build its table, so this class mainly supplies the structural rules and
 * the generic render paths.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CMPDATA : AJCP_ELEMENT
  {
    public override string ProcessedBy => "";

    public override DevStatusEnum DevStatus => DevStatusEnum.Unknown;

    /// <summary>
    /// TextOnly, together with the single #PCDATA entry in ChildsLists, means the element holds
    /// plain character data and no nested elements.
    /// </summary>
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
    /// CMPSET is the only allowed parent. Its screen rendering turns each CMPDATA node into one
    /// table cell by wrapping it in ENGDATA, not in this class.
    /// </summary>
    public override List<string> ParentElements
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("CMPSET");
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

    public CMPDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
      : base(i_Node, i_ParentElement)
    {
      if (!p_isValid)
        return;
    }
    /// <summary>
    /// This path applies when a CMPDATA is rendered on its own. On a failed InitDisplay the
    /// position comes back unchanged; otherwise base.Perform lays it out and returns the next top.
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
