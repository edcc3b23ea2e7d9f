/*
 * Lays out a table. The constructor refuses any table nested under another TABLE. It then loads
 * the table's direct FTNOTE children, numbering the unnumbered ones that the table actually
 * references. Perform threads p_Top through each step in turn, and every step starts at the bottom
 * the previous one returned: first every TGROUP, then the shared table id in MRO_CONTEXT is
 * cleared, then the collected footnotes are drawn, and last comes a caption row.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class TABLE : AJCP_ELEMENT
	{
		#region PROPERTIES

		public override string ProcessedBy
		{
			get { return "DD";}
		}

		public override DevStatusEnum DevStatus
		{
			get { return DevStatusEnum.Done; }
		}

		public override ItemXmlModeEnum DtdXmlMode
		{
			get { return ItemXmlModeEnum.Container; }
		}

		public override List<string> AncestorLayouts
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("AJCPPUB");
				return lReturnedValue;
			}
		}

		public override List<string> ParentElements
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("SPECNOTE");
				lReturnedValue.Add("INTNOTE");
				lReturnedValue.Add("APAPNOTE");
				lReturnedValue.Add("EAPPNOTE");
				lReturnedValue.Add("ACPANOTE");
				lReturnedValue.Add("TASKPROC");
				lReturnedValue.Add("TASKDESC");
				lReturnedValue.Add("PBFMATR");
				lReturnedValue.Add("PRCITEM");
				lReturnedValue.Add("TASK");
				lReturnedValue.Add("TPREREQ");
				lReturnedValue.Add("PRETOPIC");
				lReturnedValue.Add("SUBTASK");
				lReturnedValue.Add("INSP1");
				lReturnedValue.Add("INSP2");
				lReturnedValue.Add("INSP3");
				lReturnedValue.Add("CLEAN1");
				lReturnedValue.Add("CLEAN2");
				lReturnedValue.Add("CLEAN3");
				lReturnedValue.Add("REPAIR1");
				lReturnedValue.Add("REPAIR2");
				lReturnedValue.Add("REPAIR3");
				lReturnedValue.Add("REWORK1");
				lReturnedValue.Add("REWORK2");
				lReturnedValue.Add("REWORK3");
				lReturnedValue.Add("LIST1");
				lReturnedValue.Add("LIST2");
				lReturnedValue.Add("LIST3");
				lReturnedValue.Add("L1ITEM");
				lReturnedValue.Add("L2ITEM");
				lReturnedValue.Add("L3ITEM");
				lReturnedValue.Add("L4ITEM");
				lReturnedValue.Add("L5ITEM");
				lReturnedValue.Add("L6ITEM");
				lReturnedValue.Add("L7ITEM");
				lReturnedValue.Add("ACTION");
				lReturnedValue.Add("RESULT");
				lReturnedValue.Add("EFFXREF");
				// TABLE is listed as a possible parent and as a child, but the constructor marks
				// any TABLE that has a TABLE ancestor invalid. Such inner tables are therefore not
				// laid out by this class.
				lReturnedValue.Add("TABLE");
				lReturnedValue.Add("ENTRY");
				lReturnedValue.Add("FTNOTE");
				lReturnedValue.Add("GDESC");
				lReturnedValue.Add("UNLITEM");
				lReturnedValue.Add("WARNING");
				lReturnedValue.Add("CAUTION");
				lReturnedValue.Add("NOTE");
				lReturnedValue.Add("RSNHGLT");
				lReturnedValue.Add("RSNCNT");
				lReturnedValue.Add("DESCHGLT");
				lReturnedValue.Add("DESCCNT");
				lReturnedValue.Add("NOTES");
				lReturnedValue.Add("REVDATA");				
				lReturnedValue.Add("MATLIST");
				lReturnedValue.Add("SPTLIST");
				lReturnedValue.Add("INSTSECT");
				lReturnedValue.Add("APPEND");
				lReturnedValue.Add("INSTCNT");
				return lReturnedValue;
			}
		}

		public override List<string> ChildsLists
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("EFFECT");
				lReturnedValue.Add("SEQNUM");
				lReturnedValue.Add("TITLE");
				lReturnedValue.Add("TGROUP");
				lReturnedValue.Add("FTNOTE");
				lReturnedValue.Add("GRAPHIC");
				lReturnedValue.Add("TABLE");
				return lReturnedValue;
			}
		}

		public override List<string> AttributesList
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("");
				return lReturnedValue;
			}
		}
		#endregion

		#region MEMBERS

		/// <summary>
		/// Holds footnotes keyed by NoteId. Because of the ContainsKey check in the constructor,
		/// only the first footnote with a given id is kept.
		/// </summary>
		private Dictionary<string, FTNOTE> m_FootNoteList = new Dictionary<string, FTNOTE>();

		#endregion

		#region Constructors

		public TABLE(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
			: base(i_Node,i_ParentElement)
		{
			// If the base constructor already judged the node invalid, no footnotes are loaded.
			if (!p_isValid) return;

			/*** Skip Invalid Cases ***/
			if (p_SourceNode.SelectSingleNode("ancestor::TABLE") != null)
			{
				p_isValid = false;
				return;
			}

			/* Load All footnotes */
			int iFtNoteNbr = 0;
			// Only FTNOTE elements that are direct children of the TABLE node are read. Footnotes
			// nested deeper are not collected here.
			foreach (XmlNode lFootNoteNode in p_SourceNode.SelectNodes("FTNOTE"))
			{
				FTNOTE lFootNote = new FTNOTE(lFootNoteNode, this);
				// For a repeated NoteId, the later FTNOTE object is still constructed but then
				// dropped, and it is neither numbered nor drawn.
				if (!m_FootNoteList.ContainsKey(lFootNote.NoteId))
				{
					// Auto-numbering applies only to footnotes with an empty NoteNbr that some
					// REFINT inside this table points to. Example: A is unnumbered and referenced,
					// B already has a number, C is unnumbered and referenced; A becomes "(1)", B
					// keeps its own number and C becomes "(2)". An unreferenced, unnumbered
					// footnote gets no number and does not advance the counter.
					if (lFootNote.NoteNbr == "")//need to number footnote
					{
						if (p_SourceNode.SelectSingleNode("descendant::REFINT[@REFID='" + lFootNote.NoteId + "']") != null)
						{
							iFtNoteNbr++;
							lFootNote.NoteNbr = "(" + iFtNoteNbr.ToString() + ")";
						}
					}	
					m_FootNoteList.Add(lFootNote.NoteId, lFootNote);
				}
			}
		}
		#endregion

		#region PUBLIC METHODS

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			// SpaceBefore is applied once, before the first group is drawn.
			p_Top += StylesManager.SpaceBefore;

			
			foreach (XmlNode lTGroupNode in p_SourceNode.SelectNodes("TGROUP"))
			{	
				// A new TGROUP is built for each group node. Its Perform returns the new top, and
				// SpaceAfter is then added to separate it from the next group.
				p_Top = (new TGROUP(lTGroupNode, this)).Perform(p_Top, p_Left, p_Width);
				p_Top += StylesManager.SpaceAfter;
			}

			// Clearing the id here, after all groups and before the footnotes, means the footnotes
			// and the caption are drawn with no table id set in the shared context.
			MRO_CONTEXT.TableId = "";//need to clear it here

			foreach (FTNOTE lFootNote in m_FootNoteList.Values)
			{
				// Footnotes are drawn below all groups, each followed by SpaceAfter.
				p_Top = lFootNote.Perform(p_Top, p_Left, p_Width)
					+ StylesManager.SpaceAfter;
			}

			XmlNode lTitleNode = p_SourceNode.SelectSingleNode("TITLE");
			if (lTitleNode != null)
			{
				// The caption comes after the body and the footnotes, centered as "TABLE - " plus
				// the title text. It is placed at i_Left, the caller's left edge, rather than
				// p_Left, and its Bottom becomes the new top.
				p_Top = AddRow(
					StyleEnum.Centered,
					"TABLE - " + (new TITLE(lTitleNode,this)).Text,
					p_Top,
					i_Left,
					p_Width,
					0).Bottom;
			}
			else
			{
				// With no TITLE, a default-style row holding only a non-breaking space is still
				// added, so the table always ends with one row of space.
				p_Top = AddRow(
					StyleEnum.Default,
					"\u00A0",
					p_Top,
					i_Left,
					p_Width,
					0).Bottom;
			}
	
			// The returned position includes a final SpaceAfter below the caption row.
			return p_Top + StylesManager.SpaceAfter;
		}

		/// <summary>
		/// Finds the 1-based position of this table among all TABLE descendants of the node
		/// selected by i_RootPath, counted in document order, by matching the ID attribute.
		/// Example: if the root holds tables with IDs T1, T2 and T3 and this table is T2, the
		/// result is "2". The result is "" when the path selects nothing or no ID matches.
		/// </summary>
		private string GetTableNumber(string i_RootPath)
		{
			string lID = GetAttributeValue("ID");
			int    iCount = 0;

			XmlNode lRootNode = p_SourceNode.SelectSingleNode(i_RootPath);

			if (lRootNode != null)
			{
				XmlNodeList lTableList = lRootNode.SelectNodes("descendant::TABLE");

				foreach (XmlNode lTable in lTableList)
				{
					// The counter is advanced before the ID test, so tables without an ID
					// attribute still count toward the position.
					iCount++;

					if ((lTable.Attributes["ID"] != null) && (lTable.Attributes["ID"].Value == lID))
					{
						return iCount.ToString();
					}
				}
			}

			return "";
		}

		#endregion
	}
}
