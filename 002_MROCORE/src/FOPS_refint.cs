using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
	{
	public class FOPS_refint : FOPS_ELEMENT
		{
		private FOPS_LINK m_Link;

		public FOPS_LINK Link
			{
			get { return m_Link; }
			}

		public FOPS_refint(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			p_ProcessedBy = "DD"; // Displayed by the definition of the link itself: the referenced "abnormalitemname
			p_isReady = true; // The structure of this element is not handled by the PhkFOPS_node.Perform method and it must be manually switched to PERFORMED !
			DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;

			if (!p_isValid)
				return;

			p_RefLayout = "TRANSVERSE";
			p_XmlMode = "STRING";
			p_ParentLayouts = new List<string> { "functionrecoveryproc", "abnormalproc", "synthesisitem", "normalproc", "performance", "summaryitem", "opsproc" };
			p_ParentElements = new List<string> { "result", "para" };
			p_ChildsList = new List<string> { "#TEXT" };
			p_Text = "";

			// A link is only built when the ref is non-empty and listed in the context's target
			// table; otherwise the text stays empty.
			var xRef = GetAttribute("ref", "");
			if (xRef != "" && p_DUContext.TagetRefIntTable.ContainsKey(xRef))
			    {
				var xNode = p_DUContext.DU_XmlSource.SelectSingleNode("//*[@lid='" + xRef + "']");
				if (xNode != null)
					switch (xNode.Name)
						{
						case "ftnote":
							// The number counts every preceding sibling, whatever its name, plus
							// the node itself: a third child gives "(3)".
							int fnNbr =0;
						    XmlNode fn = xNode;
							while (fn != null)
								{
								fnNbr++;
								fn = fn.PreviousSibling;
								}

							// The link index is the table count taken before the add, so indexes
							// follow insertion order.
							m_Link = new FOPS_LINK(p_DUContext.LinkTable.Count, "(" + fnNbr + ")", FOPS_LinkTypes.RefInt);
							m_Link.TargetCode = xRef;
							p_DUContext.LinkTable.Add(m_Link);
							p_Text = " " + m_Link.HyperText;
							break;
						case "fault-chalge":
						case "fault-response":
							// Unlike footnotes, only siblings with the same name are counted, so
							// the second fault-response after other nodes still shows "[2]".
							int frNbr = 0;
							XmlNode fr = xNode;
							while (fr != null)
								{
								if (fr.Name==xNode.Name) frNbr++;
								fr = fr.PreviousSibling;
								}
							// Id est du type [1]. Reference to the [1] fault response (not display)

							m_Link = new FOPS_LINK(p_DUContext.LinkTable.Count, "[" + frNbr + "]", FOPS_LinkTypes.RefInt);
							m_Link.TargetCode = xRef;
							p_DUContext.LinkTable.Add(m_Link);
							p_Text = "Go to " + m_Link.HyperText;
							break;
						default:
							p_Text = GetInnerText(p_SourceNode);
							// An empty inner text falls back to "Link" so the hyperlink always has
							// something to show.
							if (p_Text == "") p_Text = "Link";

							m_Link = new FOPS_LINK(p_DUContext.LinkTable.Count, p_Text, FOPS_LinkTypes.RefInt);
							m_Link.TargetCode = xRef;
							p_DUContext.LinkTable.Add(m_Link);
							
							p_Text = "See " + m_Link.HyperText;
							break;
						}
				}
			}

		/// <summary>
		/// Elements with Element.Displaymode = FOPS_ElementDisplayModes.PERFORM_ONLY are performed on the recordset,
		/// but then the returned top MUST be equals to i_Top parameter
		/// </summary>
		/// <param name="i_Top"></param>
		/// <param name="i_Left"></param>
		/// <param name="i_Width"></param>
		/// <returns></returns>
		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
			{
			return i_Top;
			}
		}
	}
