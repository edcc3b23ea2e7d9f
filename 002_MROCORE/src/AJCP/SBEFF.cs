using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Service-bulletin condition of an EFFECT; the EFFECT keeps them in SbEffList.
  /// </summary>
  public class SBEFF : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.ProcessedByParent; } }
    public SBEFF(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
