using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Title of a procedure step (PRCITEMn): its text and inline emphasis, drawn right of the step number.
  /// </summary>
  public class PRCITEM : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Mixed; } }
    public PRCITEM(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
