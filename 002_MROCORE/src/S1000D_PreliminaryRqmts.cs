using System;
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE
{
	/// <summary>
	/// Builds the preparation section of a task: zone and access point refs, support equipment,
	/// supplies, spares, document refs and repair material tables. The section is drawn as one
	/// level-1 bullet with a level-2 bullet per non-empty group.
	/// </summary>
	public class S1000D_PreliminaryRqmts : S1000D_ELEMENT
	{
		// Controls the Bullet for the group
		private int m_GlobalCount;
		private XmlNodeList m_ZoneRefList; // list of S1000D_ZoneRef
		private XmlNodeList m_AccessPointRefList; // list of S1000D_AccesPointRef
		private List<S1000D_SupportEquipDescr> m_SupportEquipDescrList = new List<S1000D_SupportEquipDescr>();
		private List<S1000D_SupplyDescr> m_SupplyDescrList = new List<S1000D_SupplyDescr>();
		private List<S1000D_SpareDescr> m_SpareDescrList = new List<S1000D_SpareDescr>();
		private XmlNodeList m_RefList; // list of dmRef
		private Dictionary<string, S1000D_Table> m_RepairMaterialList = new Dictionary<string, S1000D_Table>();
		
		public S1000D_PreliminaryRqmts(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability)
		{
			// Preliminary Rqmts section
            // productionMaintData
            // reqSupportEquips
            // reqSupplies
            // reqSpares
            // refs

			// Production Maintenance Data
			m_ZoneRefList = p_SourceNode.SelectNodes("productionMaintData/workAreaLocationGroup/zoneRef");
			// m_GlobalCount sums the item counts of every group; only zero versus non-zero
			// matters, deciding whether the section and its bullet exist at all.
			m_GlobalCount = m_ZoneRefList.Count;
			m_AccessPointRefList = p_SourceNode.SelectNodes("productionMaintData/workAreaLocationGroup/accessPointRef");
			m_GlobalCount = m_GlobalCount + m_AccessPointRefList.Count; // note that this is NOT an error Count from first list included in 2nd assignation
			// Support Equipment
			foreach(XmlNode l_SupportEquipDescr in p_SourceNode.SelectNodes("reqSupportEquips/supportEquipDescrGroup/supportEquipDescr"))
			{
				// Items are built with this element's applicability and only those applicable on
				// the current context are kept, so the counts reflect filtered items.
				S1000D_SupportEquipDescr l_SupportEquip = new S1000D_SupportEquipDescr(l_SupportEquipDescr, i_DMContext, p_Applicability);
				if (l_SupportEquip.IsApplicableOnCurrentContext == true)
				{
					m_SupportEquipDescrList.Add(l_SupportEquip);
				}
			}
			m_GlobalCount = m_GlobalCount + m_SupportEquipDescrList.Count; // note that this is NOT an error Count from first list included in 2nd assignation
			// Supply Equipment
			foreach(XmlNode l_SupplyDescr in p_SourceNode.SelectNodes("reqSupplies/supplyDescrGroup/supplyDescr"))
			{
				S1000D_SupplyDescr l_Supply = new S1000D_SupplyDescr(l_SupplyDescr, i_DMContext, p_Applicability);
				if (l_Supply.IsApplicableOnCurrentContext == true)
				{
					m_SupplyDescrList.Add(l_Supply);
				}
				// Embedded supplies are kept or dropped on the applicability of their parent
				// supplyDescr, not their own.
				if (l_SupplyDescr.SelectSingleNode("embeddedSupplyDescr") != null)
				{
					foreach(XmlNode l_EmbeddedSupplyDescr in l_SupplyDescr.SelectNodes("embeddedSupplyDescr"))
					{
						S1000D_SupplyDescr l_Embedded = new S1000D_SupplyDescr(l_EmbeddedSupplyDescr, i_DMContext, p_Applicability);
						if (l_Supply.IsApplicableOnCurrentContext == true)
						{
							m_SupplyDescrList.Add(l_Embedded);
						}
					}
				}
			}
			m_GlobalCount = m_GlobalCount + m_SupplyDescrList.Count;
			// Spare Descr
			foreach(XmlNode l_SpareDescr in p_SourceNode.SelectNodes("reqSpares/spareDescrGroup/spareDescr"))
			{
				S1000D_SpareDescr l_Spare = new S1000D_SpareDescr(l_SpareDescr, i_DMContext, p_Applicability);
				if (l_Spare.IsApplicableOnCurrentContext == true)
				{
					m_SpareDescrList.Add(l_Spare);
				}
			}
			m_GlobalCount = m_GlobalCount + m_SpareDescrList.Count;
			// Refs
			// No Applicability
			m_RefList = i_DMContext.XmlSource.SelectNodes("//content/refs/dmRef|//content/refs/externalPubRef");
			m_GlobalCount = m_GlobalCount + m_RefList.Count;
			// Repair Materials -- in CIDP
			foreach(XmlNode l_RepairMatList in i_DMContext.XmlSource.SelectNodes("//commonInfoDescrPara/table[@id='repmat']"))
			{
				// Get the title
				string l_Title = S1000D_ELEMENT.GetInnerText((l_RepairMatList.ParentNode.SelectSingleNode("title")));
				// Keys are the parent title text, so two repair material tables with the same
				// title make Dictionary.Add throw.
				m_RepairMaterialList.Add(l_Title, new S1000D_Table(l_RepairMatList, i_DMContext, p_Applicability));
			}
			m_GlobalCount = m_GlobalCount + m_RepairMaterialList.Count;
			// Add 1 if needed
			if (m_GlobalCount > 0)
			{
				// The bullet is only created when something will be shown; Perform returns early
				// on a zero count, so it never writes a null bullet.
				p_Bullet = new S1000D_Bullet(1, false);
			}
		}

		/// <summary>
		/// Draws the groups in a fixed order and returns the new bottom; returns i_Top unchanged
		/// when there is nothing to draw or the element is not displayed.
		/// </summary>
		public override int Perform (int i_Top, int i_Left, int i_Width)
		{
			if (m_GlobalCount == 0)
			{
				return i_Top;
			}
			// Verify if we are supposed to display this element, compute the top and set members
			if (InitDisplay(i_Top, i_Left, i_Width) == false)
			{
				return i_Top;
			}
			// Write the Bullet if needed
			p_Left = p_Left + p_Bullet.Write(p_Top, p_Left);
			// Width is recomputed after the bullet shifts the left edge so text does not overrun
			// the working area.
			p_Width = p_DMContext.WorkingArea.UsefullWidth(p_Left);
			p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Level1_Title, "Job Set-Up Information", p_Top, p_Left, p_Width, 0).Bottom;
			p_Top = p_Top + S1000D_StylesManager.SpaceAfter;
			// To ensure we do not get indentation from previous bullet
			S1000D_Bullet.ResetLevel(2);
			// Repair Materials, if there are in CIDP
			if (m_RepairMaterialList.Count > 0)
			{
				// Dictionary key order is not guaranteed, so the order of repair material tables
				// is not fixed by the document order.
				foreach(string l_Title in m_RepairMaterialList.Keys)
				{
					// Add a title and the table corresponding
					S1000D_Bullet l_Bullet = new S1000D_Bullet(2, false);
					int l_Left = p_Left + l_Bullet.Write(p_Top, p_Left);
					int l_Width = p_DMContext.WorkingArea.UsefullWidth(l_Left);
					p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Title, p_Top, l_Left, l_Width, 0).Bottom;
					p_Top = p_Top + S1000D_StylesManager.SpaceAfter;
					p_Top = m_RepairMaterialList[l_Title].Perform(p_Top, l_Left, l_Width);
					p_Top = p_Top + 2 * S1000D_StylesManager.SpaceAfter;
				}
			}
			// Zone Ref
			if (m_ZoneRefList.Count > 0)
			{
				S1000D_Bullet l_Bullet = new S1000D_Bullet(2, false);
				int l_Left = p_Left + l_Bullet.Write(p_Top, p_Left);
				int l_Width = p_DMContext.WorkingArea.UsefullWidth(l_Left);
				p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "Work Zones.", p_Top, l_Left, l_Width, 0).Bottom;
				p_Top = p_Top + S1000D_StylesManager.SpaceAfter;
				// Now table
				S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, l_Left, l_Width, new List<double>{ 25, 75 });
				l_Table.AddRow(S1000D_StyleEnum.Table_Header, new List<string>{ "ZONE", "ZONE DESCRIPTION" }, false); // no change flag here
				foreach(XmlNode l_Source in m_ZoneRefList)
				{
					string l_Zone = new S1000D_ZoneRef(l_Source, p_DMContext).Text;
					string l_Description = "";
					if (l_Source.SelectSingleNode("name") != null)
					{
						l_Description = l_Source.SelectSingleNode("name").InnerText;
					}
					// Zones without a name are left out of the table but still count toward
					// m_ZoneRefList.Count, so the header can appear with no body rows.
					if (l_Description != "")
					{
						l_Table.AddRow(S1000D_StyleEnum.Table_Body, new List<string>{ l_Zone, l_Description }, CheckChangeMark(l_Source));
					}
				}
				p_Top = l_Table.Perform(null);
				p_Top = p_Top + 2 * S1000D_StylesManager.SpaceAfter;
			}
			// AccessPoints
			if (m_AccessPointRefList.Count > 0)
			{
				S1000D_Bullet l_Bullet = new S1000D_Bullet(2, false);
				int l_Left = p_Left + l_Bullet.Write(p_Top, p_Left);
				int l_Width = p_DMContext.WorkingArea.UsefullWidth(l_Left);
				p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "Access/Panel.", p_Top, l_Left, l_Width, 0).Bottom;
				p_Top = p_Top + S1000D_StylesManager.SpaceAfter;
				// Now table
				S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, l_Left, l_Width, 1);
				l_Table.AddRow(S1000D_StyleEnum.Table_Header, new List<string>{ "ACCESS/DOOR" }, false); // no change flag there
				foreach(XmlNode l_Source in m_AccessPointRefList)
				{
					S1000D_AccesPointRef l_LocalInstance = new S1000D_AccesPointRef(l_Source, p_DMContext);
					Boolean l_IsChanged = CheckChangeMark(l_Source);
					// An applicability label row is inserted only when the text differs from the
					// last one displayed; DisplayedApplicText is shared across tables, so a group
					// starting with the same applicability as the previous one gets no label.
					if (l_LocalInstance.Applicability.ApplicText != p_DMContext.DisplayedApplicText)
					{
						// Insert a label indicating applicibility scheme
						l_Table.AddApplicabilityRow(l_LocalInstance.Applicability.ApplicText, l_IsChanged);
						p_DMContext.DisplayedApplicText = l_LocalInstance.Applicability.ApplicText;
					}
					l_Table.AddRow(S1000D_StyleEnum.Table_Body, new List<string>{ l_LocalInstance.Text }, CheckChangeMark(l_Source));
				}
				p_Top = l_Table.Perform(null); // We don't know yet what the top would be exactly
				p_Top = p_Top + 2 * S1000D_StylesManager.SpaceAfter;
			}
			// Support Equipment -- take care of Applicable or Not
			if (m_SupportEquipDescrList.Count > 0)
			{
				S1000D_Bullet l_Bullet = new S1000D_Bullet(2, false);
				int l_Left = p_Left + l_Bullet.Write(p_Top, p_Left);
				int l_Width = p_DMContext.WorkingArea.UsefullWidth(l_Left);
				p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "Fixtures, Tools, Test and Support Equipment.", p_Top, l_Left, l_Width, 0).Bottom;
				p_Top = p_Top + S1000D_StylesManager.SpaceAfter;
				// Fractions sum to 1: 0.25 + 0.0833 + 0.6667, i.e. 3/12, 1/12 and 8/12 of the
				// width.
				S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, l_Left, l_Width, new List<double>{0.25, 0.08333333333333333, 0.6666666666666666});
				l_Table.AddRow(S1000D_StyleEnum.Table_Header, new List<string>{ "REFERENCE", "QTY", "DESIGNATION" }, false); // N.B. WATCH OUT TO UPDATE WIDTHS IF YOU ADD COLUMN
				// l_YPos only advances by the height of applicability rows, not of body rows, so
				// every TopReference is at or near the table top rather than each row's own
				// position.
				Int32 l_YPos = p_Top; // will be dynamically updated by inserting ApplicText row
				foreach(S1000D_SupportEquipDescr l_Instance in m_SupportEquipDescrList)
				{
					Boolean l_IsChanged = CheckChangeMark(l_Instance.SourceNode);
					// Now check if we need to change Applicability
					if (l_Instance.Applicability.ApplicText != p_DMContext.DisplayedApplicText)
					{
						// Insert a label indicating applicibility scheme
						l_YPos = l_YPos + l_Table.AddApplicabilityRow(l_Instance.Applicability.ApplicText, l_IsChanged); // Space Before and After is taken into account
						p_DMContext.DisplayedApplicText = l_Instance.Applicability.ApplicText;
					}
					// store topReference for JavaLink (routing)
					l_Instance.TopReference = l_YPos;
					l_Table.AddRow(S1000D_StyleEnum.Table_Body, new List<string>{ l_Instance.ToolNumber, l_Instance.ReqQuantity, l_Instance.Name }, l_IsChanged); // only mark changed line
				}
				p_Top = l_Table.Perform(null);
				p_Top = p_Top + 2 * S1000D_StylesManager.SpaceAfter;
			}
			// Supply -- take care of Applicable or Not
			if (m_SupplyDescrList.Count > 0)
			{
				S1000D_Bullet l_Bullet = new S1000D_Bullet(2, false);
				int l_Left = p_Left + l_Bullet.Write(p_Top, p_Left);
				int l_Width = p_DMContext.WorkingArea.UsefullWidth(l_Left);
				p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "Consumable Materials.", p_Top, l_Left, l_Width, 0).Bottom;
				p_Top = p_Top + S1000D_StylesManager.SpaceAfter;
				S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, l_Left, l_Width, new List<double>{0.25, 0.08333333333333333, 0.6666666666666666});
				l_Table.AddRow(S1000D_StyleEnum.Table_Header, new List<string>{ "REFERENCE", "QTY", "DESIGNATION" }, false); // N.B. WATCH OUT TO UPDATE WIDTHS IF YOU ADD COLUMN
				Int32 l_YPos = p_Top; // will be dynamically updated by inserting ApplicText row
				foreach(S1000D_SupplyDescr l_Instance in m_SupplyDescrList)
				{
					Boolean l_IsChanged = CheckChangeMark(l_Instance.SourceNode);
					// Now check if we need to change Applicability
					if (l_Instance.Applicability.ApplicText != p_DMContext.DisplayedApplicText)
					{
						// Insert a label indicating applicibility scheme
						l_YPos = l_YPos + l_Table.AddApplicabilityRow(l_Instance.Applicability.ApplicText, l_IsChanged); // Space Before and After is taken into account
						p_DMContext.DisplayedApplicText = l_Instance.Applicability.ApplicText;
					}
					// store topReference for JavaLink (routing)
					l_Instance.TopReference = l_YPos;
					l_Table.AddRow(S1000D_StyleEnum.Table_Body, new List<string>{ l_Instance.Ref, l_Instance.ReqQuantity, l_Instance.Name }, l_IsChanged); // only mark changed line
				}
				p_Top = l_Table.Perform(null);
				p_Top = p_Top + 2 * S1000D_StylesManager.SpaceAfter;
			}
			// Spare -- take care of Applicable or Not
			if (m_SpareDescrList.Count > 0)
			{
				S1000D_Bullet l_Bullet = new S1000D_Bullet(2, false);
				int l_Left = p_Left + l_Bullet.Write(p_Top, p_Left);
				int l_Width = p_DMContext.WorkingArea.UsefullWidth(l_Left);
				p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "Expendable Parts.", p_Top, l_Left, l_Width, 0).Bottom;
				p_Top = p_Top + S1000D_StylesManager.SpaceAfter;
				// Three columns of 1/4, 3/8 and 3/8 of the width.
				S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, l_Left, l_Width, new List<double>{0.25, 0.375, 0.375});
				l_Table.AddRow(S1000D_StyleEnum.Table_Header, new List<string>{ "FIG. ITEM", "DESIGNATION", "CSN" }, false); // N.B. WATCH OUT TO UPDATE WIDTHS IF YOU ADD COLUMN
				Int32 l_YPos = p_Top; // will be dynamically updated by inserting ApplicText row
				foreach(S1000D_SpareDescr l_Instance in m_SpareDescrList)
				{
					Boolean l_IsChanged = CheckChangeMark(l_Instance.SourceNode);
					// Now check if we need to change Applicability
					if (l_Instance.Applicability.ApplicText != p_DMContext.DisplayedApplicText)
					{
						// Insert a label indicating applicibility scheme
						l_YPos = l_YPos + l_Table.AddApplicabilityRow(l_Instance.Applicability.ApplicText, l_IsChanged); // Space Before and After is taken into account
						p_DMContext.DisplayedApplicText = l_Instance.Applicability.ApplicText;
					}
					// store topReference for JavaLink (routing)
					l_Instance.TopReference = l_YPos;
					l_Table.AddRow(S1000D_StyleEnum.Table_Body, new List<string>{ l_Instance.ShortName, l_Instance.Name, l_Instance.CSNRef }, l_IsChanged); // only mark changed line
				}
				p_Top = l_Table.Perform(null);
				p_Top = p_Top + 2 * S1000D_StylesManager.SpaceAfter;
			}
			// References
			if (m_RefList.Count > 0)
			{
				S1000D_Bullet l_Bullet = new S1000D_Bullet(2, false);
				int l_Left = p_Left + l_Bullet.Write(p_Top, p_Left);
				int l_Width = p_DMContext.WorkingArea.UsefullWidth(l_Left);
				p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "Referenced Information.", p_Top, l_Left, l_Width, 0).Bottom;
				p_Top = p_Top + S1000D_StylesManager.SpaceAfter;
				// S1000D_Refs re-selects the refs node from the whole module and renders it
				// itself; the count above only decides whether this block is shown.
				p_Top = new S1000D_Refs(p_DMContext.XmlSource.SelectSingleNode("//content/refs"), p_DMContext, p_Applicability).Perform(p_Top, l_Left, l_Width);
				p_Top = p_Top + 2 * S1000D_StylesManager.SpaceAfter;
			}
			return p_Top;
		}
	}
}
