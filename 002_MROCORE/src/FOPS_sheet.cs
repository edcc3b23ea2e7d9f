/*
 * Reads one illustration sheet. Its id and sheet number give a default title. When its fileref is
 * a valid image reference, that reference names an image file in the working directory, prefixed
 * with the transaction id. The image bytes are copied from the ILLUS table of the current
 * document's database only when that file does not exist yet, so a later sheet with the same
 * reference reuses it. SetSheetTitle can replace the default title afterwards, and Perform adds
 * nothing to the layout.
 */
using System.IO;
using System.Xml;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;
using System.Collections.Generic;

namespace MRO.CORE
	{
	public class FOPS_sheet : FOPS_ELEMENT
		{
		public string ID { get { return m_ID; } }
		public string ImageFile { get { return m_ImageFile; } }
		public string SheetNbr { get { return m_SheetNbr; } }
		public string Title { get { return m_Title; } }

		private string m_ID = "";
		private string m_ImageFile = "";
		private string m_SheetNbr = "";
		private string m_Title = "";


		public FOPS_sheet(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			p_ProcessedBy = "DD";
			p_isReady = true;
			p_Text = "";

			if (!p_isValid)
				return;

			p_RefLayout = "TRANSVERSE";
			p_XmlMode = "CONTAINER";
			p_ParentLayouts = new List<string> { "description", "functionrecoveryproc", "normalproc", "abnormalproc", "emergencyproc", "opsproc", "performance" };
			p_ParentElements = new List<string> { "illustration" };
			p_ChildsList = new List<string> { "fileref", "gcompanionref", "gdesc" };
			m_ID = GetAttribute("id", "");
			m_SheetNbr = GetAttribute("isl-sheet-number", "");

			// Default title: for example, id "F1" and sheet number "2" give "F1 - Sheet 2".
			m_Title = m_ID + " - Sheet " + m_SheetNbr;

			FOPS_fileref xFileref = new FOPS_fileref(p_SourceNode.SelectSingleNode("fileref"), p_DUContext);
			

			// ImageFile stays empty when the fileref is invalid, is not an image, or has no
			// reference.
			if (!xFileref.isValid || xFileref.RefType != FOPS_FileRefTypes.IMAGE || xFileref.Reference == "") return;

			m_ImageFile = Path.Combine(MRO_CONTEXT.WorkingDir,TalledorServiceBuilder.TransacID + "_" + xFileref.Reference + ".apx");

			// Extract the image from the database if it is not cached yet
			if (!File.Exists(m_ImageFile))
			{
				SqliteCommand sqlC = new SqliteCommand(MRO_CONTEXT.CurrentDocument.DBConnection);
				sqlC.CommandText = "SELECT DATA FROM ILLUS WHERE NAME=@name";
				sqlC.Parameters.AddWithValue("@name", xFileref.Reference);
				SqliteDataReader rdr = sqlC.ExecuteReader();

				// When no row matches the name, ImageFile is cleared, so a reader of it sees no
				// image rather than a missing file.
				if (rdr.Read()) 
					File.WriteAllBytes(m_ImageFile, (byte[])rdr["DATA"]);
				else
					m_ImageFile = "";

				rdr.Close();
			}
			}

		public void SetSheetTitle(string i_IllusTitle, int i_TotalSheet=1)
			{
			m_Title = i_IllusTitle;
			// With a total of one sheet, only the illustration title is kept. For example, a total
			// of 3 and sheet number "2" give "<title> - Sheet 2/3".
			if(i_TotalSheet>1) m_Title = m_Title + " - Sheet " + m_SheetNbr + "/" + i_TotalSheet;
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
			// Sheets write no rows here, so the top is returned unchanged.
			return i_Top;
			}
		}
	}
