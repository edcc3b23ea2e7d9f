/*
 * Keeps table-of-contents rows of one kind (chapters, sections, subjects or highlight chapters) in
 * a string-keyed dictionary and writes them as XML through the inherited recordset writer. Each
 * constructor picks the output target and a base sender id from the item type, and XMLWrite passes
 * every row its position and that base. Loading from a REFITEM list and cleaning both rewrite the
 * XML. Setting SelectedKey restyles the rows and derives a shorter display key. GetKeyByIndex maps
 * a position back to a key by walking the same key enumeration that XMLWrite numbers.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using TALLEDOR.WRTL;

namespace MRO.CORE
{
	/// <summary>
	///		Class intended to handle Chapeter, Section and Subject TOC items 
	///	</summary>
	///	<remarks>
	/// 
	///		TocItemType:	Type of toc items; base sender id 1000 for Chapters, 1200 for Sections, 1400 for Subjects and 5000 for Hilights chapters
	///		SelectedKey:	Key of the selected row
	/// 
	///	</remarks>
	public class RS_TOCItems: TalledorRecordset
	{
		public override string Name
		{
			get { return "TOC_COLUMN"; }
		}

		public int			BaseSenderid
		{
			get{return m_BaseSenderid;}
		}
		/// <summary>
		/// Get the m_TocItemType
		/// </summary>
		public DocDataTypeEnum TocItemType
		{
			get { return m_TocItemType; }
		}

		/// <summary>
		/// Get all Rows
		/// </summary>
		public Dictionary<string, ROW_TOCItem> Rows
		{
			get{return m_Rows;}
		}

		public string SelectedKey
		{
			get{return m_SelectedKey;}
			set 
			{
				// Every row is restyled, so the previously selected row loses its highlight; a key
				// not in the dictionary leaves all rows in the unselected colours.
				foreach (string l_Key in m_Rows.Keys)
				{
					if (l_Key == value)
					{
						m_Rows[l_Key].BackColor = "255255255";
						m_Rows[l_Key].BorderColor = "000141210";
					}
					else
					{
						m_Rows[l_Key].BackColor = "240240240";
						m_Rows[l_Key].BorderColor = "240240240";
					}
				}
				m_SelectedKey = value;
				m_SelectedFormattedKey = "";
				// An empty or unknown key leaves the formatted key empty.
				if (m_SelectedKey != "" && m_Rows.ContainsKey(m_SelectedKey))
				{
					// Strips the type words from the row reference and trims it, so a reference of
					// "CHAPTER 5" gives "5".
					m_SelectedFormattedKey = m_Rows[m_SelectedKey].Reference.Replace("CHAPTER","").Replace("SECTION","").Trim();
				}
			}
		}
		public string SelectedFormattedKey
		{
			get{return m_SelectedFormattedKey;}
		}
		
		Dictionary<string, ROW_TOCItem> m_Rows = new Dictionary<string, ROW_TOCItem>();			// Key for row
		string m_SelectedKey = "";
		string m_SelectedFormattedKey = "";

		// internal variables
		int m_BaseSenderid;
		public DocDataTypeEnum m_TocItemType;
		
		public RS_TOCItems(RS_TOCItems i_Source, bool i_WriteXml)
		{
			m_TocItemType = i_Source.TocItemType;
			// Any other item type leaves the base sender id at 0 and the output target unchanged.
			switch (m_TocItemType) 
			{
				case DocDataTypeEnum.CHAPTER:
					m_BaseSenderid = 1000;
					RedirectOutputTo("CHAPTER_LIST");
					break;
				case DocDataTypeEnum.SECTION:
					m_BaseSenderid = 1200;
					RedirectOutputTo("SECTION_LIST");
					break;
				case DocDataTypeEnum.SUBJECT:
					m_BaseSenderid = 1400;
					RedirectOutputTo("SUBJECT_LIST");
					break;
				case DocDataTypeEnum.HILIGHTS_CHAPTER:
					m_BaseSenderid = 5000;
					RedirectOutputTo("HILIGHTS_CHAPTER_LIST");
					break;
			}
			// The key is set once the rows are copied, so the copied rows are coloured by it
			// and the formatted key is taken from the copied row.
			foreach (string l_Key in i_Source.Rows.Keys) 
			{
				m_Rows.Add(l_Key,new ROW_TOCItem(i_Source.Rows[l_Key]));
			}
			SelectedKey = i_Source.SelectedKey;
			if (i_WriteXml)
				XMLWrite();
		}
		
		public RS_TOCItems(DocDataTypeEnum i_Type)
		{
			m_TocItemType = i_Type;
			switch (m_TocItemType) 
			{
				case DocDataTypeEnum.CHAPTER:
					m_BaseSenderid = 1000;
					RedirectOutputTo("CHAPTER_LIST");
					break;
				case DocDataTypeEnum.SECTION:
					m_BaseSenderid = 1200;
					RedirectOutputTo("SECTION_LIST");
					break;
				case DocDataTypeEnum.SUBJECT:
					m_BaseSenderid = 1400;
					RedirectOutputTo("SUBJECT_LIST");
					break;
				case DocDataTypeEnum.HILIGHTS_CHAPTER:
					m_BaseSenderid = 5000;
					RedirectOutputTo("HILIGHTS_CHAPTER_LIST");
					break;
			}
		}

		/***********************/
		/* Overridden methods  */
		/***********************/
		public override void Init()
		{
			Clean();
		}

		public override void Clean()
		{
			m_Rows.Clear();
			m_SelectedKey = "";
			XMLWrite();
		}

		/// <summary>
		/// Progamatically write xml for TOCItems object
		/// </summary>
		public override void XMLWrite()
		{
			BeginWrite();
			int l_Index = 0;
			// The index counts rows in key-enumeration order, which GetKeyByIndex relies on to
			// turn a position back into a key.
			foreach (string l_Key in m_Rows.Keys) 
			{
				m_Rows[l_Key].XMLWrite(p_RSWriter,l_Index,m_BaseSenderid);
				l_Index++;
			}
			EndWrite();
		}

		public void LoadFromItemList(List<REFITEM> i_ItemsList)
		{
			m_Rows.Clear();
			m_SelectedKey = "";
			foreach (REFITEM l_Item in i_ItemsList)
			{
				// A duplicate KEY makes Add throw, leaving the rows added so far and no XML
				// written.
				m_Rows.Add(l_Item.KEY, new ROW_TOCItem(l_Item));
			}
			XMLWrite();
		}

		/// <summary>
		/// Gets the key in the row of the given index
		/// </summary>
		public string GetKeyByIndex(int i_Index)
		{
			string l_Key = "";
			// A position at or past the row count, or a negative one, returns an empty string.
			if (i_Index < m_Rows.Count)
			{
				int l_Index = 0;
				foreach (string l_CurrentKey in m_Rows.Keys) 
				{
					if (l_Index == i_Index)
					{
						l_Key = l_CurrentKey;
						break;
					}
					l_Index++;
				}
			}
			return l_Key;
		}
	}
    
    public class ROW_BtnMenu
	{
		public int			ID;
		public bool			Visible;
		public string		Icon = "";
		public TalledorAction	Action = new TalledorAction();

		public ROW_BtnMenu()
		{

		}

		/// <summary>
		/// Builds a button whose icon name is the button name plus ".apx", so "Save" gives
		/// "Save.apx"; the sender id is stored as text.
		/// </summary>
		public ROW_BtnMenu(int i_ID, string i_BtnName, int i_SenderId, string i_ActionName)
		{
			ID						= i_ID;
			Icon					= i_BtnName + ".apx";					
			Action.Name				= i_ActionName;
			Action.SenderId			= i_SenderId.ToString();
		}

		public ROW_BtnMenu(int i_ID, string i_BtnName, int i_SenderId, string i_ActionName,string i_ProcessName)
		{
			ID						= i_ID;
			Icon					= i_BtnName + ".apx";
			Action.SenderId			= i_SenderId.ToString();
			Action.Name				= i_ActionName;
			Action.Process			= i_ProcessName;
		}

		public void XMLWrite(XmlWriter i_Writer, string l_Key)
		{
			i_Writer.WriteStartElement("row");
			i_Writer.WriteAttributeString("id", l_Key);
			i_Writer.WriteAttributeString("visible","1");
			i_Writer.WriteAttributeString("icon_name", Icon);
			i_Writer.WriteAttributeString("action", Action.Name);
			i_Writer.WriteAttributeString("processname", Action.Process);
			i_Writer.WriteAttributeString("senderid", Action.SenderId);
			i_Writer.WriteEndElement();
		}

		/// <summary>
		/// Writes only the id and a visible value of "0", for a button slot that is not shown.
		/// </summary>
		public static void XMLWriteHidden(XmlWriter i_Writer, string l_Key)
		{
			i_Writer.WriteStartElement("row");
			i_Writer.WriteAttributeString("id", l_Key);
			i_Writer.WriteAttributeString("visible","0");
			i_Writer.WriteEndElement();
		}
	}
}
