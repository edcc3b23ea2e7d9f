/*
 * Keeps the aircraft effectivity picker: rows come from the current publication's effectivities.
 * The chosen set lives in MRO_CONTEXT.CurrentEffectivities, keyed by MSN, and an empty set means
 * all aircraft. UpdateDisplay applies prefix filters taken from RecordsetEffectTitle or service
 * fields 30–32, recolours rows and ends with XMLWrite. XMLWrite re-sorts Rows every time, so row
 * indexes passed to Select refer to the order of the last write. The sort buttons and Open/close
 * change state and then rewrite.
 */
using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;


namespace MRO.CORE
{
	public class RS_Effectivities :TalledorRecordset
	{
		public  override String Name { get { return "EFFECT_LIST"; } }
		public List<ROW_Effectivity> Rows
		{
			get { return m_Rows; }
		}
		

		private List<ROW_Effectivity> m_Rows = new List<ROW_Effectivity>();
		public bool Bg_Visible;
		/// <summary>
		/// Stacking value: 1 at construction, 90 when opened, 0 when closed.
		/// </summary>
		public int zorder = 1;
		/// <summary>
		/// Button visibility flags held as 0 or 1; Open and close always set them to opposite
		/// values.
		/// </summary>
		public int Btn_visible_Open;
		public int Btn_visible_Close;
		
		public bool OrderSortASC = true; // 'false' means descending
		/// <summary>
		/// Column key handed to RowEffectComparer; the sort methods set "FSN", "MSN" or "ACN".
		/// </summary>
		public String SortMode = "MSN";
		

		public RS_Effectivities()
		{
			XMLWrite();
		}

		/// <summary>
		/// Copy constructor that copies the window and sort state and deep-copies each row;
		/// i_WriteXml controls whether the copy is serialised.
		/// </summary>
		public RS_Effectivities(RS_Effectivities i_Source, Boolean i_WriteXml)
		{
			Bg_Visible			= i_Source.Bg_Visible;
			zorder				= i_Source.zorder;
			Btn_visible_Open	= i_Source.Btn_visible_Open;
			Btn_visible_Close	= i_Source.Btn_visible_Close;
			OrderSortASC		= i_Source.OrderSortASC;
			SortMode			= i_Source.SortMode;
			
			foreach (var l_Source in i_Source.Rows)
			{
				m_Rows.Add(new ROW_Effectivity(l_Source));
			}
			
			if(i_WriteXml)
			this.XMLWrite();
		}

		

		public override void Init()
		{
			m_Rows.Clear();
			
			foreach (EFFECTIVITY l_Eff in MRO_CONTEXT.CurrentPublication.Effectivities.Values)
			{
				// Effectivities without an MSN are skipped, because MSN is the key used for
				// selection.
				if (l_Eff.MSNBR != "")
				{
					var l_Row = new ROW_Effectivity();
					l_Row.FSN = l_Eff.CEC;
					l_Row.MSN = l_Eff.MSNBR;
					l_Row.REG = l_Eff.ACN;
					// Boeing publications show VENBR and no second value; the others show ESNBR
					// and LINENBR.
					if (MRO_CONTEXT.CurrentPublication.isBoeing)
					{
						l_Row.FirstAddInfo = l_Eff.VENBR;
						l_Row.SecondAddInfo = "";
					}
					else
					{
						l_Row.FirstAddInfo = l_Eff.ESNBR;
						l_Row.SecondAddInfo = l_Eff.LINENBR;
					}
					// A row starts selected only if its MSN is already in the current selection,
					// so reopening keeps earlier choices.
					l_Row.Selected = MRO_CONTEXT.CurrentEffectivities.Count > 0 && MRO_CONTEXT.CurrentEffectivities.ContainsKey(l_Eff.MSNBR);
					l_Row.BorderColor = "180180180";
					l_Row.BackColor = "209207205";
					l_Row.EffectColor = "054052052";
					l_Row.Visible = true;
					m_Rows.Add(l_Row);
				}
			}
			
			Recordsets.RecordsetEffectTitle.OkEnable = false;

			UpdateDisplay();
		}
		
		public override void Clean()
		{
			m_Rows.Clear();
		}
		

