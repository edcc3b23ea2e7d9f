/*
 * Describes a flight-phase node as an empty element whose listed parent is flight_phase_inhib in
 * three procedure layouts. It sets no text of its own, and Perform defers to the base class once
 * InitDisplay succeeds.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using TALLEDOR.WRTL;
namespace MRO.CORE
{
	public class FOPS_flight_phase : FOPS_ELEMENT
	{
		#region CONSTRUCTORS

		public FOPS_flight_phase(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "EMPTY";

			ParentLayouts = new List<string> { "functionrecoveryproc", "abnormalproc", "emergencyproc" };
			ParentElements = new List<string> { "flight_phase_inhib" };
			ChildsList = new List<string> { ""};
		}
		#endregion

		#region CONSOLIDATION FUNCTIONS
		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		}
		#endregion
	}
}
