/*
 * Renders a graphic reference as a caption, "See Illustration" followed by the interactive
 * graphic's text, then draws any gdesc found below it. The caption is built once in the
 * constructor. Perform draws it, centred by default, and adds the style's spacing after it.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using TALLEDOR.WRTL;
using PELTAFEN.CORE;
using static MRO.CORE.Recordsets;
namespace MRO.CORE
{
	public class FOPS_graphref : FOPS_ELEMENT
	{
		#region CONSTRUCTORS

		public FOPS_graphref(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			ProcessedBy = "DD";
			isReady = true;
			// Text is cleared before the validity check, so an invalid node keeps an empty caption
			// and Perform draws nothing.
			Text = "";

			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "CONTAINER";

			ParentLayouts = new List<string> {"description", "functionrecoveryproc", "normalproc", "abnormalproc", "emergencyproc", "opsproc", "performance"};
			ParentElements = new List<string>{ "descbody", "faultdesc", "command", "item", "localisation_overview", "flight_phase_inhib", "inform", "perfbody", "comment"  };
			ChildsList = new List<string> { "interactive_graphic", "linktext" };

			Text = (new FOPS_interactive_graphic(SourceNode.SelectSingleNode("interactive-graphic"), DUContext)).Text;
			Text = "See Illustration " + Text;
		}
		#endregion

		#region CONSOLIDATION FUNCTIONS

		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Centered)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			// After a valid construction the caption always carries the prefix, so this return
			// only applies to nodes that stopped at the validity check.
			if (Text == "") return i_Top;

			Top = RecordsetText.FOPS_AddRow(i_Style, Text, i_Top, i_Left, i_Width).Bottom + FOPS_StylesManager.SpaceAfter;

			// ".//gdesc" searches only below this node, so this reference's own gdesc
			// is drawn below the caption.
			if ((SourceNode.SelectSingleNode(".//gdesc")) != null)
			{
				FOPS_gdesc gdesc = (FOPS_gdesc)GetElementFromNode(SourceNode.SelectSingleNode(".//gdesc"));
				if (gdesc != null) Top = gdesc.Perform(Top, Left, Width);
			}
			return Top;
		}
		#endregion
	}
}