		public override void XMLWrite()
		{
			BeginWrite();

			// The title recordset is rewritten along with this one, so its filter criteria and
			// column arrows match the rows.
			if (Recordsets.RecordsetEffectTitle != null)
				Recordsets.RecordsetEffectTitle.XMLWrite();
			
			// manage sorting
			m_Rows.Sort(new RowEffectComparer(SortMode, OrderSortASC));
			
			// Hidden rows are skipped but keep their index in the output, so a written index
			// always equals the row's position in m_Rows after the sort.
			for(int i_DesignedItem = 0; i_DesignedItem < m_Rows.Count; i_DesignedItem++)
			if(m_Rows[i_DesignedItem].Visible)
			m_Rows[i_DesignedItem].XMLWrite(p_RSWriter, i_DesignedItem);
			EndWrite();
		}
		
		
		/// <summary>
		/// Select all effectivities
		/// </summary>
		public void SelectAll()
		{
			// Clearing the selection means all aircraft; UpdateDisplay then sees AcAllActive and
			// unmarks every visible row.
			MRO_CONTEXT.CurrentEffectivities.Clear();
			Recordsets.RecordsetEffectTitle.OkEnable = true;
			UpdateDisplay();
		}
		

		/// <summary>
		/// SELECT/DESELECT one efectivity
		/// </summary>
		/// <param name="i_DesignedItem">index of the row</param>
		public void Select(int i_DesignedItem)
		{
			// Toggles the row at i_DesignedItem, an index into the sorted list as last written,
			// and mirrors the change in CurrentEffectivities. The ContainsKey check avoids adding
			// the same MSN twice.
			if (m_Rows[i_DesignedItem].Selected)
			{
				m_Rows[i_DesignedItem].Selected = false;
				MRO_CONTEXT.CurrentEffectivities.Remove(m_Rows[i_DesignedItem].MSN);
			}
			else
			{
				m_Rows[i_DesignedItem].Selected = true;
				if(!MRO_CONTEXT.CurrentEffectivities.ContainsKey(m_Rows[i_DesignedItem].MSN))
				MRO_CONTEXT.CurrentEffectivities.Add(m_Rows[i_DesignedItem].MSN, new EFFECTIVITY(m_Rows[i_DesignedItem].MSN, m_Rows[i_DesignedItem].FSN, m_Rows[i_DesignedItem].REG));
			}
			UpdateDisplay();
		}		
		
		
		/// <summary>
		/// UpdateDisplay()  : apply filters, refresh buttons, select current effectivity, unselect other one ...
		/// </summary>
		public void UpdateDisplay()
		{
			// Fields 30, 31 and 32, when present, replace the FSN, MSN and ACN criteria before
			// filtering.
			if (TalledorServiceBuilder.ContainsField(30))
				Recordsets.RecordsetEffectTitle.FSNcriteria = TalledorServiceBuilder.Fields(30);

			if (TalledorServiceBuilder.ContainsField(31))
				Recordsets.RecordsetEffectTitle.MSNcriteria = TalledorServiceBuilder.Fields(31);

			if (TalledorServiceBuilder.ContainsField(32))
				Recordsets.RecordsetEffectTitle.ACNcriteria = TalledorServiceBuilder.Fields(32);
			
			Recordsets.RecordsetEffectTitle.AcAllActive = (MRO_CONTEXT.CurrentEffectivities.Count == 0);
			// OK starts enabled only for the all-aircraft case; otherwise it is enabled only if a
			// visible row is still selected.
			Recordsets.RecordsetEffectTitle.OkEnable = Recordsets.RecordsetEffectTitle.AcAllActive;
			
			foreach (var l_row in m_Rows)
			{
				// Each non-empty criterion is a prefix match. With MSN criteria "12", MSN "1234"
				// stays visible and "2123" is hidden, and all three criteria must pass.
				if (  (Recordsets.RecordsetEffectTitle.FSNcriteria == "" || l_row.FSN.StartsWith(Recordsets.RecordsetEffectTitle.FSNcriteria))
				   && (Recordsets.RecordsetEffectTitle.MSNcriteria == "" || l_row.MSN.StartsWith(Recordsets.RecordsetEffectTitle.MSNcriteria))
				   && (Recordsets.RecordsetEffectTitle.ACNcriteria == "" || l_row.REG.StartsWith(Recordsets.RecordsetEffectTitle.ACNcriteria)))
				{
					l_row.Visible = true;

					if (Recordsets.RecordsetEffectTitle.AcAllActive)
					{
						l_row.Selected = false;
					}

					if (l_row.Selected)
					{
						l_row.BorderColor = "180180180";
						l_row.BackColor = "046125225";
						l_row.EffectColor = "000000000";
						Recordsets.RecordsetEffectTitle.OkEnable = true;
					}
					else
					{
						l_row.BorderColor = "180180180";
						l_row.BackColor = "209207205";
						l_row.EffectColor = "054052052";
					}
				}
				else
				{
					// A filtered-out row is also unmarked, so it no longer counts toward enabling
					// OK.
					l_row.Visible = false;
					l_row.Selected = false;
				}
			}

			XMLWrite();
		}

		


