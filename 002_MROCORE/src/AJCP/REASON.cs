using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// Reason of an engineering order, drawn in the SUMMARY under REASON:.
  /// </summary>
  public class REASON : AJCP_ELEMENT
  {
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public REASON(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
