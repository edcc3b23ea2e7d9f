/*
 * Keeps a bounded, static history of display states so the viewer can step back to earlier
 * screens. Push snapshots the current state into a BackItem at the end of m_BackEntries: the
 * display type, the recordsets, the graphics, the ATA, S1000D and FOPS table-of-contents states,
 * and the MRO_CONTEXT document fields. Pop and ReplayLastEntry pick a snapshot, and RestoreContext
 * copies it back into those same static holders. Init empties the list and pushes one starting
 * entry. Pop, RemoveLastEntry and EffectChangeCleanup never take the list below two entries, and
 * BackEnabled reports true only above that floor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MRO.CORE.ATA_V6;
using PELTAFEN.CORE;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class BackManager
    {

        public static bool Replay = false;
        /// <summary>
        /// When false, Push is skipped, and so is RemoveLastEntry unless it is forced, but Push
        /// checks this only once more than two entries exist.
        /// </summary>
        public static bool PushEnabled = true;
        /// <summary>
        /// Set by Pop and ReplayLastEntry to tell whether the snapshot just restored is shown as a
        /// table of contents.
        /// </summary>
        public static bool TOCMode = false;
        /// <summary>
        /// Capacity of the history: once 27 entries are stored, Push drops the entry at index 0
        /// before appending, so the list never grows past 27.
        /// </summary>
        private const int MAX_BACK_ITEM = 27;
        private static List<BackItem> m_BackEntries = new List<BackItem>(MAX_BACK_ITEM);
        /// <summary>
        /// A single snapshot of the PDF generation settings, kept apart from the back list and
        /// overwritten by each SavePdfGenSettings call.
        /// </summary>
        private static RS_PdfGenSettings m_PdfGenSettingsBackup = null;
        public static ROW_Text SearchSelectedRow = null;
        /// <summary>
        /// Back list.
        /// </summary>
        public static List<BackItem> BakEntries
        {
            get
            {
                return m_BackEntries;
            }
        }
        /// <summary>
        /// The entry just below the top, that is, the one recorded before the current display; null
        /// while fewer than two entries exist.
        /// </summary>
        public static BackItem PreviousEntry
        {
            get
            {
                if (m_BackEntries.Count < 2)
                {
                    return null;
                }
                return m_BackEntries[m_BackEntries.Count - 2];
            }
        }


        /// <summary>
        /// Reads and writes the text position of the top entry. A read gives 0 on an empty list,
        /// and a write is dropped then. Push uses the getter, so a new entry starts with the
        /// previous top's position.
        /// </summary>
        public static int LastTextPosition
        {
            get
            {
                if (m_BackEntries.Count == 0)
                {
                    return 0;
                }
                return m_BackEntries[m_BackEntries.Count - 1].TextPosition;
            }
            set
            {
                if (m_BackEntries.Count > 0)
                {
                    m_BackEntries[m_BackEntries.Count - 1].TextPosition = value;
                }
            }
        }

        /// <summary>
        /// Copies the live PDF generation recordset with flag false, as Push does when saving, so
        /// RestoreLastPdfGenSettings can put it back later.
        /// </summary>
        public static void SavePdfGenSettings()
        {
            //Pour retrouver les valeurs à remettre lorsuqe retour de PdfSettings
            m_PdfGenSettingsBackup = new RS_PdfGenSettings(Recordsets.RecordsetPdfGenSettings, false);
        }
        public static void RestoreLastPdfGenSettings()
        {
            // Builds a new recordset from the backup instead of installing the backup object
            // itself, so the same backup can serve another restore; SavePdfGenSettings must have
            // run before this.
            Recordsets.RecordsetPdfGenSettings = new RS_PdfGenSettings(m_PdfGenSettingsBackup, true);
        }

        /// <summary>
        /// Can BACK UIfunction be activated.
        /// </summary>
        /// <returns>True if Back is enabled.</returns>
        public static bool BackEnabled()
        {
            // Three entries are needed because Pop refuses to leave fewer than two: with [A, B, C]
            // Back is allowed, with [A, B] it is not.
            return m_BackEntries.Count > 2;
        }

        /// <summary>
        /// Initializes back manager. Free previous entries.
        /// </summary>
        public static void Init()
        {
            //Libération mémoire même si finalize appelé automatiquement
            if (m_BackEntries.Count > 0)
            {

                for (int LoopCounter = 0; LoopCounter < m_BackEntries.Count; LoopCounter++)
                {
                    m_BackEntries[LoopCounter] = null;
                }
            }

            m_BackEntries.Clear();
            WGC.Collect();

            // Seeds the emptied list with the current display, so exactly one entry exists after
            // Init; the PushEnabled check does not apply at this size.
            Push();
        }

        /// <summary>
        /// Pushes current display in back manager list.
        /// </summary>
        public static void Push()
        {
            // The first three pushes are always recorded; only once more than two entries exist do
            // PushEnabled and an error from the last operation suppress the push.
            if (m_BackEntries.Count > 2)
            {
                if (!PushEnabled || MRO_CONTEXT.hasLastOperationReturnError)
                {
                    return;
                }
            }

            BackItem myBackItem = new BackItem();
            myBackItem.TextPosition = LastTextPosition;
            myBackItem.DCF = TalledorServiceBuilder.DCFString;

            //Pour afficher les images du manuel
            foreach (string currentDocumentKey in Recordsets.GraphicsList.Keys)
            {
                // Fresh outer and inner dictionaries are built for each document key, so when
                // Recordsets.GraphicsList is later cleared or refilled, as RestoreContext does,
                // this snapshot's dictionaries stay intact.
                Dictionary<string, SHEET> currentGraphics = new Dictionary<string, SHEET>();
                foreach (string currentSheetKey in Recordsets.GraphicsList[currentDocumentKey].Keys)
                {
                    currentGraphics.Add(currentSheetKey, Recordsets.GraphicsList[currentDocumentKey][currentSheetKey]);
                }
                myBackItem.GraphicList.Add(currentDocumentKey, currentGraphics);
            }

            myBackItem.DisplayType = DisplayManager.DisplayType;

            // Each recordset is captured through its copy constructor with flag false.
            // RestoreContext later constructs new recordsets from these instead of installing
            // them, so one entry can be restored again by ReplayLastEntry.
            myBackItem.RecordsetPage = new RS_Page(Recordsets.RecordsetPage, false);
            myBackItem.RecordsetLoads = new RS_Loads(Recordsets.RecordsetLoads, false);
            myBackItem.RecordsetDocuments = new RS_Documents(Recordsets.RecordsetDocuments, false);

            myBackItem.ATA_TocRecordset = new RS_ATA_TOCItems(TocManager.TocRecordset, false);
            myBackItem.ATA_ActiveTocLevel = TocManager.ActiveLevel;
            // The selected row is copied only when one exists; if the stored row is null,
            // RestoreContext later clears the manager's selection.
            if (TocManager.SelectedRow != null)
            {
                myBackItem.ATA_TocSelectedRow = new ROW_ATA_TOCItem(TocManager.SelectedRow);
            }

            myBackItem.ATA_TocTargetKey = TocManager.TargetKey;

            myBackItem.S1000D_TocRecordset = new RS_S1000D_TOCItems(S1000D_TocManager.TocRecordset, false);
            myBackItem.S1000D_ActiveTocLevel = S1000D_TocManager.ActiveLevel;
            if (S1000D_TocManager.SelectedRow != null)
            {
                myBackItem.S1000D_TocSelectedRow = new ROW_S1000D_TOCItem(S1000D_TocManager.SelectedRow);
            }
            myBackItem.S1000D_TocSelectedKey = S1000D_TocManager.SelectedKey;
            myBackItem.S1000D_TocSelectedTitle = S1000D_TocManager.SelectedTitle;


            myBackItem.FOPS_TocRecordset = new RS_FOPS_TOCItems(FOPS_TocManager.TocRecordset, false);
            myBackItem.FOPS_ActiveTocLevel = FOPS_TocManager.ActiveLevel;
            if (FOPS_TocManager.SelectedItem != null)
            {
                myBackItem.FOPS_TocSelectedItem = new ROW_FOPS_TOCItem(FOPS_TocManager.SelectedItem);
            }
            myBackItem.FOPS_TocSelectedKey = FOPS_TocManager.SelectedKey;


            myBackItem.RecordsetOtherItems = new RS_Others(Recordsets.RecordsetOtherItems, false);

            myBackItem.RecordsetMasterPage = new RS_MasterPage(Recordsets.RecordsetMasterPage, false);

            myBackItem.RecordsetInlinePictures = new RS_InlinePictures(Recordsets.RecordsetInlinePictures, false);

            myBackItem.RecordsetText = new RS_Text(Recordsets.RecordsetText, false);
            myBackItem.RecordsetTextItem = new RS_TextItem(Recordsets.RecordsetTextItem, false);
            myBackItem.RecordsetPictureList = new RS_PictureList(Recordsets.RecordsetPictureList, false);
            myBackItem.RecordsetInteractive = new RS_Interactive(Recordsets.RecordsetInteractive, false);

            myBackItem.RecordsetSearchHeader = new RS_SimpleCaption(Recordsets.RecordsetSearchHeader, false);
            myBackItem.RecordsetSubHeader = new RS_SimpleCaption(Recordsets.RecordsetSubHeader, false);
            myBackItem.RecordsetSearchMessage = new RS_SearchMessage(Recordsets.RecordsetSearchMessage, false);

            myBackItem.CurrentDocumentType = MRO_CONTEXT.CurrentDocumentType;

            myBackItem.CurrentDatabaseID = MRO_CONTEXT.CurrentPubicationID;
            myBackItem.CurrentManualIndex = MRO_CONTEXT.CurrentManualIndex;
            myBackItem.CurrentDocumentPath = MRO_CONTEXT.CurrentDocumentPath;
            myBackItem.WordsToHiglight = MRO_CONTEXT.WordsToHighlight;

            // Each context object is appended to a list; RestoreContext and EffectChangeCleanup
            // read element 0 of these lists.
            myBackItem.CurrentATA_DU.Add(MRO_CONTEXT.CurrentATA_DU);
            myBackItem.CurrentDataModule.Add(MRO_CONTEXT.CurrentDataModule);
            myBackItem.CurrentDU.Add(MRO_CONTEXT.CurrentDU);
            // FromToc marks a non-TOC display opened straight after an S1000D or FOPS table of
            // contents, and it needs at least two prior entries. Example: with [A, B, S1000D_TOC],
            // pushing a UD display sets FromToc; Pop later uses it to restore that TOC entry with
            // TOCMode true.
            if (m_BackEntries.Count > 1
                && myBackItem.DisplayType != DisplayTypesEnum.S1000D_TOC
                && myBackItem.DisplayType != DisplayTypesEnum.FOPS_TOC
                && (m_BackEntries.Last().DisplayType == DisplayTypesEnum.S1000D_TOC
                || m_BackEntries.Last().DisplayType == DisplayTypesEnum.FOPS_TOC))
            {
                myBackItem.FromToc = true;
            }

            // When the list is full, the oldest entry is discarded before appending, so the count
            // stays at 27.
            if (m_BackEntries.Count >= MAX_BACK_ITEM)
            {
                //Libération mémoire même si finalize appelé automatiquement
                m_BackEntries[0] = null;
                m_BackEntries.RemoveAt(0);
            }
            m_BackEntries.Add(myBackItem);
        }


        /// <summary>
        /// Pops last entry from back manager list.
        /// </summary>
        /// <returns>True if back manager allowsBack.</returns>
        public static bool Pop()
        {
            // Three entries are required so that at least two remain after the top is removed,
            // matching BackEnabled.
            if (m_BackEntries.Count < 3)
            {
                return false;
            }
            BackItem currentBackItem = m_BackEntries[m_BackEntries.Count - 1];
            BackItem myLastBackItem = m_BackEntries[m_BackEntries.Count - 2];
            BackItem contextSource = null;

            // All three branches load the DCF of the entry below the top; they differ only in
            // which snapshot supplies the context. If the top came from a TOC, the TOC entry below
            // it is restored in TOC mode. If the entry below came from a TOC, that entry is
            // restored. Otherwise the entry two below the top is used. Example: [A, B, C, D] with
            // no FromToc flags restores B, loads C's DCF and leaves [A, B, C].
            if (currentBackItem.FromToc)
            {
                TalledorServiceBuilder.UpdateDCF(m_BackEntries[m_BackEntries.Count - 2].DCF);
                contextSource = m_BackEntries[m_BackEntries.Count - 2];
                TOCMode = true;
            }
            else if (myLastBackItem.FromToc)
            {
                TalledorServiceBuilder.UpdateDCF(m_BackEntries[m_BackEntries.Count - 2].DCF);
                contextSource = m_BackEntries[m_BackEntries.Count - 2];
                TOCMode = false;
            }
            else
            {
                TalledorServiceBuilder.UpdateDCF(m_BackEntries[m_BackEntries.Count - 2].DCF);
                contextSource = m_BackEntries[m_BackEntries.Count - 3];
                TOCMode = false;
            }

            // The context is restored before the top is removed, while the indexes used above
            // still point at the intended entries.
            RestoreContext(contextSource);

            //Libération mémoire même si finalize appelé automatiquement
            m_BackEntries[m_BackEntries.Count - 1] = null;
            m_BackEntries.RemoveAt(m_BackEntries.Count - 1);

            WGC.Collect();


            return true;
        }

        /// <summary>
        /// Re-applies the top entry without removing anything; two entries are required because the
        /// plain case reads the entry below. A TOC display restores itself with TOCMode true, and a
        /// display opened from a TOC restores itself; any other display restores the entry below
        /// it. The DCF always comes from the top entry.
        /// </summary>
        public static bool ReplayLastEntry()
        {
            if (m_BackEntries.Count < 2)
            {
                return false;
            }
            BackItem currentBackItem = m_BackEntries[m_BackEntries.Count - 1];

            BackItem contextSource = null;

            if (currentBackItem.DisplayType == DisplayTypesEnum.S1000D_TOC || currentBackItem.DisplayType == DisplayTypesEnum.FOPS_TOC)
            {
                TalledorServiceBuilder.UpdateDCF(m_BackEntries[m_BackEntries.Count - 1].DCF);
                contextSource = m_BackEntries[m_BackEntries.Count - 1];
                TOCMode = true;
            }
            else
            {
                if (currentBackItem.FromToc)
                {
                    TalledorServiceBuilder.UpdateDCF(m_BackEntries[m_BackEntries.Count - 1].DCF);
                    contextSource = m_BackEntries[m_BackEntries.Count - 1];
                }
                else
                {
                    TalledorServiceBuilder.UpdateDCF(m_BackEntries[m_BackEntries.Count - 1].DCF);
                    contextSource = m_BackEntries[m_BackEntries.Count - 2];
                }
                TOCMode = false;
            }

            RestoreContext(contextSource);

            return true;
        }

        /// <summary>
        /// Drops the top entry without restoring anything. It does nothing while PushEnabled is
        /// false unless i_Forced is set, and it always does nothing below three entries, so the two
        /// base entries remain.
        /// </summary>
        public static void RemoveLastEntry(bool i_Forced = false)
        {
            if ((PushEnabled == false && !i_Forced) || m_BackEntries.Count < 3)
            {
                return;
            }

            //Libération mémoire même si finalize appelé automatiquement
            m_BackEntries[m_BackEntries.Count - 1] = null;
            m_BackEntries.RemoveAt(m_BackEntries.Count - 1);
        }

        /// <summary>
        /// Prunes history entries, examining only indexes 2 and up. It removes UD entries with no
        /// ATA DU, any UD entry whose ATA DU key equals that of the UD entry right below it, and
        /// every PDF_GEN_SETTINGS or SEARCH_RESULT entry.
        /// </summary>
        public static void EffectChangeCleanup()
        {
            List<int> itemsToRemove = new List<int>();
            // Walks from the top down to index 2; index 1 is still read as the neighbour of index
            // 2. All comparisons see the list before any removal, so of three consecutive UD
            // entries sharing a key, the upper two are removed and the lowest stays.
            for (int backManagerIndex = (m_BackEntries.Count - 1); backManagerIndex > 1; backManagerIndex--)
            {
                switch (m_BackEntries[backManagerIndex].DisplayType)
                {
                    case DisplayTypesEnum.UD:
                        if (m_BackEntries[backManagerIndex].CurrentATA_DU[0] == null)
                        {
                            itemsToRemove.Add(backManagerIndex);
                        }
                        else if (m_BackEntries[(backManagerIndex - 1)].DisplayType == DisplayTypesEnum.UD
                                 && m_BackEntries[(backManagerIndex - 1)].CurrentATA_DU[0] != null
                                 && m_BackEntries[(backManagerIndex - 1)].CurrentATA_DU[0].Key == m_BackEntries[backManagerIndex].CurrentATA_DU[0].Key)
                        {
                            itemsToRemove.Add(backManagerIndex);
                        }
                        break;
                    case DisplayTypesEnum.PDF_GEN_SETTINGS:
                    case DisplayTypesEnum.SEARCH_RESULT:
                        itemsToRemove.Add(backManagerIndex);
                        break;
                }
            }

            // The indexes were collected in descending order, so each removal leaves the positions
            // of the lower, still pending indexes unchanged.
            foreach (int itemToRemove in itemsToRemove)
            {
                //Libération mémoire même si finalize appelé automatiquement
                m_BackEntries[itemToRemove] = null;
                m_BackEntries.RemoveAt(itemToRemove);
            }
        }

        /// <summary>
        /// Copies a stored BackItem back into MRO_CONTEXT, DisplayManager, the three TOC managers
        /// and Recordsets, building new recordsets and rows from the snapshot rather than
        /// installing the stored objects.
        /// </summary>
        private static void RestoreContext(BackItem i_FromContext)
        {
            bool hasChanged = false;
            // Documents are reloaded only when the publication ID actually changes, so this
            // comparison has to happen before the assignment below.
            if (MRO_CONTEXT.CurrentPubicationID != i_FromContext.CurrentDatabaseID)
            {
                hasChanged = true;
            }

            MRO_CONTEXT.CurrentPubicationID = i_FromContext.CurrentDatabaseID;
            if (hasChanged)
            {
                Recordsets.GetAllDocuments(MRO_CONTEXT.CurrentPubicationID);
            }

            MRO_CONTEXT.CurrentManualIndex = i_FromContext.CurrentManualIndex;

            // The document path is switched, and the publication reconnected, only when the
            // publication ID and manual index are both non-negative and the path differs;
            // otherwise the current path is kept even if the snapshot's path is different.
            if (MRO_CONTEXT.CurrentPubicationID >= 0 && MRO_CONTEXT.CurrentManualIndex >= 0 && MRO_CONTEXT.CurrentDocumentPath != i_FromContext.CurrentDocumentPath)
            {
                MRO_CONTEXT.CurrentDocumentPath = i_FromContext.CurrentDocumentPath;

                MRO_CONTEXT.CurrentPublication.Connect();
            }
            // Goes through the DisplayManager setter, so a stored UNKNOWN or CURRENT only sets
            // flags and leaves the previous display type in place.
            DisplayManager.DisplayType = i_FromContext.DisplayType;
            MRO_CONTEXT.CurrentDocumentType = i_FromContext.CurrentDocumentType;
            MRO_CONTEXT.CurrentATA_DU = i_FromContext.CurrentATA_DU[0];
            MRO_CONTEXT.CurrentDataModule = i_FromContext.CurrentDataModule[0];
            MRO_CONTEXT.CurrentDU = i_FromContext.CurrentDU[0];
            DisplayManager.DisplayType = i_FromContext.DisplayType;
            MRO_CONTEXT.CurrentDocumentType = i_FromContext.CurrentDocumentType;

            //Efface les dernières images lues
            Recordsets.GraphicsList.Clear();
            // The graphics cache is emptied and refilled with fresh dictionaries copied from the
            // snapshot, so later changes to the cache do not alter the stored item.
            foreach (string currentDocumentKey in i_FromContext.GraphicList.Keys)
            {
                Dictionary<string, SHEET> currentGraphics = new Dictionary<string, SHEET>();
                foreach (string currentSheetKey in i_FromContext.GraphicList[currentDocumentKey].Keys)
                {
                    currentGraphics.Add(currentSheetKey, i_FromContext.GraphicList[currentDocumentKey][currentSheetKey]);
                }
                Recordsets.GraphicsList.Add(currentDocumentKey, currentGraphics);
            }


            // Each recordset is rebuilt through its copy constructor. The flag differs by
            // recordset: true for most, false for inline pictures, text and the picture list.
            Recordsets.RecordsetPage = new RS_Page(i_FromContext.RecordsetPage, true);
            Recordsets.RecordsetDocuments = new RS_Documents(i_FromContext.RecordsetDocuments, true);

            TocManager.TocRecordset = new RS_ATA_TOCItems(i_FromContext.ATA_TocRecordset, true);
            TocManager.ActiveLevel = i_FromContext.ATA_ActiveTocLevel;
            // A missing stored row clears the current selection, so the selection of the display
            // being left does not carry over.
            if (i_FromContext.ATA_TocSelectedRow != null)
            {
                TocManager.SelectedRow = new ROW_ATA_TOCItem(i_FromContext.ATA_TocSelectedRow);
            }
            else
            {
                TocManager.SelectedRow = null;
            }
            TocManager.TargetKey = i_FromContext.ATA_TocTargetKey;


            S1000D_TocManager.TocRecordset = new RS_S1000D_TOCItems(i_FromContext.S1000D_TocRecordset, true);
            S1000D_TocManager.ActiveLevel = i_FromContext.S1000D_ActiveTocLevel;
            if (i_FromContext.S1000D_TocSelectedRow != null)
            {
                S1000D_TocManager.SelectedRow = new ROW_S1000D_TOCItem(i_FromContext.S1000D_TocSelectedRow);
            }
            else
            {
                S1000D_TocManager.SelectedRow = null;
            }
            S1000D_TocManager.SelectedKey = i_FromContext.S1000D_TocSelectedKey;
            S1000D_TocManager.SelectedTitle = i_FromContext.S1000D_TocSelectedTitle;



            FOPS_TocManager.TocRecordset = new RS_FOPS_TOCItems(i_FromContext.FOPS_TocRecordset, true);
            FOPS_TocManager.ActiveLevel = i_FromContext.FOPS_ActiveTocLevel;
            if (i_FromContext.FOPS_TocSelectedItem != null)
            {
                FOPS_TocManager.SelectedItem = new ROW_FOPS_TOCItem(i_FromContext.FOPS_TocSelectedItem);
            }
            else
            {
                FOPS_TocManager.SelectedItem = null;
            }
            FOPS_TocManager.SelectedKey = i_FromContext.FOPS_TocSelectedKey;




            Recordsets.RecordsetOtherItems = new RS_Others(i_FromContext.RecordsetOtherItems, true);

            Recordsets.RecordsetMasterPage = new RS_MasterPage(i_FromContext.RecordsetMasterPage, true);

            Recordsets.RecordsetSearchHeader = new RS_SimpleCaption(i_FromContext.RecordsetSearchHeader, true);
            Recordsets.RecordsetSubHeader = new RS_SimpleCaption(i_FromContext.RecordsetSubHeader, true);
            Recordsets.RecordsetSearchMessage = new RS_SearchMessage(i_FromContext.RecordsetSearchMessage, true);

            Recordsets.RecordsetInlinePictures = new RS_InlinePictures(i_FromContext.RecordsetInlinePictures, false);
            Recordsets.RecordsetText = new RS_Text(i_FromContext.RecordsetText, false);
            Recordsets.RecordsetTextItem = new RS_TextItem(i_FromContext.RecordsetTextItem, true);
            Recordsets.RecordsetPictureList = new RS_PictureList(i_FromContext.RecordsetPictureList, false);
            Recordsets.RecordsetInteractive = new RS_Interactive(i_FromContext.RecordsetInteractive, true);

            MRO_CONTEXT.WordsToHighlight = i_FromContext.WordsToHiglight;
        }

    }
}
