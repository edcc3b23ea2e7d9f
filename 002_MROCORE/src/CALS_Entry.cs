/*
 * Lays out one CALS table cell starting at a given top. It first renders the warnings and cautions
 * its attributes refer to, then its para and note children, and each renderer returns the next
 * top. It then counts how many text rows that rendering appended to RecordsetText and folds them
 * into the cell. No rows gives a blank cell, one row is absorbed into the cell's own caption, and
 * several stay as separate rows drawn over the cell. Finally the cell appends itself, and
 * RowTextList collects every row it produced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
	public class CALS_Entry : ROW_Text
	{
		public XmlNode ContentNode;
		public bool isActive;
		public bool isProcessed;
		public int ContentHeight;
		public List<ROW_Text> RowTextList = new List<ROW_Text>();
		/// <summary>
		/// Header style makes paragraphs render bold and centred, and it is what isHeaderCell
		/// reports.
		/// </summary>
		private S1000D_StyleEnum m_Style = S1000D_StyleEnum.Cell_Standard;
		public bool isHeaderCell { get { return (m_Style == S1000D_StyleEnum.Cell_Header); } }
		public CALS_Entry(S1000D_StyleEnum i_Style)
			: base(i_Style, 30)
		{
			m_Style = i_Style;
			ColSpanRange = 0;
			RowSpanRange = 0;
		}

		public void Perform(int i_Top, S1000D_DM i_DMContext)
		{
			// Inactive cells add no rows at all, not even themselves.
			if (!isActive) return;

			// A missing content node is replaced by an empty ENTRY element, which renders nothing
			// and so ends in the blank-cell case.
			if (ContentNode == null)
			{
				XmlDocument l_XDoc = new XmlDocument();
				l_XDoc.LoadXml("<ENTRY/>");
				ContentNode = l_XDoc.SelectSingleNode("//ENTRY");
			}
			// Row count before rendering; every row from this index up was added by this cell's
			// content.
			int l_StartIndex = Recordsets.RecordsetText.Rows.Count;

			Top = i_Top;
			int l_Top = Top;
			// Five units of padding on each side: content starts 5 in from the left edge and is 10
			// narrower than the cell.
			int l_Left = this.Left + 5;
			int l_EntryWidth = this.Width - 10;

			XmlAttribute l_WarningRefs = ContentNode.Attributes["warningRefs"];
			if (l_WarningRefs != null)
			{
				// Each space-separated id is looked up in the module's warning list, and ids not
				// found are skipped. Warnings run first, so they sit above cautions.
				string[] l_Refs = l_WarningRefs.Value.Split(' ');
				foreach (string l_Ref in l_Refs)
				{
					if (i_DMContext.WarningList.ContainsKey(l_Ref))
					{
						XmlDocument TestXDoc = new XmlDocument();
						TestXDoc.LoadXml(i_DMContext.WarningList[l_Ref]);

						l_Top = new S1000D_Warning(TestXDoc.DocumentElement, i_DMContext, new S1000D_APPLICABILITY()).Perform(l_Top, l_Left, l_EntryWidth);
					}
				}
			}

			XmlAttribute l_Cautions = ContentNode.Attributes["cautionRefs"];
			if (l_Cautions != null)
			{
				// Same lookup as for warnings, against the caution list.
				string[] l_Refs = l_Cautions.Value.Split(' ');
				foreach (string l_Ref in l_Refs)
				{
					if (i_DMContext.CautionList.ContainsKey(l_Ref))
					{
						XmlDocument TestXDoc = new XmlDocument();
						TestXDoc.LoadXml(i_DMContext.CautionList[l_Ref]);

						l_Top = new S1000D_Caution(TestXDoc.DocumentElement, i_DMContext, new S1000D_APPLICABILITY()).Perform(l_Top, l_Left, l_EntryWidth);
					}
				}
			}

			foreach (XmlNode l_Child in ContentNode.ChildNodes)
			{
				switch (l_Child.Name)
				{
					case "para":
						if (m_Style != S1000D_StyleEnum.Cell_Header)
						{
							l_Top = new S1000D_Para(l_Child, i_DMContext, new S1000D_APPLICABILITY(), 1, S1000D_StyleEnum.Default).Perform(l_Top, l_Left, l_EntryWidth);
						}
						else
						{
							l_Top = new S1000D_Para(l_Child, i_DMContext, new S1000D_APPLICABILITY(), 1, S1000D_StyleEnum.BoldCentered).Perform(l_Top, l_Left, l_EntryWidth);
						}
						break;
					case "note":
						l_Top = new S1000D_Note(l_Child, i_DMContext, new S1000D_APPLICABILITY()).Perform(l_Top + S1000D_StylesManager.SpaceBefore, l_Left, l_EntryWidth) + S1000D_StylesManager.SpaceAfter;
						break;
					default:
						// Other child elements are ignored.
						continue;
				}
			}

			// Height the content took; e.g. i_Top 100 and a final top of 140 give 40.
			int l_DataHeight = l_Top - i_Top;
			
			int l_NewStartIndex = Recordsets.RecordsetText.Rows.Count;
			int l_RowsToAdd = l_NewStartIndex - l_StartIndex;
			// The count is clamped so a shrinking row list is treated as no added rows.
			if (l_RowsToAdd < 0) l_RowsToAdd = 0;
			
			switch (l_RowsToAdd)
			{
				// Nothing was added, so the cell shows a single space. Its height is the larger of
				// that text's measured height and the data height, plus 10.
				case 0:
					Caption = " ";
					
					Size l_Size = TextSplitter.Split(Caption, this.FontStyle.ToString(), Fontname, FontSize, Width, MRO_CONTEXT.DU_Print);

					if (l_DataHeight < l_Size.Height)
					{
						Height = l_Size.Height + 10;
					}
					else
					{
						Height = l_DataHeight + 10;
					}
					
					break;
				// One row was added, so the cell takes over its caption and height, plus 10. The
				// row is then removed so its text is drawn once, which means caption and height
				// must be read before RemoveAt. E.g. data height 40 and row height 30 give Height
				// 50.
				case 1:
					Caption = Recordsets.RecordsetText.Rows[l_NewStartIndex - 1].Caption;

					if (l_DataHeight < Recordsets.RecordsetText.LastRow.Height)
					{
						Height = Recordsets.RecordsetText.LastRow.Height + 10;
					}
					else
					{
						Height = l_DataHeight + 10;
					}

					Recordsets.RecordsetText.Rows.RemoveAt(l_NewStartIndex - 1);

					break;

				// Several rows stay as separate rows, one z-level above the cell, with no
				// background and shifted down 5. They are stretched to the content width unless
				// TextAlign is 2, and the cell spans down to the lowest row bottom plus 10.
				default:
					
					int l_MaxBottom = 0;
					
					for (int l_Index = l_StartIndex; l_Index < l_NewStartIndex; l_Index++)
					{
						Recordsets.RecordsetText.Rows[l_Index].TableMode = TableMode;
						Recordsets.RecordsetText.Rows[l_Index].ZOrder = ZOrder + 1;
						Recordsets.RecordsetText.Rows[l_Index].BackgroundType = 0;
						Recordsets.RecordsetText.Rows[l_Index].Top += 5;
						if (Recordsets.RecordsetText.Rows[l_Index].TextAlign != 2)
						{
							Recordsets.RecordsetText.Rows[l_Index].Width = l_EntryWidth;
						}
						if (l_MaxBottom < Recordsets.RecordsetText.Rows[l_Index].Bottom)
						{
							l_MaxBottom = Recordsets.RecordsetText.Rows[l_Index].Bottom;
						}
					}

					Caption = " ";
					Height = (l_MaxBottom - Top) + 10;
					break;
			}
			
			// The cell goes after its content rows, so RowTextList gets the content rows followed
			// by the cell; in the single-row case it gets only the cell.
			Recordsets.RecordsetText.Rows.Add(this);
			for (int l_Index = l_StartIndex; l_Index < Recordsets.RecordsetText.Rows.Count; l_Index++)
			{
				RowTextList.Add(Recordsets.RecordsetText.Rows[l_Index]);
			}
		}
	}
}
