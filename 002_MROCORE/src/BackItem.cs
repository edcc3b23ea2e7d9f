/*
 * Gathers, as public fields with no methods, the recordsets for loads, page, documents, text and
 * pictures; the table-of-contents recordset, level and selection for each of three TOC schemes;
 * and the current document's path, type, indices, loaded units and words to highlight. Whoever
 * fills and reads an instance decides when each field is valid.
 */
using PELTAFEN.CORE;
using System.Collections.Generic;

namespace MRO.CORE
{
    public class BackItem
    {
        public RS_Loads RecordsetLoads;
        public RS_Page RecordsetPage;
        public RS_Documents RecordsetDocuments;

        public ATA_V6.RS_ATA_TOCItems ATA_TocRecordset;
        /// <summary>
        /// Each TOC scheme keeps its own recordset, level and selection, so changing one leaves the
        /// others untouched; every level starts at 0.
        /// </summary>
        public int ATA_ActiveTocLevel = 0;
        public ATA_V6.ROW_ATA_TOCItem ATA_TocSelectedRow;

        public RS_S1000D_TOCItems S1000D_TocRecordset;
        public int S1000D_ActiveTocLevel = 0;
        public ROW_S1000D_TOCItem S1000D_TocSelectedRow;

        public RS_FOPS_TOCItems FOPS_TocRecordset;
        public int FOPS_ActiveTocLevel = 0;
        public ROW_FOPS_TOCItem FOPS_TocSelectedItem;

        public RS_Others RecordsetOtherItems;
        public RS_SimpleCaption RecordsetSearchHeader;
        public RS_SimpleCaption RecordsetSubHeader;
        public RS_SearchMessage RecordsetSearchMessage;
        public RS_InlinePictures RecordsetInlinePictures;

        public RS_Text RecordsetText;
        public RS_TextItem RecordsetTextItem;
        public RS_PictureList RecordsetPictureList;
        public RS_Interactive RecordsetInteractive;

        public RS_MasterPage RecordsetMasterPage;

        /// <summary>
        /// String fields start empty rather than null.
        /// </summary>
        public string DCF = "";

        public string ATA_TocTargetKey = "";

        public string S1000D_TocSelectedKey = "";
        public string S1000D_TocSelectedTitle = "";

        public string FOPS_TocSelectedKey = "";

        public int CurrentDatabaseID = 0;
        public int CurrentManualIndex = 0;
        public int TextPosition = 0;
        /// <summary>
        /// Left unset, DisplayType holds the enum's zero value and FromToc is false.
        /// </summary>
        public DisplayTypesEnum DisplayType;
        public bool FromToc;

        public string CurrentDocumentPath = "";
        public DocumentTypeEnum CurrentDocumentType = DocumentTypeEnum.Simple;
        /// <summary>
        /// Two string keys, outer then inner, lead to a SHEET; this and the lists below start
        /// empty, not null.
        /// </summary>
        public Dictionary<string, Dictionary<string, SHEET>> GraphicList = new Dictionary<string, Dictionary<string, SHEET>>();
        public List<S1000D_DM> CurrentDataModule = new List<S1000D_DM>();
        public List<FOPS_DU> CurrentDU = new List<FOPS_DU>();
        public List<ATA_V6.ATA_DU> CurrentATA_DU = new List<ATA_V6.ATA_DU>();

        public string WordsToHiglight = "";
    }
}
