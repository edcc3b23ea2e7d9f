/*
 * Builds a launcher link for an external object node and draws its caption as one row. A PDF
 * object gets a PDF link to a file in the working directory, which is extracted from the current
 * document's database on first use. Any other mime type gets a warning link instead. The link goes
 * into the document's link table, and its hypertext replaces the caption that Perform draws.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.IO;

using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

using static MRO.CORE.Recordsets;
namespace MRO.CORE
{
	public class FOPS_extobject : FOPS_ELEMENT
	{
		private FOPS_LINK m_Link = null;
		public FOPS_LINK Link
		{
			get { return m_Link; }
		}

		#region CONSTRUCTORS

		public FOPS_extobject(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "CONTAINER";

			ParentLayouts = new List<string> {"functionrecoveryproc", "abnormalproc", "emergencyproc", "normalproc", "opsproc", "weighingreport"};
			ParentElements = new List<string> {"auralwarning", "launcher", "weighingreport"};
			ChildsList = new List<string> { "fileref", "linktext", "alternative" };

            string referenceName = "";
			Text = "";
			#region ATTRIBUTES
			if (i_Node.SelectSingleNode("fileref") != null) {
				// Only the file-name part of the fileref reference is kept. It serves both as the
				// database lookup key and as the suffix of the extracted file.
				referenceName = Path.GetFileName((new FOPS_fileref(i_Node.SelectSingleNode("fileref"), DUContext)).Reference);

            }
            if (i_Node.SelectSingleNode("linktext") != null) {
				Text = GetElementFromNode(i_Node.SelectSingleNode("linktext")).Text;
            } else if (i_Node.SelectSingleNode("alternative") != null) {
				Text = GetElementFromNode(i_Node.SelectSingleNode("alternative")).Text;
			}

			m_Link = new FOPS_LINK(DUContext.LinkTable.Count, Text, FOPS_LinkTypes.Launcher);
			// The value is lowercased, so the PDF test ignores case. A missing attribute gives an
			// empty type and takes the warning branch.
			string mime = GetAttribute("mime-type", "").ToLower();

			if (mime == "application/pdf")
			{
				// Prefixing the transaction id gives each transaction its own file name. A file
				// that already exists is reused without a database read.
				string _fileName = Path.Combine(MRO_CONTEXT.WorkingDir, TalledorServiceBuilder.TransacID.ToString() + "_" + referenceName);
				m_Link.TargetCode = "PDF";
				m_Link.TargetOther = Path.GetFileName(_fileName);
				if (!File.Exists(_fileName))
				{
					MRO_DB_REQUEST r = MRO_CONTEXT.DB_Requests["FOPS_EXTRACT_OBJECT_BY_FILENAME"];
					r.Criteria1 = referenceName;
					SqliteDataReader dr = r.GetReader(MRO_CONTEXT.CurrentDocument.DBConnection);
					// Only the first matching row is written. If no row matches, no file is
					// created, but the link still names it.
					if (dr.Read())
					{
						File.WriteAllBytes(_fileName, (Byte[])dr["DATA"]);
					}
					dr.Close();
				}
			} else
			{
				m_Link.TargetCode = "WARNING";
				m_Link.TargetOther = Text;
				if (m_Link.TargetOther != "") m_Link.TargetOther += "\\n";
				m_Link.TargetOther += "Mime-type " + mime +" not Available";
			}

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