		/// <summary>
		/// open fully the Effectivity window 
		/// </summary>
		public void Open()
		{
			Bg_Visible = true;
			zorder = 90;
			Btn_visible_Open = 0;
			Btn_visible_Close = 1;
			XMLWrite();
		}
		

		/// <summary>
		/// close fully the Effectivity window 
		/// </summary>
		public void close(bool write = true)
		{
			Bg_Visible = false;
			zorder = 0;
			Btn_visible_Open = 1;
			Btn_visible_Close = 0;
			if (write)
				XMLWrite();
		}
		
		
		/// <summary>
		/// Sort by FSN (ascending)
		/// </summary>
		public void FSN_ASC()
		{
			// Each sort method sets the key and direction, puts an arrow on that column's title,
			// resets the other two titles, and then calls UpdateDisplay, whose XMLWrite applies
			// the new order.
			OrderSortASC = true;
			SortMode = "FSN";
			
			
			Recordsets.RecordsetEffectTitle.ACNtitle = "ACN";
			Recordsets.RecordsetEffectTitle.MSNtitle = "MSN";
			Recordsets.RecordsetEffectTitle.FSNtitle = "FSN ▲";

			UpdateDisplay();
		}
		
		
		/// <summary>
		/// Sort by FSN (descending)
		/// </summary>
		public void FSN_DSC()
		{
			OrderSortASC = false;
			SortMode = "FSN";

			
			Recordsets.RecordsetEffectTitle.ACNtitle = "ACN";
			Recordsets.RecordsetEffectTitle.MSNtitle = "MSN";
			Recordsets.RecordsetEffectTitle.FSNtitle = "FSN ▼";

			UpdateDisplay();
		}
		
	
		/// <summary>
		/// Sort by MSN automatically (ascending)
		/// </summary>
		public void MSN_ASC()
		{
			OrderSortASC = true;
			SortMode = "MSN";
			
			
			Recordsets.RecordsetEffectTitle.ACNtitle = "ACN";
			Recordsets.RecordsetEffectTitle.MSNtitle = "MSN ▲";
			Recordsets.RecordsetEffectTitle.FSNtitle = "FSN";

			UpdateDisplay();
		}
		
		
		/// <summary>
		/// Sort by MSN (descending)
		/// </summary>
		public void MSN_DSC()
		{
			OrderSortASC = false;
			SortMode = "MSN";
			

			Recordsets.RecordsetEffectTitle.ACNtitle = "ACN";
			Recordsets.RecordsetEffectTitle.MSNtitle = "MSN ▼";
			Recordsets.RecordsetEffectTitle.FSNtitle = "FSN";

			UpdateDisplay();
		}


		/// <summary>
		/// Sort by ACN (ascending)
		/// </summary>
		public void ACN_ASC()
		{
			OrderSortASC = true;
			SortMode = "ACN";

			
			Recordsets.RecordsetEffectTitle.ACNtitle = "ACN ▲";
			Recordsets.RecordsetEffectTitle.MSNtitle = "MSN";
			Recordsets.RecordsetEffectTitle.FSNtitle = "FSN";

			UpdateDisplay();
		}
		
		
		/// <summary>
		/// Sort by ACN (Descending)
		/// </summary>
		public void ACN_DSC()
		{
			OrderSortASC = false;
			SortMode = "ACN";
			
			
			Recordsets.RecordsetEffectTitle.ACNtitle = "ACN ▼";
			Recordsets.RecordsetEffectTitle.MSNtitle = "MSN";
			Recordsets.RecordsetEffectTitle.FSNtitle = "FSN";

			UpdateDisplay();
		}
		
	}
}
