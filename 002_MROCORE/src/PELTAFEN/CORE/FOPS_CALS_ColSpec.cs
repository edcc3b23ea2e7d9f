using System.Xml;
using MRO.CORE;

namespace PELTAFEN.CORE
{
	/// <summary>
	/// One column of a FOPS CALS table: a CALS column, as FOPS_CALS_SpanSpec names it.
	/// </summary>
	public class FOPS_CALS_ColSpec : CALS_ColSpec
	{
		public FOPS_CALS_ColSpec(XmlNode i_Node, int i_Index)
			: base(i_Node, i_Index)
		{
		}
	}
}
