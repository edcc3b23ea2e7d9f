/*
 * Declares the container that groups flight_phase and graphref children under annunciations in the
 * recovery, abnormal and emergency layouts. It collects no text itself. Once InitDisplay succeeds,
 * Perform delegates layout to the base class and returns whatever top that yields.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using TALLEDOR.WRTL;
namespace MRO.CORE
{
	public class FOPS_flight_phase_inhib : FOPS_ELEMENT
	{
		#region CONSTRUCTORS

		public FOPS_flight_phase_inhib(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "CONTAINER";

			ParentLayouts = new List<string> { "functionrecoveryproc", "abnormalproc", "emergencyproc" };
			ParentElements = new List<string> { "annunciations" };
			ChildsList = new List<string> { "flight_phase", "graphref"};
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
