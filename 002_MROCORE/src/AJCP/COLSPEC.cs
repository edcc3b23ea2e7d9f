/*
 * Declares a column-specification element found under TABGROUP, TGROUP, THEAD or TFOOT and marked
 * with the ProcessedByParent mode. It overrides neither render method, so any drawing goes through
 * the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class COLSPEC : AJCP_ELEMENT
  {
    public override string ProcessedBy => "DD";
    public override DevStatusEnum DevStatus => DevStatusEnum.Done;
    public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.ProcessedByParent;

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
        tmp.Add("TABGROUP");
        tmp.Add("TGROUP");
        tmp.Add("THEAD");
        tmp.Add("TFOOT");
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
    /// The constructor adds nothing to the base one, and unlike the other elements it has no
    /// validity check of its own.
    /// </summary>
    public COLSPEC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
      : base(i_Node, i_ParentElement) { }
  }
}
