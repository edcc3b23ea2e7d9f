/*
 * Turns an external-application launcher node into a clickable warning link. The constructor picks
 * a caption, creates a Launcher link whose target is a warning message, and registers the link in
 * the document's link table. It then swaps the caption for the link's hypertext, and Perform draws
 * that text as one row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;


using static MRO.CORE.Recordsets;
namespace MRO.CORE
{
	public class FOPS_extapplication : FOPS_ELEMENT
	{
		private string m_ExtAppName = "";
		private FOPS_LINK m_Link = null;
		public FOPS_LINK Link
		{
			get { return m_Link; }
		}
		public string ExtAppName
		{
			get { return m_ExtAppName; }
		}

		#region CONSTRUCTORS

		public FOPS_extapplication(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "CONTAINER";

			ParentLayouts = new List<string> {"performance", "dispatchitem", "opsproc"};
			ParentElements = new List<string> {"launcher"};
			ChildsList = new List<string> {"alternative", "linktext"};

			Text = "";
			#region ATTRIBUTES
			if (i_Node != null) {
				if (i_Node.Attributes["name"] != null) m_ExtAppName = i_Node.Attributes["name"].Value;
				// The caption comes from the linktext child first, then the alternative child,
				// then the name attribute; if none of these exist, it stays empty.
				if (Text == "") {
					if (i_Node.SelectSingleNode("linktext") != null) {
						Text = GetElementFromNode(i_Node.SelectSingleNode("linktext")).Text;
					} else if (i_Node.SelectSingleNode("alternative") != null) {
						Text = GetElementFromNode(i_Node.SelectSingleNode("alternative")).Text;
					} else {
						Text = m_ExtAppName;
					}
				}
			}
			m_Link = new FOPS_LINK(DUContext.LinkTable.Count, Text, FOPS_LinkTypes.Launcher);
			m_Link.TargetCode = "WARNING";
			m_Link.TargetOther = Text;
			// The "\\n" literal adds a backslash and an n, not a newline, between the caption and
			// the warning. For caption "Calc" and name "X" the target reads Calc\nExternal
			// Application X Not Available.
			if (m_Link.TargetOther != "") m_Link.TargetOther += "\\n";
			m_Link.TargetOther += "External Application " + m_ExtAppName + " Not Available";

			Text = m_Link.HyperText;
			DUContext.LinkTable.Add(m_Link);
			#endregion
		}
		#endregion

		#region CONSOLIDATION FUNCTIONS
		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			Top = RecordsetText.FOPS_AddRow(i_Style, Text, Top, Left, Width).Bottom;

			return Top;
		}
		#endregion
	}
}
