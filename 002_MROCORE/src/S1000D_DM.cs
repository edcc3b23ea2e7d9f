/*
 * Loads one data module from the CIR database, or from an XML string, and lays it out into
 * RecordsetText. Load reads the CONTENT column, ContentText decodes it, and LoadXml parses the
 * identification, applicabilities, anchors, footnotes and ICN files. Display clears the link table
 * and the text recordset, writes the reference and title, and has each content element Perform
 * itself, passing the next top from one to the next. After the content is drawn, Display gathers
 * the applicable figures, then the multimedia, into m_Illustrations, each entry holding a list of
 * sheets. The navigation and hotspot methods move m_IllustrationIndex and m_SheetIndex over those
 * lists, so they only work after a Display. The static front matter methods replace
 * MRO_CONTEXT.CurrentDataModule with a new module before showing their lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
    /// <summary>
    /// One S1000D data module: its XML source, the tables its elements fill while it is built
    /// (anchors, applicabilities, warnings, cautions, ICNs, links) and its display into
    /// RecordsetText, with its figures and multimedia shown one ICN at a time.
    /// </summary>
    public class S1000D_DM
    {
        #region Members

        /// <summary>
        /// Anchors keyed by target id, filled by LoadXml. A key is added only when it is not there
        /// yet, so for a repeated id the first one found is kept.
        /// </summary>
        private Dictionary<string, S1000D_ANCHOR> m_AnchorTable = new Dictionary<string, S1000D_ANCHOR>();
        private Dictionary<string, S1000D_APPLICABILITY> m_ApplicTable = new Dictionary<string, S1000D_APPLICABILITY>();
        /// <summary>
        /// Rebuilt by each ReadApplicabilities from referencedApplicGroup/applic elements, keyed by
        /// applic id. It is set through the indexer, so a repeated id keeps the last one.
        /// </summary>
        private Dictionary<string, S1000D_APPLICABILITY> m_InternalApplicTable = new Dictionary<string, S1000D_APPLICABILITY>();
        private Dictionary<string, string> m_WarningList = new Dictionary<string, string>();
        private Dictionary<string, string> m_CautionList = new Dictionary<string, string>();
        /// <summary>
        /// Pictures keyed by ICN reference. A reference gets an entry only when a matching file is
        /// found, and it is read from disk only once.
        /// </summary>
        private Dictionary<string, S1000D_ICN> m_ICNList = new Dictionary<string, S1000D_ICN>();
        /// <summary>
        /// Each link is created with the table's Count at that moment as its index, so a link's
        /// index is its position. The table is cleared at the start of each display, so the indexes
        /// start again from 0.
        /// </summary>
        private List<S1000D_LINK> m_LinkTable = new List<S1000D_LINK>();
        /// <summary>
        /// Rebuilt at each Display, with only the figures that apply in the current context;
        /// m_MultimediaList works the same way.
        /// </summary>
        private List<S1000D_Figure> m_FigureList = new List<S1000D_Figure>();
        private List<S1000D_Multimedia> m_MultimediaList = new List<S1000D_Multimedia>();
        /// <summary>
        /// Stays an empty applicability until a dmStatus/applic element is read; it is passed as
        /// the parent applicability to every content element.
        /// </summary>
        private S1000D_APPLICABILITY m_Applicability = new S1000D_APPLICABILITY();

        /// <summary>
        /// Null until LoadXml runs, and set back to null when a search shows a list. Display and
        /// DisplayPossibleCauses choose their path on this null.
        /// </summary>
        private XmlDocument m_XmlSource = null;
        /// <summary>
        /// Null means the text area of MRO_CONTEXT, through the WorkingArea getter.
        /// </summary>
        private TalledorArea m_WorkingArea = null;

        // Illustrations in display order (figures, then multimedia), each a list of sheets.
        private List<List<S1000D_ICN>> m_Illustrations = new List<List<S1000D_ICN>>();
        /// <summary>
        /// Kept parallel to m_Illustrations, with the same index, so SelectIllustration can turn an
        /// id into an illustration index.
        /// </summary>
        private List<string> m_IllustrationIds = new List<string>();
        /// <summary>
        /// Current illustration and current sheet. Display keeps them when the illustration index
        /// is still in range, so a redisplay stays on the same picture.
        /// </summary>
        private int m_IllustrationIndex = 0;
        private int m_SheetIndex = 0;

        #endregion

        #region Accessors

        /// <summary>
        /// Parsed from the dm id string by Load; a non-numeric id leaves 0, because TryParse writes
        /// 0 when it fails.
        /// </summary>
        public int ID = 0;
        public int RepositoryID = 0;
        public string InfoCode = "";
        public string InfoName = "";
        public string TechName = "";
        public string SystemReference = "";
        public string SystemDiffCode = "";
        public string ModelIdentCode = "";
        public string FormattedReference = "";
        public string IssueDate = "";
        /// <summary>
        /// When not empty, Display scrolls to the content element whose item attribute equals this
        /// value.
        /// </summary>
        public string IPDSelectedItem = "";
        /// <summary>
        /// Cleared by Display and DisplayPossibleCauses before any layout.
        /// </summary>
        public string DisplayedApplicText = "";
        public bool RevisionMarkEnabled = true;
        public bool PrintEnable = false;
        /// <summary>
        /// Set by BuildContent from the kind of content, or by the front matter callers for a
        /// module with no XML; with no XML, Display picks the subject of its list from this value.
        /// </summary>
        public S1000D_LayoutType LayoutType = S1000D_LayoutType.UNKNOWN;
        public SplitModeEnum SplitMode = SplitModeEnum.Text;

        public Dictionary<string, S1000D_ANCHOR> AnchorTable { get { return m_AnchorTable; } }
        public Dictionary<string, S1000D_APPLICABILITY> ApplicTable { get { return m_ApplicTable; } }
        public Dictionary<string, S1000D_APPLICABILITY> InternalApplicTable { get { return m_InternalApplicTable; } }
        public Dictionary<string, string> WarningList { get { return m_WarningList; } }
        public Dictionary<string, string> CautionList { get { return m_CautionList; } }
        public Dictionary<string, S1000D_ICN> ICNList { get { return m_ICNList; } }
        public List<S1000D_LINK> LinkTable { get { return m_LinkTable; } }
        public List<S1000D_Figure> FigureList { get { return m_FigureList; } }
        public List<S1000D_Multimedia> MultimediaList { get { return m_MultimediaList; } }
        public List<List<S1000D_ICN>> Illustrations { get { return m_Illustrations; } }
        public S1000D_APPLICABILITY Applicability { get { return m_Applicability; } }
        public XmlDocument XmlSource { get { return m_XmlSource; } }
        public TalledorArea WorkingArea
        {
            // With no area set, the shared text area of MRO_CONTEXT is used.
            get { return (m_WorkingArea != null) ? m_WorkingArea : MRO_CONTEXT.TextArea; }
            set { m_WorkingArea = value; }
        }

        #endregion

        public S1000D_DM()
        {
        }

        #region Load

        /// <summary>
        /// Reads the data module content from the CIR database (CIR_DM_CONTENT_BY_ID); false when
        /// the module is not found. The module read is the one opened, which enters the history under
        /// its repository (a manual), unless BACK redraws it; it is shown from its top.
        /// </summary>
        public bool Load(int i_RepId, string i_DmId)
        {
            // The request object comes from the shared DB_Requests table, so its criteria are
            // reset before this lookup's id and repository are set.
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["CIR_DM_CONTENT_BY_ID"];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_DmId;
            l_Request.Criteria2 = i_RepId.ToString();
            string l_Content = null;
            SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection);
            // Only the first row is read; with no row, l_Content stays null.
            if (l_Reader.Read())
            {
                l_Content = ContentText(l_Reader["CONTENT"]);
            }
            l_Reader.Close();
            // Returns before any field is touched, so a module that is not found leaves this
            // object as it was.
            if (l_Content == null) { return false; }

            int.TryParse(i_DmId, out ID);
            RepositoryID = i_RepId;
            LoadXml(l_Content);
            // During a BACK replay no history entry is added. The trimmed title drops a stray
            // separator: a TechName of "" and an InfoName of "Removal" give " - Removal", and the
            // trim leaves "Removal".
            if (!BackManager.Replay) MRO_CONTEXT.CurrentPublication.SmartHistory.Add(new MRO_HistoryEntry(MRO_CONTEXT.CurrentPublication.MANUALS[i_RepId], i_DmId, FormattedReference, (TechName + " - " + InfoName).Trim(' ', '-')));
            // The text scroll goes back to the top for the newly loaded module.
            Recordsets.RecordsetLoads.ResetPosition(TextPadIndexEnum.TextLoad);
            return true;
        }

        /// <summary>
        /// The XML of a CONTENT column: plain text, or a compressed blob.
        /// </summary>
        internal static string ContentText(object i_Value)
        {
            // A value that is not a byte array, such as a text column, is used through its
            // ToString.
            byte[] l_Bytes = i_Value as byte[];
            if (l_Bytes == null) { return i_Value.ToString(); }
            // A blob whose first byte is '<' is taken as plain UTF-8 XML; any other blob goes to
            // WCompression to be decompressed.
            if (l_Bytes.Length > 0 && l_Bytes[0] == (byte)'<') { return System.Text.Encoding.UTF8.GetString(l_Bytes); }
            return WCompression.UnzipString(l_Bytes);
        }

        /// <summary>
        /// Reads the identification of the module, its applicabilities, its link targets and its
        /// footnotes; the ICN files found under S1000D_DmManager.RootPath are loaded.
        /// </summary>
        public void LoadXml(string i_Xml)
        {
            // A new document replaces the one loaded before, if any.
            m_XmlSource = new XmlDocument();
            m_XmlSource.LoadXml(i_Xml);

            XmlNode l_DmCode = m_XmlSource.SelectSingleNode("//dmIdent/dmCode");
            if (l_DmCode != null)
            {
                ModelIdentCode = GetAttribute(l_DmCode, "modelIdentCode");
                SystemDiffCode = GetAttribute(l_DmCode, "systemDiffCode");
                InfoCode = GetAttribute(l_DmCode, "infoCode");
                // Example: systemCode "32", subSystemCode "1", subSubSystemCode "0" and assyCode
                // "00" give "32-10-00".
                SystemReference = GetAttribute(l_DmCode, "systemCode") + "-" + GetAttribute(l_DmCode, "subSystemCode") + GetAttribute(l_DmCode, "subSubSystemCode") + "-" + GetAttribute(l_DmCode, "assyCode");
                FormattedReference = new S1000D_DmCode(l_DmCode).Text;
            }
            TechName = S1000D_ELEMENT.GetInnerText(m_XmlSource.SelectSingleNode("//dmAddressItems/dmTitle/techName")).Trim();
            InfoName = S1000D_ELEMENT.GetInnerText(m_XmlSource.SelectSingleNode("//dmAddressItems/dmTitle/infoName")).Trim();
            XmlNode l_IssueDate = m_XmlSource.SelectSingleNode("//dmAddressItems/issueDate");
            if (l_IssueDate != null)
            {
                // The parts are joined as they are, with no padding, so year "2020", month "3" and
                // day "7" give "2020-3-7".
                IssueDate = GetAttribute(l_IssueDate, "year") + "-" + GetAttribute(l_IssueDate, "month") + "-" + GetAttribute(l_IssueDate, "day");
            }

            // Also run again by each Display, so the applicability follows whatever is selected
            // when the module is drawn.
            ReadApplicabilities();

            // The footnote references are reset, then registered again in document order for this
            // module.
            CALS_FootNotesManager.Reset();
            foreach (XmlNode l_Node in m_XmlSource.SelectNodes("//footnote[@id]"))
            {
                string l_Id = GetAttribute(l_Node, "id");
                CALS_FootNotesManager.AddReference(l_Id);
                // Footnote anchors are added before the internalRef anchors, so an id that is both
                // a footnote and an internalRef target keeps the footnote anchor with its fixed
                // target type.
                if (!m_AnchorTable.ContainsKey(l_Id)) { m_AnchorTable.Add(l_Id, new S1000D_ANCHOR(l_Id, "irtt04", this)); }
            }
            foreach (XmlNode l_Node in m_XmlSource.SelectNodes("//internalRef[@internalRefId]"))
            {
                string l_Id = GetAttribute(l_Node, "internalRefId");
                // For an id referenced several times, the target type of the first reference is
                // kept.
                if (!m_AnchorTable.ContainsKey(l_Id)) { m_AnchorTable.Add(l_Id, new S1000D_ANCHOR(l_Id, GetAttribute(l_Node, "internalRefTargetType"), this)); }
            }

            // The XPath union returns the infoEntityIdent attribute nodes of both graphics and
            // multimedia objects; a reference that repeats is skipped inside LoadICN.
            foreach (XmlNode l_Node in m_XmlSource.SelectNodes("//graphic/@infoEntityIdent|//multimediaObject/@infoEntityIdent"))
            {
                LoadICN(l_Node.Value);
            }
        }

        /// <summary>
        /// The applicability of the module and of its referenced applic group, against the
        /// aircraft selected now.
        /// </summary>
        private void ReadApplicabilities()
        {
            XmlNode l_Applic = m_XmlSource.SelectSingleNode("//dmStatus/applic");
            if (l_Applic != null)
            {
                S1000D_ApplicabilitySolver l_Solver = new S1000D_ApplicabilitySolver(l_Applic);
                m_Applicability = new S1000D_APPLICABILITY(l_Solver.ApplicText, l_Solver.ApplicRange);
            }
            m_InternalApplicTable.Clear();
            foreach (XmlNode l_Node in m_XmlSource.SelectNodes("//referencedApplicGroup/applic[@id]"))
            {
                S1000D_ApplicabilitySolver l_Solver = new S1000D_ApplicabilitySolver(l_Node);
                m_InternalApplicTable[l_Solver.ApplicId] = new S1000D_APPLICABILITY(l_Solver.ApplicText, l_Solver.ApplicRange);
            }
        }

        private void LoadICN(string i_Reference)
        {
            // Nothing is loaded when the reference is already in the list or the root folder does
            // not exist.
            if (m_ICNList.ContainsKey(i_Reference) || !Directory.Exists(S1000D_DmManager.RootPath)) { return; }
            // Any extension is accepted. When several files match, the first one GetFiles returns
            // is used; when none matches, the ICN stays out of the list.
            string[] l_Files = Directory.GetFiles(S1000D_DmManager.RootPath, i_Reference + ".*");
            if (l_Files.Length == 0) { return; }
            S1000D_ICN l_ICN = new S1000D_ICN();
            l_ICN.Reference = i_Reference;
            // The type is the upper-case extension without its dot, for example "a.png" gives
            // "PNG"; WriteICN uses it again in lower case.
            l_ICN.Type = Path.GetExtension(l_Files[0]).TrimStart('.').ToUpperInvariant();
            l_ICN.BinaryContent = File.ReadAllBytes(l_Files[0]);
            m_ICNList.Add(i_Reference, l_ICN);
        }

        #endregion

        #region Display

        public DisplayTypesEnum Display()
        {
            // The cast selects the area overload; a null area keeps whatever area was set before.
            return Display((TalledorArea)null);
        }

        /// <summary>
        /// Lays the module out into RecordsetText in the given area (the text area when null):
        /// its reference, title and applicability, then its content by kind.
        /// </summary>
        public DisplayTypesEnum Display(TalledorArea i_Area)
        {
            // A given area is kept for all later layouts and illustration calls of this module.
            if (i_Area != null) { m_WorkingArea = i_Area; }
            // The links of the previous display are dropped, so the links made while laying out
            // get indexes from 0.
            m_LinkTable.Clear();
            DisplayedApplicText = "";
            Recordsets.RecordsetText.Clean();

            // With no XML, the module stands for a front matter list whose subject comes from
            // LayoutType.
            if (m_XmlSource == null)
            {
                DisplayFrontMatterList();
                Recordsets.RecordsetText.XMLWrite();
                return DisplayTypesEnum.ATA_DU;
            }

            // Applicability is evaluated again here, before any element is built, so every element
            // checks against the current selection.
            ReadApplicabilities();
            int l_Left = WorkingArea.Left;
            int l_Width = WorkingArea.Width;
            // Each AddRow returns the row it wrote; its Bottom becomes the top of the next row.
            int l_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, FormattedReference, WorkingArea.Top, l_Left, l_Width).Bottom;
            l_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, (TechName + " - " + InfoName).Trim(' ', '-'), l_Top, l_Left, l_Width).Bottom;
            l_Top += S1000D_StylesManager.SpaceAfter;

            // Bullet numbering restarts at level 1 for each display.
            S1000D_Bullet.ResetLevel(1);
            // The elements are built again on each display, from the XML loaded.
            foreach (S1000D_ELEMENT l_Element in BuildContent())
            {
                // The IPD item chosen on the illustration is scrolled to.
                if ((IPDSelectedItem != "") && (GetAttribute(l_Element.SourceNode, "item") == IPDSelectedItem))
                {
                    // The scroll position is set to the top at which the matching element is about
                    // to be drawn.
                    Recordsets.RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.TextLoad, l_Top);
                }
                // Each element returns the bottom it reached, and SpaceAfter separates it from the
                // next one.
                l_Top = l_Element.Perform(l_Top, l_Left, l_Width) + S1000D_StylesManager.SpaceAfter;
            }

            // Illustrations are rebuilt after the content is drawn. Figures come first, then
            // multimedia: with 2 figures and 1 multimedia, the figures are illustrations 0 and 1
            // and the multimedia is 2.
            m_FigureList.Clear();
            m_MultimediaList.Clear();
            m_Illustrations.Clear();
            m_IllustrationIds.Clear();
            foreach (XmlNode l_Node in m_XmlSource.SelectNodes("//figure"))
            {
                S1000D_Figure l_Figure = new S1000D_Figure(l_Node, this, m_Applicability);
                // A figure that does not apply is left out of the figure list and of the
                // navigation too.
                if (!l_Figure.IsApplicableOnCurrentContext) { continue; }
                m_FigureList.Add(l_Figure);
                List<S1000D_ICN> l_Sheets = new List<S1000D_ICN>();
                foreach (S1000D_Graphic l_Graphic in l_Figure.GraphicList) { l_Sheets.Add(l_Graphic.ICN); }
                // A figure gives one sheet per graphic, in document order.
                AddIllustration(l_Figure.InternalId, l_Figure.Title, l_Sheets);
            }
            foreach (XmlNode l_Node in m_XmlSource.SelectNodes("//multimedia"))
            {
                S1000D_Multimedia l_Multimedia = new S1000D_Multimedia(l_Node, this, m_Applicability);
                if (!l_Multimedia.IsApplicableOnCurrentContext) { continue; }
                m_MultimediaList.Add(l_Multimedia);
                List<S1000D_ICN> l_Sheets = new List<S1000D_ICN>();
                foreach (S1000D_MultimediaObject l_Object in l_Multimedia.MultimediaObjectList) { l_Sheets.Add(l_Object.ICN); }
                AddIllustration(l_Multimedia.InternalId, l_Multimedia.Title, l_Sheets);
            }
            // When the module now has fewer illustrations, the position goes back to the first
            // sheet of the first one. For example, index 2 with only 1 illustration now gives 0
            // and 0.
            if (m_IllustrationIndex >= m_Illustrations.Count) { m_IllustrationIndex = 0; m_SheetIndex = 0; }

            Recordsets.RecordsetText.XMLWrite();
            return DisplayTypesEnum.ATA_DU;
        }

        private void AddIllustration(string i_Id, string i_Title, List<S1000D_ICN> i_Sheets)
        {
            // An illustration with no sheet is not added, which keeps m_Illustrations and
            // m_IllustrationIds the same length.
            if (i_Sheets.Count == 0) { return; }
            foreach (S1000D_ICN l_ICN in i_Sheets)
            {
                // A sheet with no title of its own takes the title of its figure or multimedia;
                // the ICN object itself is changed.
                if (l_ICN.Title == "") { l_ICN.Title = i_Title; }
            }
            m_Illustrations.Add(i_Sheets);
            m_IllustrationIds.Add(i_Id);
        }

        /// <summary>
        /// The elements of the content, by kind of data module; a kind that is not known is shown
        /// as unformatted.
        /// </summary>
        private List<S1000D_ELEMENT> BuildContent()
        {
            List<S1000D_ELEMENT> l_Elements = new List<S1000D_ELEMENT>();
            // The first child of content that is not refs or warningsAndCautions decides the kind
            // of the module.
            XmlNode l_Content = m_XmlSource.SelectSingleNode("//content/*[name()!='refs' and name()!='warningsAndCautions']");
            if (l_Content == null) { return l_Elements; }

            switch (l_Content.Name)
            {
                case "procedure":
                    LayoutType = S1000D_LayoutType.PROCEDURE;
                    // Only the three child names below become elements; any other child is
                    // ignored.
                    foreach (XmlNode l_Node in l_Content.ChildNodes)
                    {
                        switch (l_Node.Name)
                        {
                            case "preliminaryRqmts":
                                AddElement(l_Elements, new S1000D_PreliminaryRqmts(l_Node, this, m_Applicability));
                                break;
                            case "mainProcedure":
                                AddElement(l_Elements, new S1000D_MainProcedure(l_Node, this, m_Applicability));
                                break;
                            case "closeRqmts":
                                AddElement(l_Elements, new S1000D_CloseRqmts(l_Node, this, m_Applicability));
                                break;
                        }
                    }
                    break;
                case "description":
                    LayoutType = S1000D_LayoutType.DESCRIPTION;
                    foreach (XmlNode l_Node in l_Content.ChildNodes)
                    {
                        switch (l_Node.Name)
                        {
                            case "levelledPara":
                                // Top-level paragraphs start at level 1; the last argument gives
                                // the nesting level.
                                AddElement(l_Elements, new S1000D_LevelledPara(l_Node, this, m_Applicability, 1));
                                break;
                            case "levelledParaAlts":
                                AddElement(l_Elements, new S1000D_LevelledParaAlts(l_Node, this, m_Applicability, 1));
                                break;
                            case "para":
                                AddElement(l_Elements, new S1000D_Para(l_Node, this, m_Applicability));
                                break;
                            case "note":
                                AddElement(l_Elements, new S1000D_Note(l_Node, this, m_Applicability));
                                break;
                            case "table":
                                AddElement(l_Elements, new S1000D_Table(l_Node, this, m_Applicability));
                                break;
                        }
                    }
                    break;
                case "faultIsolation":
                    LayoutType = S1000D_LayoutType.FAULT_ISOLATION;
                    AddElement(l_Elements, new S1000D_FaultIsolation(l_Content, this, m_Applicability));
                    break;
                case "container":
                    LayoutType = S1000D_LayoutType.CONTAINER;
                    AddElement(l_Elements, new S1000D_Container(l_Content, this, m_Applicability));
                    break;
                case "illustratedPartsCatalog":
                    LayoutType = S1000D_LayoutType.IPC;
                    // The column areas are computed once and shared by every catalogSeqNumber row.
                    List<TalledorArea> l_Columns = IPDColumns();
                    // With descendant, catalogSeqNumber elements at any depth are taken, in
                    // document order.
                    foreach (XmlNode l_Node in l_Content.SelectNodes("descendant::catalogSeqNumber"))
                    {
                        AddElement(l_Elements, new S1000D_CatalogSeqNumber(l_Node, this, m_Applicability, l_Columns));
                    }
                    break;
                case "commonRepository":
                    // Each spec sets LayoutType as it is met, so when one repository holds several
                    // kinds, the last one matched wins.
                    foreach (XmlNode l_Node in l_Content.SelectNodes("*/*"))
                    {
                        switch (l_Node.Name)
                        {
                            case "circuitBreakerSpec":
                                LayoutType = S1000D_LayoutType.CB;
                                AddElement(l_Elements, new S1000D_CircuitBreakerSpec(l_Node, this, m_Applicability));
                                break;
                            case "accessPointSpec":
                                LayoutType = S1000D_LayoutType.ACCESS;
                                AddElement(l_Elements, new S1000D_AccesPointSpec(l_Node, this, m_Applicability));
                                break;
                            case "functionalItemSpec":
                                LayoutType = S1000D_LayoutType.FIN;
                                AddElement(l_Elements, new S1000D_FunctionalItemSpec(l_Node, this, m_Applicability));
                                break;
                            case "partSpec":
                                LayoutType = S1000D_LayoutType.PART;
                                AddElement(l_Elements, new S1000D_PartSpec(l_Node, this, m_Applicability));
                                break;
                            case "enterpriseSpec":
                                LayoutType = S1000D_LayoutType.ENTERPRISE;
                                AddElement(l_Elements, new S1000D_EnterpriseSpec(l_Node, this, m_Applicability));
                                break;
                        }
                    }
                    break;
                case "eo":
                    LayoutType = S1000D_LayoutType.EO_S1000D;
                    AddElement(l_Elements, new S1000D_EO(l_Content, this, m_Applicability));
                    break;
                case "glossary":
                    LayoutType = S1000D_LayoutType.GLOSSARY;
                    foreach (XmlNode l_Node in l_Content.SelectNodes("definitionList"))
                    {
                        AddElement(l_Elements, new S1000D_Glossary(l_Node, this, m_Applicability));
                    }
                    break;
                default:
                    LayoutType = S1000D_LayoutType.UNKNOWN;
                    // The notice is written at once, under the last row of RecordsetText, and no
                    // element is returned for this kind.
                    Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.UnformattedDM, "UNFORMATTED DATA MODULE [" + l_Content.Name + "]", Recordsets.RecordsetText.LastRow.Bottom, WorkingArea.Left, WorkingArea.Width);
                    break;
            }
            return l_Elements;
        }

        private static void AddElement(List<S1000D_ELEMENT> i_Elements, S1000D_ELEMENT i_Element)
        {
            // Elements whose isValid is false are dropped here, so Display never lays them out.
            if (i_Element.isValid) { i_Elements.Add(i_Element); }
        }

        /// <summary>
        /// Columns of an IPD row: figure item, part number, nomenclature, applicability, quantity.
        /// </summary>
        private List<TalledorArea> IPDColumns()
        {
            List<TalledorArea> l_Columns = new List<TalledorArea>();
            // The weights add up to 10, so each one is tenths of the width. For a width of 1000
            // the columns are 100, 250, 400, 150 and 100 wide, starting at Left, Left+100,
            // Left+350, Left+750 and Left+900.
            double[] l_Weights = { 1.0, 2.5, 4.0, 1.5, 1.0 };
            int l_Left = WorkingArea.Left;
            foreach (double l_Weight in l_Weights)
            {
                // Each width is truncated, so for a width of 999 the columns add up to 995.
                int l_Width = (int)(WorkingArea.Width * l_Weight / 10.0);
                l_Columns.Add(new TalledorArea { Left = l_Left, Width = l_Width });
                l_Left += l_Width;
            }
            return l_Columns;
        }

        /// <summary>
        /// Opens the data modules the request finds: a single one is displayed, several are
        /// listed as links (when i_isList) or the first is displayed.
        /// </summary>
        public DisplayTypesEnum Display(MRO_DB_REQUEST i_Request, SqliteConnection i_Connection, bool i_isList)
        {
            List<S1000D_LINK> l_Found = new List<S1000D_LINK>();
            SqliteDataReader l_Reader = i_Request.GetReader(i_Connection);
            while (l_Reader.Read())
            {
                // Each link's index is its position in l_Found, from 0, and its reference is the
                // DM_ID that Load receives.
                S1000D_LINK l_Link = new S1000D_LINK(l_Found.Count, (l_Reader["DMC"].ToString() + " " + l_Reader["TECH_NAME"].ToString()).Trim(), S1000D_LinkTypes.SearchOpenDM, l_Reader["DM_ID"].ToString());
                // The repository id goes with the link, so the module can later be loaded from the
                // right repository.
                l_Link.AddIn_RepId = Int32.Parse(l_Reader["REPOSITORY_ID"].ToString());
                l_Found.Add(l_Link);
            }
            l_Reader.Close();

            if (l_Found.Count == 0)
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                return DisplayTypesEnum.CURRENT;
            }
            // A single result, or any result count when no list is asked for, opens the first row
            // found.
            if ((l_Found.Count == 1) || !i_isList)
            {
                // When the module cannot be loaded, an error is shown and the display stays where
                // it was.
                if (!Load(l_Found[0].AddIn_RepId, l_Found[0].Reference))
                {
                    Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                    return DisplayTypesEnum.CURRENT;
                }
                return Display();
            }

            // In list mode, this object no longer holds a module: the XML and the layout kind are
            // cleared before the links are shown.
            m_XmlSource = null;
            LayoutType = S1000D_LayoutType.UNKNOWN;
            m_LinkTable.Clear();
            Recordsets.RecordsetText.Clean();
            Recordsets.RecordsetLoads.ResetPosition(TextPadIndexEnum.TextLoad);
            int l_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "DATA MODULES FOUND: " + l_Found.Count.ToString(), WorkingArea.Top, WorkingArea.Left, WorkingArea.Width).Bottom + S1000D_StylesManager.SpaceAfter;
            foreach (S1000D_LINK l_Link in l_Found)
            {
                // The links are added in the order of their indexes, so each one's index still
                // matches its position in m_LinkTable.
                m_LinkTable.Add(l_Link);
                l_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Link.Caption, l_Top, WorkingArea.Left, WorkingArea.Width).Bottom + S1000D_StylesManager.SpaceAfter;
            }
            Recordsets.RecordsetText.XMLWrite();
            return DisplayTypesEnum.ATA_DU;
        }

        /// <summary>
        /// The possible causes of the fault isolation shown.
        /// </summary>
        public DisplayTypesEnum DisplayPossibleCauses()
        {
            // With no module loaded, or no possibleCauseGroup in it, an error is shown and the
            // current display is kept.
            XmlNode l_Node = (m_XmlSource != null) ? m_XmlSource.SelectSingleNode("//possibleCauseGroup") : null;
            if (l_Node == null)
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                return DisplayTypesEnum.CURRENT;
            }
            m_LinkTable.Clear();
            DisplayedApplicText = "";
            Recordsets.RecordsetText.Clean();
            // The group is drawn from the top of the working area, with no reference or title rows
            // above it.
            new S1000D_possibleCauseGroup(l_Node, this, m_Applicability).Perform(WorkingArea.Top, WorkingArea.Left, WorkingArea.Width);
            Recordsets.RecordsetText.XMLWrite();
            return DisplayTypesEnum.ATA_DU;
        }

        /// <summary>
        /// Front matter lists that have no module of their own (cargo loading, ground handling,
        /// zones): the modules of the publication whose title names the subject, as links.
        /// </summary>
        private void DisplayFrontMatterList()
        {
            string l_Subject = "";
            // Any other layout leaves the subject "", and a "%%" pattern then matches any non-null
            // TECH_NAME.
            switch (LayoutType)
            {
                case S1000D_LayoutType.MFMATR_CARGO_LOADING: l_Subject = "CARGO LOADING"; break;
                case S1000D_LayoutType.MFMATR_GROUND_HANDLING: l_Subject = "GROUND HANDLING"; break;
                case S1000D_LayoutType.MFMATR_ZONE_LIST: l_Subject = "ZONE"; break;
            }
            int l_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Level1_Title, l_Subject, WorkingArea.Top, WorkingArea.Left, WorkingArea.Width).Bottom + S1000D_StylesManager.SpaceAfter;
            MRO_DB_REQUEST l_Request = new MRO_DB_REQUEST(MRO_CONTEXT.DB_Requests["DM_LIST_BY_DYNAMIC_CONDITIONS"]);
            l_Request.ResetCriteria();
            // The tech name is upper-cased before LIKE, so the upper-case subject matches whatever
            // the case: "%ZONE%" finds "Zone list".
            l_Request.CustomCriteria = "upper(A.TECH_NAME) LIKE @Criteria1";
            l_Request.Criteria1 = "%" + l_Subject + "%";
            SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection);
            while (l_Reader.Read())
            {
                // Indexes follow m_LinkTable.Count, which Display cleared, so these links are
                // numbered from 0.
                S1000D_LINK l_Link = new S1000D_LINK(m_LinkTable.Count, (l_Reader["DMC"].ToString() + " " + l_Reader["TECH_NAME"].ToString()).Trim(), S1000D_LinkTypes.SearchOpenDM, l_Reader["DM_ID"].ToString());
                l_Link.AddIn_RepId = Int32.Parse(l_Reader["REPOSITORY_ID"].ToString());
                m_LinkTable.Add(l_Link);
                l_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Link.Caption, l_Top, WorkingArea.Left, WorkingArea.Width).Bottom + S1000D_StylesManager.SpaceAfter;
            }
            l_Reader.Close();
        }

        /// <summary>
        /// Runs a front matter request of the CIR and shows one row per result, its columns
        /// joined; returns the display of the text.
        /// </summary>
        private static DisplayTypesEnum DisplayRequestList(string i_RequestName, string i_Title, S1000D_LayoutType i_Layout)
        {
            // A new module with no XML becomes the current one, so later actions no longer see the
            // module shown before.
            MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
            MRO_CONTEXT.CurrentDataModule.LayoutType = i_Layout;
            MRO_CONTEXT.CurrentDataModule.PrintEnable = true;
            TalledorArea l_Area = MRO_CONTEXT.CurrentDataModule.WorkingArea;

            Recordsets.RecordsetText.Clean();
            int l_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Level1_Title, i_Title, l_Area.Top, l_Area.Left, l_Area.Width).Bottom + S1000D_StylesManager.SpaceAfter;
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[i_RequestName];
            l_Request.ResetCriteria();
            SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection);
            while (l_Reader.Read())
            {
                List<string> l_Values = new List<string>();
                // Every column is taken in the order the request returns them. A row "A", "B"
                // shows as "A - B".
                for (int l_Index = 0; l_Index < l_Reader.FieldCount; l_Index++) { l_Values.Add(l_Reader[l_Index].ToString()); }
                // Unlike the link lists, these rows are stacked with no SpaceAfter between them.
                l_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, String.Join(" - ", l_Values), l_Top, l_Area.Left, l_Area.Width).Bottom;
            }
            l_Reader.Close();
            Recordsets.RecordsetText.XMLWrite();
            return DisplayTypesEnum.ATA_DU;
        }

        public static DisplayTypesEnum Display_CCTSupplierList()
        {
            return DisplayRequestList("S1000D_MFM_CCT_ProviderList", "SUPPLIER LIST", S1000D_LayoutType.ENTERPRISE);
        }

        public static DisplayTypesEnum Display_ACC()
        {
            return DisplayRequestList("S1000D_MFM_ACC", "AIRCRAFT CROSS REFERENCE", S1000D_LayoutType.PRODUCT_CROSS_REF_TABLE);
        }

        /// <summary>
        /// The glossary module (information code 005) of the publication.
        /// </summary>
        public static DisplayTypesEnum Display_GLO()
        {
            // Only the information code is given; criteria 2 to 4 are empty.
            return Display_FMATR("005", "", "", "");
        }

        /// <summary>
        /// The front matter module of a section: the module with that information code.
        /// </summary>
        public static DisplayTypesEnum Display_FMATR(string i_SectionKey, string i_Criteria2, string i_Criteria3, string i_Criteria4)
        {
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["DM_ID_BY_INFOCODE"];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_SectionKey;
            l_Request.Criteria2 = i_Criteria2;
            l_Request.Criteria3 = i_Criteria3;
            l_Request.Criteria4 = i_Criteria4;
            // The new module becomes current before the request runs. The false argument below
            // opens the first module found, even when several match.
            MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
            MRO_CONTEXT.CurrentDataModule.PrintEnable = true;
            return MRO_CONTEXT.CurrentDataModule.Display(l_Request, MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection, false);
        }

        #endregion

        #region Illustrations and hotspots

        /// <summary>
        /// Writes the current sheet of the current illustration to the working folder and lists it
        /// in the picture list; false when the module has no illustration to show.
        /// </summary>
        public bool DisplayCurrentICN()
        {
            // The picture list is emptied first, so a call that returns false leaves no picture
            // listed.
            Recordsets.RecordsetPictureList.Init();
            // The buttons are set before the checks, so they show the position even when nothing
            // can be displayed; with no illustration, the sheet count passed is 0.
            Recordsets.RecordsetActionBar.SetSheetButtons(m_IllustrationIndex, m_Illustrations.Count, m_SheetIndex, m_IllustrationIndex < m_Illustrations.Count ? m_Illustrations[m_IllustrationIndex].Count : 0);
            if (m_IllustrationIndex >= m_Illustrations.Count || m_SheetIndex >= m_Illustrations[m_IllustrationIndex].Count) { return false; }
            S1000D_ICN l_ICN = m_Illustrations[m_IllustrationIndex][m_SheetIndex];
            // A sheet with no ICN, or an ICN with no content, shows nothing.
            if (l_ICN == null || l_ICN.BinaryContent == null) { return false; }

            ROW_PictureListItem l_Row = new ROW_PictureListItem();
            l_Row.Picture = WriteICN(l_ICN);
            l_Row.Title = l_ICN.Title;
            l_Row.Key = l_ICN.Reference;
            l_Row.Visible = true;
            Recordsets.RecordsetPictureList.Rows.Add(l_Row);
            Recordsets.RecordsetPictureList.XMLWrite();
            Recordsets.OpenFirstPicture();
            return true;
        }

        /// <summary>
        /// Writes the ICN's picture to the working folder (once) and returns its file name.
        /// </summary>
        public static string WriteICN(S1000D_ICN i_ICN)
        {
            // The name joins the transaction id, the reference with spaces turned into
            // underscores, and the lower-case type. Transaction 7, reference "A B" and type "PNG"
            // give "7_A_B.png".
            string l_FileName = TalledorServiceBuilder.TransacID.ToString() + "_" + i_ICN.Reference.Replace(" ", "_") + "." + i_ICN.Type.ToLowerInvariant();
            string l_FilePath = Path.Combine(MRO_CONTEXT.WorkingDir, l_FileName);
            // A file already written under this name is reused and not written again.
            if (!File.Exists(l_FilePath)) { File.WriteAllBytes(l_FilePath, i_ICN.BinaryContent); }
            return l_FileName;
        }

        /// <summary>
        /// Changes the position only and draws nothing. An unknown id leaves the position as it
        /// was; a known one goes to its first sheet.
        /// </summary>
        public void SelectIllustration(string i_FigureId)
        {
            int l_Index = m_IllustrationIds.IndexOf(i_FigureId);
            if (l_Index < 0) { return; }
            m_IllustrationIndex = l_Index;
            m_SheetIndex = 0;
        }

        public void SelectNextIllustration()
        {
            // Stops at the last illustration, with no wrap-around, but the current sheet is drawn
            // again even when nothing moved.
            if (m_IllustrationIndex < m_Illustrations.Count - 1) { m_IllustrationIndex++; m_SheetIndex = 0; }
            DisplayCurrentICN();
        }

        public void SelectPreviousIllustration()
        {
            if (m_IllustrationIndex > 0) { m_IllustrationIndex--; m_SheetIndex = 0; }
            DisplayCurrentICN();
        }

        public void SelectNextSheet()
        {
            // The sheet index moves only while a later sheet exists in the current illustration.
            if (m_IllustrationIndex < m_Illustrations.Count && m_SheetIndex < m_Illustrations[m_IllustrationIndex].Count - 1) { m_SheetIndex++; }
            DisplayCurrentICN();
        }

        public void SelectPreviousSheet()
        {
            if (m_SheetIndex > 0) { m_SheetIndex--; }
            DisplayCurrentICN();
        }

        /// <summary>
        /// Selects the sheet that holds a hotspot of this type and name.
        /// </summary>
        public void SelectHotSpotByTypeAndName(string i_Type, string i_Name, bool i_Display)
        {
            // The first sheet in display order holding a hotspot of both this type and this name
            // is selected; when none matches, the position and the display stay unchanged.
            SelectSheet(delegate (S1000D_ICN i_ICN)
            {
                foreach (S1000D_HOTSPOT l_Hotspot in i_ICN.HotspotList.Values)
                {
                    if (l_Hotspot.Type == i_Type && l_Hotspot.Name == i_Name) { return true; }
                }
                return false;
            }, i_Display);
        }

        /// <summary>
        /// Selects the sheet that shows this ICN.
        /// </summary>
        public void SelectHotSpotByICN(string i_ICN, bool i_Display)
        {
            // Compares the ICN reference of each sheet; the first match in display order wins.
            SelectSheet(delegate (S1000D_ICN i_Sheet) { return i_Sheet.Reference == i_ICN; }, i_Display);
        }

        /// <summary>
        /// Selects sheet number i_Number (from 1) of the current illustration.
        /// </summary>
        public void SelectHotSpotByN(int i_Number, bool i_Display)
        {
            // Example: with 3 sheets, number 3 selects index 2. A number of 0 or 4 leaves the
            // sheet as it was, yet it is still drawn when i_Display is set.
            if (m_IllustrationIndex < m_Illustrations.Count && i_Number >= 1 && i_Number <= m_Illustrations[m_IllustrationIndex].Count)
            {
                m_SheetIndex = i_Number - 1;
            }
            if (i_Display) { DisplayCurrentICN(); }
        }

        /// <summary>
        /// Illustrations are searched in order, and within each one its sheets, stopping at the
        /// first sheet that matches.
        /// </summary>
        private void SelectSheet(Predicate<S1000D_ICN> i_Match, bool i_Display)
        {
            for (int l_Illustration = 0; l_Illustration < m_Illustrations.Count; l_Illustration++)
            {
                for (int l_Sheet = 0; l_Sheet < m_Illustrations[l_Illustration].Count; l_Sheet++)
                {
                    if (i_Match(m_Illustrations[l_Illustration][l_Sheet]))
                    {
                        m_IllustrationIndex = l_Illustration;
                        m_SheetIndex = l_Sheet;
                        if (i_Display) { DisplayCurrentICN(); }
                        return;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A missing node or attribute gives "".
        /// </summary>
        public static string GetAttribute(XmlNode i_Node, string i_AttributeName)
        {
            // Goes through S1000D_ELEMENT, so data module code and element code read attributes
            // the same way.
            return S1000D_ELEMENT.GetAttributeValue(i_Node, i_AttributeName);
        }
    }
}
