using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  /// <summary>
  /// List of spares and tools; SPTDATA rows share its column widths (item, number, description,
  /// quantity, remark, in percent).
  /// </summary>
  public class SPTLIST : AJCP_ELEMENT
  {
    public static readonly List<double> MASTER_TABLE_COLSPEC = new List<double> { 8, 25, 45, 10, 12 };
    public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
    public SPTLIST(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
    {
    }
  }
}
