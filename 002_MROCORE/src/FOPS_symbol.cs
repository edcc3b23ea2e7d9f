using System.Collections.Generic;
using System.Xml;
using System.IO;
using Mono.Data.Sqlite;
using TALLEDOR.WRTL;

namespace MRO.CORE
	{
	public class FOPS_symbol : FOPS_ELEMENT
		{
		private ROW_InlinePicture m_ImageRow;

		public ROW_InlinePicture ImageRow { get => m_ImageRow; }

		public FOPS_symbol(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			p_ProcessedBy = "DD";
			DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
			p_isReady = true;

			if (!p_isValid)
				return;

			p_RefLayout = "TRANSVERSE";
			p_XmlMode = "EMPTY";
			p_ParentLayouts = new List<string> { "functionrecoveryproc", "cdlitem", "description", "abnormalproc", "emergencyproc", "opsproc" };
			p_ParentElements = new List<string> { "linktext", "masterlight", "locallight", "systempage", "simultaneousdisplay", "airlineproc_ref", "equ_l", "para" };
			p_ChildsList = new List<string> { "" };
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
			// If InitDisplay return false, beacause the layout does not allow the display of this element, but may be some childs elements that are allowed
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			// Attribute sizes are scaled so that 210 units span the working width. For example, a
			// width of 1050 gives a factor of 5, so 4 units become 20.
			double zoomFactor = p_DUContext.WorkingArea.Width / 210d;

			int xHeight = (int)(WConvert.ToDouble(GetAttribute("height", "")) * zoomFactor);
			int xWidth = (int)(WConvert.ToDouble(GetAttribute("width", "")) * zoomFactor);


			// The href extension is dropped, and the bare name is used both as the database key
			// and in the cache file name.
			var xPath = Path.GetFileNameWithoutExtension(GetAttribute("href",""));

			string xLoadedAPX = Path.Combine(MRO_CONTEXT.WorkingDir, TalledorServiceBuilder.TransacID + "_" + xPath + ".apx");

			if (!File.Exists(xLoadedAPX))
				{
				SqliteCommand sqlC = new SqliteCommand(MRO_CONTEXT.CurrentDocument.DBConnection);
				sqlC.CommandText = "SELECT DATA FROM ILLUS WHERE NAME=@name";
				sqlC.Parameters.AddWithValue("@name", xPath);
				SqliteDataReader rdr = sqlC.ExecuteReader();

				if (rdr.Read())
					File.WriteAllBytes(xLoadedAPX, (byte[])rdr["DATA"]);
				else
					xLoadedAPX = "";

				rdr.Close();
				}

			// A missing image adds no row and leaves the top unchanged.
			if (xLoadedAPX == "")
				return p_Top;

			m_ImageRow = Recordsets.RecordsetInlinePictures.AddPicture(p_Top, p_Left, xWidth, xHeight, xLoadedAPX, 1);

			return m_ImageRow.Bottom;
			}


		}
	}
