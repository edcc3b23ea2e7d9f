/*
 * Builds the document list that is shown for the current publication, filling Rows in one of four
 * modes, then serialises it through the recordset writer. Init picks a loader by publication
 * category: ATA V5, ATA V6 or S1000D manuals. InitFromTree lists a folder of portal files,
 * InitFromADVCList lists advance copies, and InitFromAnchorsList lists TR/TN anchors. The anchor
 * paths share GetRowFromAnchor to build each row. Every public loader clears Rows and sets Mode
 * before adding rows, and XMLWrite must follow any change for the output to match Rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset whose rows are documents, directories or anchor entries, depending on Mode.
    /// </summary>
    public class RS_Documents : TalledorRecordset
    {
        public override String Name { get { return "DOCUMENTS_LIST"; } }
        
        private List<ROW_Document> m_Rows; 
		public List<ROW_Document> Rows { get { return m_Rows; } }


        /// <summary>
        /// Directory last listed by InitFromTree; the manual loaders reset it to empty.
        /// </summary>
        private String m_CurrentDirectory;
		public String CurrentDirectory { get { return m_CurrentDirectory; } }


        public enum ModesEnum
        {
            DB_DOCUMENTS,
            TR_TN,
            LADVC,
            PORTAL_DOCUMENTS,
        }
        
        private ModesEnum m_Mode;
        
        public ModesEnum Mode
        {
            get { return m_Mode;  }
        }
        
        /// <summary>
        /// Extensions the portal tree accepts, in upper case, because InitFromTree compares them
        /// against an upper-cased file extension.
        /// </summary>
        private readonly List<String> PORTAL_DOC_ALLOWED_EXTENSIONS;
        
        public RS_Documents()
        {
            m_Rows = new List<ROW_Document>();
            m_CurrentDirectory = "";
            PORTAL_DOC_ALLOWED_EXTENSIONS = new List<string>()
            {
	            ".PDF",
                ".DOC",
                ".DOCX",
                ".XLS",
                ".XLSX",
	            ".MP3",
	            ".MP4",
            };
            // Clean empties the rows and writes once, then Init fills them from the current
            // publication and writes again.
            this.Clean();
            this.Init();
        }

        /// <summary>
        /// Copy constructor that deep-copies each row into a new ROW_Document and keeps the
        /// source's directory and mode. i_WriteXml lets the caller skip serialising the copy.
        /// </summary>
        public RS_Documents(RS_Documents i_Source, Boolean i_WriteXml)
        {
            m_Rows = new List<ROW_Document>();
            m_CurrentDirectory = "";
            PORTAL_DOC_ALLOWED_EXTENSIONS = new List<string>()
            {
                ".PDF",
                ".DOC",
                ".DOCX",
                ".XLS",
                ".XLSX",
	            ".MP3",
	            ".MP4",
            };
            m_CurrentDirectory = i_Source.CurrentDirectory;
            m_Mode = i_Source.Mode;
            foreach (var l_Source in i_Source.Rows)
            {
                this.Rows.Add(new ROW_Document(l_Source));
            }
            
            if(i_WriteXml)
            this.XMLWrite();
        }

        public override void Clean()
        {
            this.Rows.Clear();
            this.XMLWrite();
        }
        
        /// <summary>
        /// With no current publication nothing is loaded and the rows stay as they were before the
        /// call; XMLWrite still runs.
        /// </summary>
        public override void Init()
        {
            if(MRO_CONTEXT.CurrentPublication != null)
            switch (MRO_CONTEXT.CurrentPublication.Category)
            {
            // Any category other than ATA_V6 and S1000D falls back to the V5 loader.
            default: InitATA_V5(); break;
            case DataBaseCategories.ATA_V6: InitATA_V6(); break;
            case DataBaseCategories.S1000D: InitS1000D(); break;
            }
            this.XMLWrite();
        }
        
        private void InitATA_V5()
        {
	        m_Mode = ModesEnum.DB_DOCUMENTS;
	        Rows.Clear();
	        m_CurrentDirectory = "";
	        
	        foreach (var l_key in MRO_CONTEXT.CurrentPublication.MANUALS.Keys)
	        {
		        DOCUMENT doc = (DOCUMENT)MRO_CONTEXT.CurrentPublication.MANUALS[l_key];
		        
		        // A manual is listed when it applies to every aircraft or when the current
		        // effectivity falls in its range.
		        if(doc.Effect.isEffectAll || MRO_CONTEXT.isCurrentEffectivityInRange(doc.Effect.EFFRG))
		        {
			        var newRow = new ROW_Document();
			        
			        newRow.Visible       = true;
			        // ID and SenderId come from the count before the add, so the first row gets ID
			        // "0" and SenderId 1, the second "1" and 2.
			        newRow.ID            = Rows.Count.ToString();
			        newRow.Picture       = "icon_manual.apx";
			        newRow.Name          = doc.Name;
			        newRow.RootName      = doc.Root + "#" + doc.Name;
			        newRow.RootModelCustomer = doc.Customer + "#" + doc.Model;
			        newRow.EngineModel   = MRO_CONTEXT.CurrentPublication.Engine + " - " + doc.Model;
			        newRow.RevDate       = doc.RevisionDate;
			        newRow.RevNumber     = "REV. " + doc.RevisionNumber;
			        newRow.RevDateNumber = doc.RevisionDate + "#" + doc.RevisionNumber + "#";
			        newRow.SenderId      = Rows.Count + 1;
			        newRow.Type          = doc.Type;
			        newRow.Effect        = doc.Effect.Description(doc.EffLen);

			        this.Rows.Add(newRow);
		        }
	        }
        }

        private void InitATA_V6()
        {
	        m_Mode = ModesEnum.DB_DOCUMENTS;
	        Rows.Clear();
	        m_CurrentDirectory = "";

	        foreach (var l_key in MRO_CONTEXT.CurrentPublication.MANUALS.Keys)
	        {
		        ATA_V6.DB_MANUAL doc = (ATA_V6.DB_MANUAL)MRO_CONTEXT.CurrentPublication.MANUALS[l_key];
		        
		        // Same filter as V5 but against the V6 effectivity fields.
		        if(doc.Effect.isAll || MRO_CONTEXT.isCurrentEffectivityInRange(doc.Effect.RawRange))
		        {
			        var newRow = new ROW_Document();
			        
			        newRow.Visible       = true;
			        newRow.ID            = Rows.Count.ToString();
			        newRow.Picture       = "icon_manual.apx";
			        newRow.Name          = doc.Name;
			        newRow.RootName      = doc.Root + "#" + doc.Name;
			        newRow.RootModelCustomer = doc.Customer + "#" + doc.Model;
			        newRow.EngineModel   = MRO_CONTEXT.CurrentPublication.Engine + " - " + doc.Model;
			        newRow.RevDate       = doc.RevisionDate;
			        newRow.RevNumber     = "REV. " + doc.RevisionNumber;
			        newRow.RevDateNumber = doc.RevisionDate + "#" + doc.RevisionNumber + "#";
			        // Unlike V5, the sender id is the manual's key in MANUALS rather than a
			        // running count.
			        newRow.SenderId      = l_key;
			        newRow.Type          = doc.Type;
			        newRow.Effect        = "** ON A/C " + doc.Effect.FormattedRange;

			        this.Rows.Add(newRow);
		        }
	        }
        }
        
        /// <summary>
        /// S1000D repositories have no effectivity filter: every entry in MANUALS becomes a row.
        /// Revision and model fields come from the publication, not the repository.
        /// </summary>
        private void InitS1000D()
		{
			m_Mode = ModesEnum.DB_DOCUMENTS;
			Rows.Clear();
			m_CurrentDirectory = "";

			foreach (var l_key in MRO_CONTEXT.CurrentPublication.MANUALS.Keys)
			{
				var doc = (S1000D_REPOSITORY)MRO_CONTEXT.CurrentPublication.MANUALS[l_key];
				var newRow = new ROW_Document();
					
				newRow.Visible       = true;
				// Only the first row carries the header, so the list shows one title above all
				// repositories.
				if(Rows.Count == 0)
				{ newRow.Header = doc.Name; newRow.HeaderVisible = true; }
				newRow.Picture       = "icon_manual.apx";
				newRow.Name          = doc.Name;
				newRow.RootName      = doc.ShortName + "#" + doc.Name;
				newRow.RootModelCustomer = MRO_CONTEXT.CurrentPublication.Customer + "#" + MRO_CONTEXT.CurrentPublication.Name;
				newRow.EngineModel   = MRO_CONTEXT.CurrentPublication.Engine + " - " + MRO_CONTEXT.CurrentPublication.Type;
				newRow.RevDate       = MRO_CONTEXT.CurrentPublication.FormattedRevisionDate;
				newRow.RevNumber     = "REV. " + MRO_CONTEXT.CurrentPublication.IssueNumber;
				newRow.RevDateNumber = MRO_CONTEXT.CurrentPublication.FormattedRevisionDate + "#" + MRO_CONTEXT.CurrentPublication.IssueNumber + "#";
				newRow.Type          = doc.ShortName;
				newRow.SenderId      = doc.Index;

				this.Rows.Add(newRow);
			}
		}
                
        /// <summary>
        /// Lists the subdirectories of i_DirectoryPath, then the accepted files, each group sorted
        /// by path. i_Title goes on whichever row comes first. If the directory does not exist,
        /// Directory.GetDirectories throws after Rows has already been cleared.
        /// </summary>
        public void InitFromTree(String i_Title, String i_DirectoryPath)
        {
	        m_Mode = ModesEnum.PORTAL_DOCUMENTS;
            this.Rows.Clear();
            m_CurrentDirectory = i_DirectoryPath;

            var l_Directories = new List<String>(Directory.GetDirectories(i_DirectoryPath));
			l_Directories.Sort();

            foreach (String l_Directory in l_Directories)
            {
				var newRow = new ROW_Document();

				newRow.Visible = true;
				if(Rows.Count == 0)
				{ newRow.Header = i_Title; newRow.HeaderVisible = true; }
				newRow.Picture = "Icon_DocTree.apx";
				newRow.Name = Path.GetFileName(l_Directory);
				newRow.RootName = l_Directory;
				newRow.RootModelCustomer = "";
				newRow.EngineModel = "";
				newRow.RevDate = "";
				newRow.RevNumber = "";
				newRow.RevDateNumber = "";
				// Directories are numbered from 120000 and files from 110000, both using the
				// running row count. With two directories the ids are 120001 and 120002, and the
				// first file then gets 110003.
				newRow.SenderId = 120000 + Rows.Count + 1;
				newRow.Type = "DIRECTORY";
				newRow.Effect = "";
				
                this.Rows.Add(newRow);
            }

            var l_Files = new List<String>(Directory.GetFiles(i_DirectoryPath));
			l_Files.Sort();

            foreach (String l_File in l_Files)
            {
				// The extension test is case-insensitive because of the upper-casing, so
				// "report.pdf" matches ".PDF".
				if (PORTAL_DOC_ALLOWED_EXTENSIONS.Contains(Path.GetExtension(l_File).ToUpperInvariant()))
				{
					var newRow = new ROW_Document();

					newRow.Visible = true;
					if(Rows.Count == 0)
					{ newRow.Header = i_Title; newRow.HeaderVisible = true; }
					newRow.Picture = "Icon_DocFile.apx";
					newRow.Name = Path.GetFileName(l_File);
					newRow.RootName = l_File;
					newRow.RootModelCustomer = "";
					newRow.EngineModel = "";
					newRow.RevDate = "";
					newRow.RevNumber = "";
					newRow.RevDateNumber = "";
					newRow.SenderId = 110000 + Rows.Count + 1;
					newRow.Type = "DOCUMENT";
					newRow.Effect = "";
					
					this.Rows.Add(newRow);
				}
				else if (Path.GetDirectoryName(l_File).ToUpperInvariant().Contains("[TEST_AJCP_FMD]") &&
				         Path.GetExtension(l_File).ToUpperInvariant() == ".XML")
				{
					var newRow = new ROW_Document();

					newRow.Visible = true;
					if(Rows.Count == 0)
					{ newRow.Header = i_Title; newRow.HeaderVisible = true; }
					newRow.Picture = "Icon_DocFile.apx";
					newRow.Name = Path.GetFileNameWithoutExtension(l_File);
					newRow.RootName = l_File;
					newRow.RootModelCustomer = "";
					newRow.EngineModel = "";
					newRow.RevDate = "";
					newRow.RevNumber = "";
					newRow.RevDateNumber = "";
					newRow.SenderId = 110000 + Rows.Count + 1;
					newRow.Type = "AJCP ENTRY";
					newRow.Effect = "";
					
					this.Rows.Add(newRow);
				}
				else if(Path.GetFullPath(l_File).ToUpperInvariant().Contains(@"\[TEST_EO_FMD]\") &&
				        Path.GetExtension(l_File).ToUpperInvariant() == ".XML" &&
				        Path.GetFileName(l_File).ToUpperInvariant().Contains("-93R"))
				{
					var newRow = new ROW_Document();

					newRow.Visible = true;
					if(Rows.Count == 0)
					{ newRow.Header = i_Title; newRow.HeaderVisible = true; }
					newRow.Picture = "Icon_DocFile.apx";
					newRow.Name = Path.GetFileNameWithoutExtension(l_File);
					newRow.RootName = l_File;
					newRow.RootModelCustomer = "";
					newRow.EngineModel = "";
					newRow.RevDate = "";
					newRow.RevNumber = "";
					newRow.RevDateNumber = "";
					newRow.SenderId = 110000 + Rows.Count + 1;
					newRow.Type = "EO ENTRY";
					newRow.Effect = "";
					
					this.Rows.Add(newRow);
				}

			}

            this.XMLWrite();
        }

        /// <summary>
        /// The first row is always a hidden help row that carries only a comment. As a result,
        /// Rows.Count is already 1 when the anchor rows are built, and none of them gets the "ADVC"
        /// header.
        /// </summary>
        public void InitFromADVCList(List<Anchor> i_AnchorList)
        {
            m_Mode = ModesEnum.LADVC;
            this.Rows.Clear();

            var l_HelpRow = new ROW_Document();
            l_HelpRow.Visible = false;
            l_HelpRow.Comment = "LADVC table lists the Advance Copy(ies) applicable to the regular revision.\\nThe LADVC is updated with each new Advance Copy.";
			l_HelpRow.CommentVisible = true;
			Rows.Add(l_HelpRow);

			// Each anchored object of each anchor becomes one row, so an anchor with no objects
			// adds nothing.
			foreach (Anchor l_Anchor in i_AnchorList)
			{
				foreach (AnchoredObject l_AnchorObject in l_Anchor.AnchoredObjectsList)
				{
					Rows.Add(GetRowFromAnchor(l_Anchor, l_AnchorObject, "ADVC", "Icon_DocTR.apx"));
				}
			}
			
			// Still one row means only the help row exists, so a styled warning row saying the
			// list is empty is added.
			if (Rows.Count == 1)
			{
				l_HelpRow = new ROW_Document();
				l_HelpRow.Visible = false;
				l_HelpRow.Comment = ATA_V6.StylesManager.SetStyleForText(ATA_V6.StyleEnum.Warning_Label,"The list is empty.");
				l_HelpRow.CommentVisible = true;
				Rows.Add(l_HelpRow);
			}

            this.XMLWrite();
        }
        

        /// <summary>
        /// Adds one row per anchored object. The anchor Type chooses the icon: types "1" and "2"
        /// share the TR icon, "3" uses the TN icon, and any other type uses the generic file icon.
        /// </summary>
        public void InitFromAnchorsList(List<Anchor> i_AnchorList)
        {
            m_Mode = ModesEnum.TR_TN;
            this.Rows.Clear();

            foreach (Anchor l_Anchor in i_AnchorList)
            {
                foreach (AnchoredObject l_AnchorObject in l_Anchor.AnchoredObjectsList)
                {
                	switch(l_Anchor.Type)
                	{
                		case "1" :  
                		case "2" : 
                			Rows.Add(GetRowFromAnchor(l_Anchor,
                			                          l_AnchorObject,
                			                          l_Anchor.Label == "ADVC"? "ADVC": "TR/TN",
                			                          "Icon_DocTR.apx"));
                			break;
            			case "3" :
            				Rows.Add(GetRowFromAnchor(l_Anchor, l_AnchorObject, "TR/TN", "Icon_DocTN.apx"));
                			break;
            			default :
                			Rows.Add(GetRowFromAnchor(l_Anchor, l_AnchorObject, "TR/TN", "Icon_DocFile.apx"));
                			break;
                	}
                }
            }

            this.XMLWrite();
        }

        /// <summary>
        /// Builds a row from an anchor and one of its objects without adding it; callers add it,
        /// which keeps the Rows.Count-based header and id logic in step.
        /// </summary>
        private ROW_Document GetRowFromAnchor(Anchor l_Anchor, AnchoredObject l_AnchorObject, String i_HeaderTitle, String i_Picture)
        {
            var l_NewRow = new ROW_Document();

            l_NewRow.Visible = true;
			if(Rows.Count == 0)
			{ l_NewRow.Header = i_HeaderTitle; l_NewRow.HeaderVisible = true; }
            l_NewRow.Picture = i_Picture;
            l_NewRow.Name = l_Anchor.Subject;
            l_NewRow.RootName = l_AnchorObject.FilePath;
            l_NewRow.RootModelCustomer = "";
            l_NewRow.EngineModel = "";

            l_NewRow.RevDate = "";
            
            // DateTime.MaxValue marks an unset date: the issue date is preferred, then the
            // revision date, and the row keeps an empty date when both are unset. The fixed en-US
            // culture keeps English month abbreviations whatever the machine culture.
            if (l_Anchor.Issdate != DateTime.MaxValue)
            {
				l_NewRow.RevDate = l_Anchor.Issdate.ToString("MMM d,yyyy", new CultureInfo("en-US"));
            }
            else if (l_Anchor.Revdate != DateTime.MaxValue)
            {
				l_NewRow.RevDate = l_Anchor.Revdate.ToString("MMM d,yyyy", new CultureInfo("en-US"));
            }

            l_NewRow.RevNumber = l_Anchor.AnchoredItemKey;
            l_NewRow.RevDateNumber = "";

            // Counted before the row is added, so the first row in an empty list gets 110001.
            l_NewRow.SenderId = 110000 + Rows.Count + 1;
            // When AdNbr contains "##", only the text before the first '#' is kept. With label
            // "TR" and AdNbr "AB12##X", Type becomes "TR AB12".
            if (l_Anchor.AdNbr.Contains("##"))
            {
            	l_NewRow.Type = l_Anchor.Label + " " + l_Anchor.AdNbr.Split('#')[0];
            }
            else
            {
            	l_NewRow.Type = l_Anchor.Label + " " + l_Anchor.AdNbr;
            }
            l_NewRow.Highlight_Enabled = l_Anchor.isHighlighted;
            l_NewRow.Effect = "";
			// A title that reads NULL in any case, with surrounding spaces ignored, leaves Effect
			// empty.
			if (l_AnchorObject.Title.Trim().ToUpperInvariant() != "NULL")
			{
				l_NewRow.Effect = l_AnchorObject.Title;
			}
			
			return l_NewRow;
        }
        
		/// <summary>
		/// Rows are written in list order between BeginWrite and EndWrite, each into the shared
		/// p_RSWriter.
		/// </summary>
		public override void XMLWrite()
		{
			base.BeginWrite();

			foreach (ROW_Document l_Row in this.Rows)
				l_Row.XMLWrite(p_RSWriter);

			base.EndWrite();
		}
		
    }
}
