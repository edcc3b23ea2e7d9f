/*
 * Models one graphic sheet of an ATA manual. The constructor reads the sheet's XML node and its
 * parent element to build an identifier and a display caption whose format depends on the manual
 * type and DTD, and it fixes the path of a working image file. The ImageFile getter later creates
 * that file on disk from a database blob or a placeholder picture; for VRML content it calls
 * VrmxBuilder, which in turn loads the hotspot dictionary on first use. Perform draws the caption
 * rows, and ResolveLink selects the sheet and splits the display. ImageFile and HotspotsList both
 * depend on the m_Gnbr value that the constructor sets.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;


namespace MRO.CORE.ATA_V6
{
    public class SHEET : ATA_ELEMENT
    {

        #region Local Variables
        /// <summary>
        /// Identifier built by the constructor from manual-type-specific attributes; the AIPC
        /// branch may later overwrite it with the caption, and the WDM branch with no CHAPNBR
        /// clears it.
        /// </summary>
        string m_SheetIdent;
        /// <summary>
        /// Graphic number used as the database key for image and hotspot lookups and as part of
        /// file names; it falls back to the FILENAME attribute without its extension.
        /// </summary>
        string m_Gnbr;
        /// <summary>
        /// Three-digit position of the enclosing figure, set only on the NTM/SRM/MANSRM path under
        /// an ILL element.
        /// </summary>
        string m_FigRefNbr;
        /// <summary>
        /// ID attribute of the sheet, read only on the NTM/SRM/MANSRM path under an ILL element.
        /// </summary>
        string m_SheetId;
        string m_RevDate;
        /// <summary>
        /// Set to true only inside the ImageFile getter when the stored blob has a VRML type, so it
        /// reads false until that getter has run past its early returns.
        /// </summary>
        public bool isVrml;
        /// <summary>
        /// Target path in the working directory (.vrmx for MEDIA nodes, .apx otherwise); stays ""
        /// for an invalid sheet, which makes ImageFile return "".
        /// </summary>
        string m_ImageFile;
        /// <summary>
        /// Hotspots keyed by HOTSPOT.Key, filled on the first read of HotspotsList; m_HotSpotReady
        /// records that the fill has happened.
        /// </summary>
        Dictionary<string, HOTSPOT> m_HotspotsList;
        bool m_HotSpotReady;
        #endregion

        #region List of Procedures
        public override string ProcessedBy { get { return "DD"; } }

        public override DevStatusEnum DevStatus
        {
            get
            {
                return DevStatusEnum.Done;
            }
        }
        public override ItemXmlModeEnum DtdXmlMode
        {
            get
            {
                return ItemXmlModeEnum.Container;
            }
        }
        /// <summary>
        /// this MRO item may be placed inside any of these ATA layouts
        /// This overrides the abstract property of the ancestor class
        /// </summary>
        public override List<string> AncestorLayouts
        {
            get
            {
                // Each get builds a new list of the 14 layouts, so a caller that edits the result
                // does not change what other callers see.
                List<string> _al = new List<string>();
                _al.Add("AIPC");
                _al.Add("AMM");
                _al.Add("WM");
                _al.Add("CMM");
                _al.Add("ESPM");
                _al.Add("NTM");
                _al.Add("EIPC");
                _al.Add("SRM");
                _al.Add("MANSRM");
                _al.Add("TEM");
                _al.Add("TSM");
                _al.Add("FRMFIM");
                _al.Add("SDS");
                _al.Add("TC");
                return _al;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                // The four element names under which a sheet may appear; as with the other lists,
                // a fresh list is returned on every call.
                List<String> _restriction = new List<string>();
                _restriction.Add("INCREV");
                _restriction.Add("GRAPHIC");
                _restriction.Add("TR");
                _restriction.Add("ILL");
                return _restriction;
            }
        }
        public override List<string> ChildsLists
        {
            get
            {
                List<string> _sub = new List<string>();
                _sub.Add("TITLE");
                _sub.Add("DELETED");
                _sub.Add("EFFECT");
                _sub.Add("CHGDESC");
                _sub.Add("GDESC");
                return _sub;
            }
        }
        public override List<string> AttributesList
        {
            get
            {
                // Twelve attribute names accepted on a sheet element; several of them (SHEETNBR,
                // GNBR, FILENAME, GTYPE) drive the constructor branches below.
                List<string> _attris = new List<string>();
                _attris.Add("SHEETNBR");
                _attris.Add("GNBR");
                _attris.Add("CFNBR");
                _attris.Add("GTYPE");
                _attris.Add("KEY");
                _attris.Add("CHAPNBR");
                _attris.Add("SECTNBR");
                _attris.Add("SUBJNBR");
                _attris.Add("PAGENBR");
                _attris.Add("SCHEMNBR");
                _attris.Add("ID");
                _attris.Add("FILENAME");
                return _attris;
            }
        }
        #endregion

        #region Properties
        public string SheetIdent { get { return m_SheetIdent; } }
        public string Gnbr { get { return m_Gnbr; } }
        public string FigRefNbr { get { return m_FigRefNbr; } }
        public string SheetId { get { return m_SheetId; } }
        public string RevDate { get { return m_RevDate; } }
        public override string Text
        {
            get
            {
                // Links are resolved only when there is text and a data-unit context to resolve
                // them in; otherwise the raw caption comes back, which may be "".
                if (p_Text != "" && DUContext != null)
                    return (SetLink(p_Text, ""));
                return p_Text;
            }
        }
        public string ImageFile {
            get {
                // An invalid sheet or one with no image path yields "", and callers get no file.
                if (!p_isValid)
                    return "";
                if (m_ImageFile == "")
                    return "";
                // A file that already exists is reused, so the database is read at most once per
                // path for each working directory and transaction id.
                if (File.Exists(m_ImageFile))
                    return m_ImageFile;
                // A deleted sheet gets a copy of the shared DeletedSheet.apx, written next to
                // m_ImageFile under the same base name with a .apx extension and overwriting any
                // old copy.
                if (isDeleted)
                    File.Copy(Path.Combine(TALLEDOR.WRTL.TalledorServiceBuilder.WorkingDir, "DeletedSheet.apx"), Path.Combine(Path.GetFullPath(Path.GetDirectoryName(m_ImageFile)), Path.GetFileNameWithoutExtension(m_ImageFile) + ".apx"), true);
                else {
                    // Fetches the stored graphic by graphic number from the current manual's
                    // database; only the first row returned is used.
                    MRO_DB_REQUEST mDBRequest = MRO_CONTEXT.DB_Requests["ATA_V6_SHEET_APX_BY_GNBR"];
                    mDBRequest.ResetCriteria();
                    mDBRequest.Criteria1 = m_Gnbr;
                    var rdr = mDBRequest.GetReader(MRO_CONTEXT.CurrentManual.DBConnection);
                    if (rdr.Read()) {
                        // The TYPE column selects how BIN_CONTENT is unpacked: .wrl is unzipped
                        // twice, .vrml once, and both are wrapped into VRMX; .vrmx is unzipped as
                        // text; any other type is unzipped and written as raw bytes.
                        switch (rdr["TYPE"].ToString()) {
                            case ".wrl":
                                isVrml = true;
                                // VrmxBuilder reads HotspotsList, so this case also triggers the
                                // hotspot query if it has not run yet.
                                VrmxBuilder(m_ImageFile, m_Gnbr, TALLEDOR.WRTL.WCompression.UnzipBinary(TALLEDOR.WRTL.WCompression.UnzipBinary((byte[])rdr["BIN_CONTENT"])));
                                break;
                            case ".vrml":
                                isVrml = true;
                                VrmxBuilder(m_ImageFile, m_Gnbr, TALLEDOR.WRTL.WCompression.UnzipBinary((byte[])rdr["BIN_CONTENT"]));
                                break;
                            case ".vrmx":
                                isVrml = true;
                                File.WriteAllText(m_ImageFile, TALLEDOR.WRTL.WCompression.UnzipString((byte[])rdr["BIN_CONTENT"]));
                                break;
                            default:
                                File.WriteAllBytes(m_ImageFile, TALLEDOR.WRTL.WCompression.UnzipBinary((byte[])rdr["BIN_CONTENT"]));
                                break;
                        }
                    }
                    else {
                        // With no stored graphic, a placeholder is chosen: a sheet whose TITLE
                        // contains "3D" in any letter case gets 3DGraphic.apx, any other sheet
                        // gets not_available_fs.apx.
                        string _na = (ATA_ELEMENT.GetInnerText(p_SourceNode.SelectSingleNode("TITLE")).ToUpperInvariant().Contains("3D"))
                        ? "3DGraphic.apx" : "not_available_fs.apx";

                        // The placeholder is written under the image's base name with a .apx
                        // extension, in the same directory as m_ImageFile.
                        string _na_outFile = Path.Combine(Path.GetFullPath(Path.GetDirectoryName(m_ImageFile)), Path.GetFileNameWithoutExtension(m_ImageFile) + ".apx");
                        File.Copy(Path.Combine(TALLEDOR.WRTL.TalledorServiceBuilder.WorkingDir, _na), _na_outFile, true);
                    }
                    rdr.Close();
                }
                // The path is returned whether the database branch, the deleted copy or the
                // placeholder copy ran.
                return m_ImageFile;
            }
        }
        public Dictionary<string, HOTSPOT> HotspotsList
        {
            get
            {
                // Loaded once; later reads return the cached dictionary, even if the index
                // database changes afterwards.
                if (!m_HotSpotReady)
                {
                    // Hotspot rows are queried by graphic number (Criteria1) and manual type
                    // (Criteria5) from the publication's index database, not from the manual's own
                    // database.
                    MRO_DB_REQUEST _req = MRO_CONTEXT.DB_Requests["ATA_V6_CMP_FOR_SHEET"];
                    _req.ResetCriteria();
                    _req.Criteria1 = m_Gnbr;
                    _req.Criteria5 = ManualType;
                    SqliteDataReader _rows = _req.GetReader(MRO_CONTEXT.CurrentPublication.INDEXES.DBConnection);
                    while (_rows.Read())
                    {
                        HOTSPOT _hot = new HOTSPOT(_rows);
                        // The first row for a key is kept. A later row with the same key replaces
                        // it only when its Mode is ITEM_REFERENCE; a later duplicate of any other
                        // mode is ignored. For example, rows (K, other mode) then (K,
                        // ITEM_REFERENCE) leave the second; the reverse order keeps the
                        // ITEM_REFERENCE row too.
                        if (!m_HotspotsList.ContainsKey(_hot.Key)) // true at the firt reference
                            m_HotspotsList.Add(_hot.Key, _hot); // Intialisation
                        else if (_hot.Mode == "ITEM_REFERENCE") // on second ref override
                            m_HotspotsList[_hot.Key] = _hot;
                    }
                    _rows.Close();
                    // The flag is set only after the reader is closed, so an exception during
                    // reading leaves it false and the next access queries again.
                    m_HotSpotReady = true;
                }
                return m_HotspotsList;
            }
        }
        #endregion

        #region Constructors and destructors
        /// <summary> Class constructor </summary>
        public SHEET(XmlNode i_Node, ATA_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            // Every string field starts as "" so getters and later string checks never see null,
            // even on the invalid early return.
            m_SheetIdent = ""; m_Gnbr = ""; m_FigRefNbr = ""; m_SheetId = ""; m_RevDate = ""; m_ImageFile = "";
            m_HotspotsList = new Dictionary<string, HOTSPOT>();
            // For an invalid node the sheet keeps empty fields, no caption and no image path.
            if (!p_isValid)
                return;
            m_RevDate = GetAttributeValue("REVDATE").Trim();
            // A MEDIA node takes its number from MEDNBR and its identifier and caption from the
            // parent's TITLE, targets a .vrmx file, and returns before the caption switch on
            // ManualDTD below.
            if (p_SourceNode.Name == "MEDIA") {
                m_Gnbr = GetAttributeValue("MEDNBR");
                m_SheetIdent = ATA_ELEMENT.GetInnerText(ParentElement.SourceNode.SelectSingleNode("TITLE")).Trim();
                p_Text = m_SheetIdent;
                m_ImageFile = Path.Combine(MRO_CONTEXT.WorkingDir, TALLEDOR.WRTL.TalledorServiceBuilder.TransacID + "_" + m_Gnbr + ".vrmx");
                return;
            } else {
                m_Gnbr = GetAttributeValue("GNBR");
                // Without GNBR the FILENAME attribute stands in, minus its extension (for example
                // "ABC.tif" gives "ABC"); with neither attribute the sheet is marked invalid and
                // construction stops.
                if (m_Gnbr == "") { // ex ASM v7.1.2 R2 Vol3
                    m_Gnbr = GetAttributeValue("FILENAME");
                    if (m_Gnbr == "") {
                        p_isValid = false;
                        return;
                    }
                    m_Gnbr = Path.GetFileNameWithoutExtension(m_Gnbr);
                }
                // Each manual type builds m_SheetIdent in its own format from this sheet's
                // attributes and those of its parent element.
                switch (ManualType) {
                    case "AMM":
                    case "TEM":
                    case "FRMFIM":
                    case "TSM":
                    case "DFPRM":
                        // Number of SHEET siblings under the parent, used as the "n/total" part of
                        // the identifier.
                        int _c_sheets = ParentElement.SourceNode.SelectNodes("SHEET").Count;
                        string _sheetTitle = ATA_ELEMENT.GetInnerText(ParentElement.SourceNode.SelectSingleNode("TITLE")).Trim();
                        switch (ManualType) {
                            case "TEM":
                                m_SheetIdent = GetAttributeValue("SHEETNBR");
                                // TEM adds a position only when the parent has more than one
                                // sheet; SHEETNBR "2" among 3 sheets with graphic number G gives
                                // "2 (2/3) G", and a single sheet gives "2 G".
                                if (ParentElement.SourceNode.SelectNodes("SHEET").Count > 1)
                                    m_SheetIdent += " (" + m_SheetIdent + "/" + ParentElement.SourceNode.SelectNodes("SHEET").Count.ToString() + ")";
                                m_SheetIdent += " " + m_Gnbr;
                                break;
                            case "FRMFIM":
                                m_SheetIdent = _sheetTitle;
                                // FRMFIM appends the parent reference; each of FUNC, SEQ, CONFLTR,
                                // VARNBR and ALUNQI is added only if every earlier one was
                                // present, and VARNBR follows CONFLTR with no hyphen.
                                m_SheetIdent += " (Sheet " + GetAttributeValue("SHEETNBR") + " / ";
                                m_SheetIdent += ParentElement.GetAttributeValue("CHAPNBR") + "-" + ParentElement.GetAttributeValue("SECTNBR") + "-" + ParentElement.GetAttributeValue("SUBJNBR");
                                if (ParentElement.GetAttributeValue("FUNC") != "") {
                                    m_SheetIdent += "-" + ParentElement.GetAttributeValue("FUNC");
                                    if (ParentElement.GetAttributeValue("SEQ") != "") {
                                        m_SheetIdent += "-" + ParentElement.GetAttributeValue("SEQ");
                                        if (ParentElement.GetAttributeValue("CONFLTR") != "") {
                                            m_SheetIdent += "-" + ParentElement.GetAttributeValue("CONFLTR");
                                            if (ParentElement.GetAttributeValue("VARNBR") != "") {
                                                m_SheetIdent += ParentElement.GetAttributeValue("VARNBR");
                                                if (ParentElement.GetAttributeValue("ALUNQI") != "")
                                                    m_SheetIdent += "-" + ParentElement.GetAttributeValue("ALUNQI");
                                            }
                                        }
                                    }
                                }
                                m_SheetIdent += ")";
                                break;
                            default: //AMM,TSM,DFPRM
                                m_SheetIdent = _sheetTitle;
                                // For Boeing publications the title comes first and the reference
                                // follows in parentheses. SEQ is always added with its hyphen,
                                // even when empty, while FUNC and ALUNQI are added only when
                                // present.
                                if (MRO_CONTEXT.CurrentPublication.isBoeing) {
                                    m_SheetIdent += " (Sheet " + GetAttributeValue("SHEETNBR") + " / ";
                                    m_SheetIdent += ParentElement.GetAttributeValue("CHAPNBR") + "-" + ParentElement.GetAttributeValue("SECTNBR") + "-" + ParentElement.GetAttributeValue("SUBJNBR");
                                    if (ParentElement.GetAttributeValue("FUNC") != "")
                                        m_SheetIdent += "-" + ParentElement.GetAttributeValue("FUNC");
                                    m_SheetIdent += "-" + ParentElement.GetAttributeValue("SEQ");
                                    if (ParentElement.GetAttributeValue("ALUNQI") != "")
                                        m_SheetIdent += "-" + ParentElement.GetAttributeValue("ALUNQI");
                                    m_SheetIdent += ")";
                                } else {
                                    // Other publications lead with the reference: CHAPNBR 21,
                                    // SECTNBR 10, SUBJNBR 00, FUNC 040, SEQ 801, CONFLTR A,
                                    // CONFNBR 01, sheet 1 of 3 and title T give
                                    // "21-10-00-040-801-A01 SHEET 1/3 - T".
                                    m_SheetIdent = ParentElement.GetAttributeValue("CHAPNBR") + "-" + ParentElement.GetAttributeValue("SECTNBR") + "-" + ParentElement.GetAttributeValue("SUBJNBR");
                                    if (ParentElement.GetAttributeValue("FUNC") != "")
                                        m_SheetIdent += "-" + ParentElement.GetAttributeValue("FUNC");
                                    m_SheetIdent += "-" + ParentElement.GetAttributeValue("SEQ") + "-" + ParentElement.GetAttributeValue("CONFLTR") + ParentElement.GetAttributeValue("CONFNBR");
                                    if (ParentElement.GetAttributeValue("ALUNQI") != "")
                                        m_SheetIdent += "-" + ParentElement.GetAttributeValue("ALUNQI");
                                    m_SheetIdent += " SHEET " + GetAttributeValue("SHEETNBR") + "/" + _c_sheets;
                                    if (_sheetTitle != "")
                                        m_SheetIdent += " - " + _sheetTitle;
                                }
                                break;
                        }
                        break;
                    case "ESPM":
                        int _c_SHEETS = ParentElement.SourceNode.SelectNodes("SHEET").Count;
                        string _sheetTITLE = ATA_ELEMENT.GetInnerText(ParentElement.SourceNode.SelectSingleNode("TITLE")).Trim();
                        // ESPM uses the same reference-first form as non-Boeing AMM but ends the
                        // reference with VARNBR in place of CONFLTR and CONFNBR.
                        m_SheetIdent = ParentElement.GetAttributeValue("CHAPNBR") + "-" + ParentElement.GetAttributeValue("SECTNBR") + "-" + ParentElement.GetAttributeValue("SUBJNBR");
                        if (ParentElement.GetAttributeValue("FUNC") != "")
                            m_SheetIdent += "-" + ParentElement.GetAttributeValue("FUNC");
                        m_SheetIdent += "-" + ParentElement.GetAttributeValue("SEQ") + "-" + ParentElement.GetAttributeValue("VARNBR");
                        m_SheetIdent += " SHEET " + GetAttributeValue("SHEETNBR") + "/" + _c_SHEETS;
                        if (_sheetTITLE != "")
                            m_SheetIdent += " - " + _sheetTITLE;
                        break;
                    case "ASM":
                    case "AWM":
                        int _c_sheetS = ParentElement.SourceNode.SelectNodes("SHEET").Count;
                        // ASM and AWM take the title from the sheet's own TITLE, not the parent's,
                        // and add schematic and page numbers when the parent has them.
                        string _sheetTITLe = ATA_ELEMENT.GetInnerText(p_SourceNode.SelectSingleNode("TITLE")).Trim();
                        m_SheetIdent = ParentElement.GetAttributeValue("CHAPNBR") + "-" + ParentElement.GetAttributeValue("SECTNBR") + "-" + ParentElement.GetAttributeValue("SUBJNBR");
                        if (ParentElement.GetAttributeValue("SCHEMNBR").Trim() != "")
                            m_SheetIdent += " SCH " + ParentElement.GetAttributeValue("SCHEMNBR").Trim();
                        if (ParentElement.GetAttributeValue("PAGENBR").Trim() != "")
                            m_SheetIdent += " P " + ParentElement.GetAttributeValue("PAGENBR");
                        m_SheetIdent += " SHEET " + GetAttributeValue("SHEETNBR") + "/" + _c_sheetS;
                        if (_sheetTITLe != "")
                            m_SheetIdent += " - " + _sheetTITLe;
                        break;
                    case "AWL":
                        m_SheetIdent = ATA_ELEMENT.GetInnerText(p_SourceNode.SelectSingleNode("TITLE")).Trim();
                        break;
                    case "SSM":
                    case "WDM":
                        int _c_sheetsS = ParentElement.SourceNode.SelectNodes("SHEET").Count;
                        string _sheetTITLS = ATA_ELEMENT.GetInnerText(p_SourceNode.SelectSingleNode("TITLE")).Trim();
                        m_SheetIdent = ParentElement.GetAttributeValue("CHAPNBR") + "-" + ParentElement.GetAttributeValue("SECTNBR") + "-" + ParentElement.GetAttributeValue("SUBJNBR");
                        if (ParentElement.GetAttributeValue("SCHEMNBR").Trim() != "")
                            m_SheetIdent += " SCH " + ParentElement.GetAttributeValue("SCHEMNBR").Trim();
                        if (ParentElement.GetAttributeValue("PAGENBR").Trim() != "")
                            m_SheetIdent += " P " + ParentElement.GetAttributeValue("PAGENBR");
                        m_SheetIdent += " SHEET " + GetAttributeValue("SHEETNBR") + "/" + _c_sheetsS;
                        if (_sheetTITLS != "")
                            m_SheetIdent += " - " + _sheetTITLS;
                        // SSM and WDM append the revision date. When its first eight characters
                        // form an integer above 19000101 with month 1-12 and day 1-31, it is
                        // reformatted: "20190315" becomes the third MONTH_ABBREV entry followed by
                        // " 15,2019". Any other value is appended unchanged.
                        if (m_RevDate != "")
                        {
                            string _date = m_RevDate;
                            if (_date.Length >= 8)
                            {
                                string _yyyymmdd = _date.Substring(0, 8).Trim();

                                // Vérif rapide : 8 chiffres
                                int _tmpYmd = 0;
                                // TryParse also accepts a leading sign, so the range test on the
                                // value together with the month and day checks is what keeps the
                                // reformatting to plausible dates.
                                if (_yyyymmdd.Length == 8 && int.TryParse(_yyyymmdd, out _tmpYmd) && _tmpYmd > 19000101)
                                {
                                    int _month = int.Parse(_yyyymmdd.Substring(4, 2));
                                    int _day = int.Parse(_yyyymmdd.Substring(6, 2));

                                    if (_month > 0 && _month <= 12 && _day > 0 && _day <= 31)
                                    {
                                        _date = MRO_CONSTANTS.MONTH_ABBREV[_month - 1] + " " + _day.ToString("00") + "," + _yyyymmdd.Substring(0, 4);
                                    }
                                }
                            }
                            m_SheetIdent += " - " + _date;
                        }


                        break;
                    case "NTM":
                    case "SRM":
                    case "MANSRM":
                        // NTM, SRM and MANSRM sheets inside an ILL are numbered by the position of
                        // their FIG or DIA grandparent among same-named figures in the enclosing
                        // TASK, or LIST1 when there is no TASK.
                        if (p_SourceNode.ParentNode.Name == "ILL") { 
                            int _c_figure = 0;
                            m_SheetId = GetAttributeValue("ID"); 
                            XmlNode _fig = p_SourceNode.ParentNode.ParentNode;
                            // The grandparent must carry an MRO_ID attribute, because it is
                            // compared with the MRO_ID of each candidate figure below.
                            string _figure_mro_id = _fig.Attributes["MRO_ID"].Value;

                            switch (_fig.Name) {
                                case "FIG":
                                    m_SheetIdent = "Figure ";
                                    break;
                                case "DIA":
                                    m_SheetIdent = "Diagram ";
                                    break;
                            }
                            XmlNode _task = p_SourceNode.SelectSingleNode("ancestor::TASK");
                            if (_task == null) {
                                _task = p_SourceNode.SelectSingleNode("ancestor::LIST1");
                            }
                            if (_task != null) {
                                XmlNodeList _figures = _task.SelectNodes("descendant::" + _fig.Name);
                                _c_figure = 0;
                                foreach (XmlNode _figure in _figures) {
                                    ++_c_figure;
                                    // Positions count from 1 and are formatted with three digits:
                                    // the second matching figure gives "002".
                                    if (_figure.Attributes["MRO_ID"].Value == _figure_mro_id) {
                                        m_FigRefNbr = _c_figure.ToString("000");
                                        m_SheetIdent += m_FigRefNbr;
                                        break;
                                    }
                                }
                                m_SheetIdent += " / ";
                                // The reference is cut from fixed positions: ID characters 3-8 in
                                // pairs, or graphic-number characters 5-10 when ID is empty; an ID
                                // "xxxAABBCC" gives "AA-BB-CC". Both strings must be long enough
                                // for these cuts.
                                if (m_SheetId != "") {
                                    m_SheetIdent += m_SheetId.Substring(3, 2) + "-" + m_SheetId.Substring(5, 2) + "-" + m_SheetId.Substring(7, 2);
                                } else {
                                    m_SheetIdent += m_Gnbr.Substring(5, 2) + "-" + m_Gnbr.Substring(7, 2) + "-" + m_Gnbr.Substring(9, 2);
                                }

                                // Only a TASK ancestor adds its FUNC and SEQ; a LIST1 ancestor
                                // adds nothing more.
                                if (_task.Name == "TASK") {
                                    m_SheetIdent += "-" + _task.Attributes["FUNC"].Value + "-" + _task.Attributes["SEQ"].Value;
                                }
                            }
                            XmlNodeList _sheets = _fig.SelectNodes("descendant::ILL");
                            _c_figure = 0;
                            // The sheet number is the 1-based position of the parent ILL among ILL
                            // descendants of the figure, matched by MRO_ID; the loop does not stop
                            // at the first match.
                            foreach (XmlNode _sheet in _sheets) {
                                ++_c_figure;
                                if (_sheet.Attributes["MRO_ID"].Value == ParentElement.MroID) {
                                    m_SheetIdent += " (sheet " + _c_figure.ToString() + ")";
                                }
                            }
                            // The parent's title goes through a TITLE element so that its Text
                            // rules apply before it is appended.
                            string _textforbuild = new TITLE(ParentElement.SourceNode.SelectSingleNode("TITLE"), ParentElement).Text;
                            if (_textforbuild != "")
                                m_SheetIdent += " " + _textforbuild;
                        }
                        else {
                            
                            // Outside an ILL, GTYPE ILS or DGM sets a "Figure " or "Diagram "
                            // prefix for the hyphenated parent reference, the sheet number and the
                            // sheet's own title.
                            switch (GetAttributeValue("GTYPE")) {
                                case "ILS":
                                    m_SheetIdent = "Figure ";
                                    break;
                                case "DGM":
                                    m_SheetIdent = "Diagram ";
                                    break;
                                default:
                                    m_SheetIdent = "";
                                    break;
                            }

                            m_SheetIdent += ParentElement.GetAttributeValue("CHAPNBR") + "-" + ParentElement.GetAttributeValue("SECTNBR") + "-" + ParentElement.GetAttributeValue("SUBJNBR")
                                + "-" + ParentElement.GetAttributeValue("FUNC") + "-" + ParentElement.GetAttributeValue("SEQ") + "-" + ParentElement.GetAttributeValue("CONFLTR")
                                + " (Sheet " + GetAttributeValue("SHEETNBR") + ") - " + ATA_ELEMENT.GetInnerText(p_SourceNode.SelectSingleNode("TITLE")).Trim();

                        }
                        break;
                    default:
                        // Fallback order: the sheet's title, then the parent's title, then "SHEET
                        // n - " plus the graphic number, or the graphic number alone when SHEETNBR
                        // is empty.
                        m_SheetIdent = ATA_ELEMENT.GetInnerText(p_SourceNode.SelectSingleNode("TITLE")).Trim();
                        if (m_SheetIdent == "") {
                            m_SheetIdent = ATA_ELEMENT.GetInnerText(ParentElement.SourceNode.SelectSingleNode("TITLE")).Trim();
                            if (m_SheetIdent == "") {
                                m_SheetIdent = GetAttributeValue("SHEETNBR");
                                if (m_SheetIdent != "")
                                    m_SheetIdent = "SHEET " + m_SheetIdent + " - ";
                                m_SheetIdent += m_Gnbr;
                            }
                        }
                        break;
                }
                // Every non-MEDIA sheet that is still valid targets a .apx file named after the
                // transaction id and the graphic number.
                m_ImageFile = Path.Combine(MRO_CONTEXT.WorkingDir, TALLEDOR.WRTL.TalledorServiceBuilder.TransacID + "_" + m_Gnbr + ".apx");
            }
            // The caption (p_Text) is chosen by DTD, which can differ from the ManualType used
            // above; SSM and WDM, for example, are handled under the WM DTD.
            switch (ManualDTD) {
                case "AIPC":
                    p_Text = "";
                    // Airbus AIPC sheets inside a FIGURE show only the sheet number; elsewhere the
                    // number, when present, comes before the identifier.
                    if (MRO_CONTEXT.CurrentPublication.isAirbus) {
                        if (p_SourceNode.SelectSingleNode("ancestor::FIGURE") != null)
                            p_Text = "Figure " + GetAttributeValue("SHEETNBR");
                        else if (GetAttributeValue("SHEETNBR") != "")
                            p_Text = "Figure " + GetAttributeValue("SHEETNBR") + " - " + m_SheetIdent;
                        else
                            p_Text = "Figure " + m_SheetIdent;
                    }
                    else
                    {
                        if (p_SourceNode.SelectSingleNode("ancestor::FIGURE") != null) {
                            p_Text = "Figure AIPC " + GetAttributeValue("SHEETNBR") + " - " + ATA_ELEMENT.GetInnerText(p_SourceNode.SelectSingleNode("TITLE")).Trim();
                        } else {
                            // For other AIPC publications an identifier that does not already
                            // start with "FIG" gets the Figure prefix, and the identifier itself
                            // is replaced by the new caption so both read the same.
                            if (!m_SheetIdent.ToUpperInvariant().StartsWith("FIG")) {
                                if (GetAttributeValue("SHEETNBR") != "") {
                                    p_Text = "Figure " + GetAttributeValue("SHEETNBR") + " - " + m_SheetIdent;
                                } else
                                    p_Text = "Figure " + m_SheetIdent;
                                m_SheetIdent = p_Text;
                            } else
                                p_Text = m_SheetIdent;
                        }
                    }
                    break;
                case "EIPC":
                    p_Text = "";
                    if (p_SourceNode.SelectSingleNode("ancestor::FIGURE") != null)
                        p_Text = "Figure " + GetAttributeValue("SHEETNBR");
                    else
                        p_Text = "Figure " + m_SheetIdent;
                    break;
                case "AMM":
                    if (MRO_CONTEXT.CurrentPublication.isBoeing)
                        p_Text = m_SheetIdent;
                    else
                        p_Text = "Figure " + m_SheetIdent;
                    break;
                case "SDS":
                    p_Text = "Figure AMM-SDS " + ATA_ELEMENT.GetInnerText(p_SourceNode.ParentNode.SelectSingleNode("TITLE")) + " (sheet " + GetAttributeValue("SHEETNBR") + ")";
                    break;
                case "TEM":
                case "TSM":
                case "ESPM":
                case "DFPRM":
                    p_Text = "Figure " + m_SheetIdent;
                    break;
                case "NTM":
                case "SRM":
                    // Reads the SheetIdent property, which returns m_SheetIdent, so the caption is
                    // the identifier built above.
                    p_Text = SheetIdent;
                    break;
                case "WM":
                    switch (ManualType) {
                        case "SSM":
                            p_Text = GetAttributeValue("CHAPNBR") + "-" + GetAttributeValue("SECTNBR") + "-" + GetAttributeValue("SUBJNBR") + " SCH " + GetAttributeValue("SCHEMNBR") + " P " + GetAttributeValue("PAGENBR") + " SH " + GetAttributeValue("SHEETNBR");
                            break;
                        case "WDM":
                            // A WDM sheet with no CHAPNBR shows only its sheet number, and its
                            // identifier is cleared.
                            if (GetAttributeValue("CHAPNBR") == "") {
                                p_Text = "(Sheet " + GetAttributeValue("SHEETNBR") + ")";
                                m_SheetIdent = "";
                            } else
                                p_Text = GetAttributeValue("CHAPNBR") + "-" + GetAttributeValue("SECTNBR") + "-" + GetAttributeValue("SUBJNBR") + " P " + GetAttributeValue("PAGENBR") + " SH " + GetAttributeValue("SHEETNBR");
                            break;
                        case "SWPM":
                            p_Text = ATA_ELEMENT.GetInnerText(p_SourceNode.ParentNode.SelectSingleNode("TITLE"));
                            break;
                        default:
                            p_Text = "Figure " + m_SheetIdent;
                            break;
                    }
                    break;
                case "FRMFIM":
                    XmlNode _frmTitle = p_SourceNode.ParentNode.SelectSingleNode("TITLE");
                    // FRMFIM uses the parent's TITLE text as is, or "" when the parent has no
                    // TITLE, which makes Perform draw no caption row for it.
                    p_Text = _frmTitle != null ? _frmTitle.InnerText : "";
                    break;
                default:
                    p_Text = "Figure " + GetAttributeValue("SHEETNBR");
                    break;
            }
        }
        #endregion

        #region Methods
        /// <summary> Method to draw this object a TALLEDOR style</summary>
        /// <returns>Top cordinat for next vertical graphic element</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay returns false nothing is drawn and the incoming top is returned
            // unchanged.
            if (InitDisplay(i_Top, i_Left, i_Width)) {
                if (MRO_CONTEXT.CurrentPublication.isBoeing) {
                    if (isDeleted) {
                        // A deleted Boeing sheet draws its raw caption, without link resolution,
                        // and then a "DELETED" row indented by SpaceBefore; the bottom of that
                        // second row is the next top.
                        p_Top = ATA_ELEMENT.AddRow(StyleEnum.Default, p_Text, p_Top, p_Left, p_Width, 0).Bottom;
                        return ATA_ELEMENT.AddRow(StyleEnum.Default, "DELETED", p_Top, p_Left + StylesManager.SpaceBefore,
                            p_Width - StylesManager.SpaceBefore, 0).Bottom;
                    } else
                        return ATA_ELEMENT.AddRow(StyleEnum.Default, Text, p_Top, p_Left, p_Width, 0).Bottom;
                } else {
                    // For other publications a deleted sheet, except in CMM and TEM, is drawn only
                    // through its DELETED child element and the caption is skipped.
                    if (ManualType != "CMM" && ManualType != "TEM") { // pas de deleted pour les schemas
                        if (isDeleted) {
                            p_Top = (new DELETED(p_SourceNode.SelectSingleNode("DELETED"), this)).Perform(p_Top, p_Left, p_Width); return p_Top;
                        }
                    }
                    // An empty caption draws nothing and leaves the top where it was.
                    if (p_Text == "")
                        return p_Top;
                    // Text is used here, not p_Text, so links in the caption are resolved when a
                    // data-unit context exists.
                    p_Top = ATA_ELEMENT.AddRow(StyleEnum.Default, Text, p_Top, p_Left, p_Width, 0).Bottom;
                    return p_Top;
                }
            } else
                return i_Top;
        }

        /// <summary> Method to decide how to display this object</summary>
        public override DisplayTypesEnum ResolveLink()
        {
            // The sheet is selected by Key in the current data unit before the split display is
            // computed for this MroID.
            MRO_CONTEXT.CurrentATA_DU.SelectSheet(Key);
            // A sheet of the task shown keeps no back entry, as the sheet buttons.
            BackManager.PushEnabled = false;
            return (ATA_DU.SplitDisplay(MroID));
        }

        private void VrmxBuilder(string i_OutFileName, string i_Gnbr, byte[] i_VrmlBinaryContent)
        {
            // The output file is overwritten with UTF-8 XML: a VRMX root, then ICN, holding a
            // multimediaObject with one parameter per hotspot and, as its sibling, a VRML element
            // carrying the model in CDATA.
            using (TextWriter _txtWriter = new StreamWriter(i_OutFileName, false, System.Text.Encoding.UTF8))
            {
                System.Xml.XmlWriterSettings _settings = new System.Xml.XmlWriterSettings();
                _settings.Encoding = System.Text.Encoding.UTF8;
                _settings.Indent = true;

                using (var _writer = System.Xml.XmlWriter.Create(_txtWriter, _settings))
                {
                    _writer.WriteStartElement("VRMX");
                     _writer.WriteStartElement("ICN");
                     _writer.WriteStartElement("multimediaObject");

                    // Both identifiers come from the m_Gnbr field; the i_Gnbr argument is not
                    // read.
                    _writer.WriteAttributeString("id", m_Gnbr);
                    _writer.WriteAttributeString("infoEntityIdent", m_Gnbr);
                    _writer.WriteAttributeString("multimediaType", "3D");

                    // Reading HotspotsList loads the hotspots from the index database if that has
                    // not happened yet, so this needs a valid graphic number and an open
                    // publication index.
                    foreach (HOTSPOT _spot in HotspotsList.Values)
                    {
                    _writer.WriteStartElement("parameter");
                        _writer.WriteAttributeString("id", _spot.Id);
                        _writer.WriteAttributeString("parameterIdent", _spot.Id);
                        _writer.WriteAttributeString("parameterName", _spot.Mode);
                        _writer.WriteAttributeString("parameterValue", _spot.BizDesc);
                    _writer.WriteEndElement();
                    }
                    // Closes multimediaObject, so VRML becomes its sibling inside ICN.
                    _writer.WriteEndElement();
                    _writer.WriteStartElement("VRML");
                    // The decompressed bytes are decoded as UTF-8 text before being placed in
                    // CDATA.
                    _writer.WriteCData(System.Text.Encoding.UTF8.GetString(i_VrmlBinaryContent));
                // The three closing calls end VRML, ICN and VRMX in that order.
                _writer.WriteEndElement();

                _writer.WriteEndElement();
            _writer.WriteEndElement();
                }
            }
        }

        #endregion
    }
}
