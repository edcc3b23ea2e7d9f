/*
 * Holds one data unit loaded from XML, with optional metadata XML, and draws it into
 * RecordsetText. The constructor indexes every element carrying a lid attribute and builds the
 * illustration list. Display clears the link and element tables and the recordset, then has the
 * element factory lay out the root, then highlights, writes and repaginates. A separate cursor
 * pair, illustration index and sheet index, is moved by the Select methods; each one then calls
 * DisplayCurrentIllustration, which refreshes the sheet buttons and the picture list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using PELTAFEN.CORE;

namespace MRO.CORE
{
    /// <summary>
    /// A FOPS data unit (DU): its XML, its metadata (MU), the links and illustrations built while it
    /// is displayed into RecordsetText.
    /// </summary>
    public class FOPS_DU
    {
        #region attributes
        private XmlDocument m_DU_XmlSource = new XmlDocument();
        private XmlDocument m_MU_XmlSource = new XmlDocument();
        private List<FOPS_LINK> m_LinkTable = new List<FOPS_LINK>();
        /// <summary>
        /// Keyed by the value of each lid attribute, all starting at 0; a repeated lid keeps one
        /// entry because the indexer overwrites.
        /// </summary>
        private Dictionary<string, int> m_TagetRefIntTable = new Dictionary<string, int>();
        private List<FOPS_ELEMENT> m_ElementList = new List<FOPS_ELEMENT>();
        private List<FOPS_illustration> m_IllustrationList = new List<FOPS_illustration>();
        /// <summary>
        /// Null until Display(area) runs; WorkingArea then falls back to MRO_CONTEXT.TextArea.
        /// </summary>
        private TalledorArea m_WorkingArea = null;
        /// <summary>
        /// Cursor into m_IllustrationList; m_SheetIndex indexes that illustration's SheetList and
        /// is reset to 0 whenever the illustration changes.
        /// </summary>
        private int m_IllustrationIndex = 0;
        private int m_SheetIndex = 0;
        #endregion

        #region properties
        public string ID = "";
        public string ParentID = "";
        public string Code = "";
        public bool must_be_approved = false;
        public int Indent = 40;

        public XmlDocument DU_XmlSource { get { return m_DU_XmlSource; } }
        public XmlDocument MU_XmlSource { get { return m_MU_XmlSource; } }
        public List<FOPS_LINK> LinkTable { get { return m_LinkTable; } }
        // target id (lid) -> top where the target was drawn
        public Dictionary<string, int> TagetRefIntTable { get { return m_TagetRefIntTable; } }
        public List<FOPS_ELEMENT> ElementList { get { return m_ElementList; } }
        public List<FOPS_illustration> IllustrationList { get { return m_IllustrationList; } }
        public TalledorArea WorkingArea
        {
            get { return (m_WorkingArea != null) ? m_WorkingArea : MRO_CONTEXT.TextArea; }
        }
        /// <summary>
        /// False when the DU document has no root element.
        /// </summary>
        public bool hasText { get { return m_DU_XmlSource.DocumentElement != null; } }
        #endregion

        #region constructor
        public FOPS_DU(string i_DuXml, string i_MuXml)
        {
            m_DU_XmlSource.LoadXml(i_DuXml);
            // A null or empty MU string leaves the MU document empty instead of parsing it.
            if (i_MuXml != null && i_MuXml != "") m_MU_XmlSource.LoadXml(i_MuXml);
            foreach (XmlNode l_Node in m_DU_XmlSource.SelectNodes("//*[@lid]"))
            {
                m_TagetRefIntTable[l_Node.Attributes["lid"].Value] = 0;
            }
            foreach (XmlNode l_Node in m_DU_XmlSource.SelectNodes("//illustration"))
            {
                m_IllustrationList.Add(new FOPS_illustration(l_Node, this));
            }
            m_ElementList.Clear();
        }
        #endregion

        #region display
        /// <summary>
        /// Draws the DU in the text area, or, unless the picture mode is on, in the split area
        /// when it has an illustration to show beside it.
        /// </summary>
        public DisplayTypesEnum Display()
        {
            // Split only when not in picture mode and the current sheet exists and has an image
            // file.
            bool l_Split = DisplayManager.DisplayMode != DisplayModesEnum.PICTURE && CurrentSheet != null && CurrentSheet.ImageFile != "";
            return Display(l_Split ? MRO_CONTEXT.TextSplittedArea : MRO_CONTEXT.TextArea);
        }

        /// <summary>
        /// Draws the DU into RecordsetText through the element factory.
        /// </summary>
        public DisplayTypesEnum Display(TalledorArea i_Area)
        {
            // Stored first, so WorkingArea returns this area from now on.
            m_WorkingArea = i_Area;
            // Cleared on each call, so repeated displays rebuild links, elements and rows without
            // accumulating old ones.
            m_LinkTable.Clear();
            m_ElementList.Clear();
            Recordsets.RecordsetText.Clean();
            FOPS_ELEMENT l_Root = FOPS_ELEMENT.GetElementFromNode(m_DU_XmlSource.DocumentElement, this);
            l_Root.Perform(i_Area.Top, i_Area.Left, i_Area.Width);
            // Highlights are applied once all rows exist, then the recordset is written and the
            // pages updated.
            Recordsets.RecordsetText.PerformHighLight(this);
            Recordsets.RecordsetText.XMLWrite();
            Recordsets.UpdateTextPages();
            return DisplayTypesEnum.ATA_DU;
        }

        /// <summary>
        /// First illustration with this code, or null.
        /// </summary>
        public FOPS_illustration GetIllustration(string i_Code)
        {
            foreach (FOPS_illustration l_Illustration in m_IllustrationList)
            {
                if (l_Illustration.Code == i_Code)
                {
                    return l_Illustration;
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the current sheet of the current illustration; false when the DU has none.
        /// </summary>
        public bool DisplayCurrentIllustration()
        {
            Recordsets.RecordsetPictureList.Init();
            // The sheet count is 0 with no illustrations, to avoid indexing an empty list. The
            // buttons are updated before the check below, so they refresh even when no image is
            // shown.
            Recordsets.RecordsetActionBar.SetSheetButtons(m_IllustrationIndex, m_IllustrationList.Count, m_SheetIndex, m_IllustrationList.Count == 0 ? 0 : m_IllustrationList[m_IllustrationIndex].SheetList.Count);
            FOPS_sheet l_Sheet = CurrentSheet;
            // Returns false after the picture list was re-initialised, without adding a row.
            if (l_Sheet == null || l_Sheet.ImageFile == "") return false;
            ROW_PictureListItem l_Row = new ROW_PictureListItem();
            // Only the file name is kept; the directory part is dropped.
            l_Row.Picture = System.IO.Path.GetFileName(l_Sheet.ImageFile);
            l_Row.Title = l_Sheet.Title;
            l_Row.Key = l_Sheet.ID;
            l_Row.Visible = true;
            Recordsets.RecordsetPictureList.Rows.Add(l_Row);
            Recordsets.RecordsetPictureList.XMLWrite();
            Recordsets.OpenFirstPicture();
            return true;
        }

        private FOPS_sheet CurrentSheet
        {
            // Null when there are no illustrations or the current one has no sheets.
            get { return (m_IllustrationList.Count == 0 || m_IllustrationList[m_IllustrationIndex].SheetList.Count == 0) ? null : m_IllustrationList[m_IllustrationIndex].SheetList[m_SheetIndex]; }
        }

        public void SelectIllustration(string i_Code)
        {
            // The loop does not stop at a match, so with duplicate codes the last one wins; no
            // match leaves both indices unchanged.
            for (int l_Index = 0; l_Index < m_IllustrationList.Count; l_Index++)
            {
                if (m_IllustrationList[l_Index].Code == i_Code)
                {
                    m_IllustrationIndex = l_Index;
                    m_SheetIndex = 0;
                }
            }
        }

        public void SelectNextIllustration()
        {
            // At the last illustration the index stays put, but the display is still refreshed.
            if (m_IllustrationIndex < m_IllustrationList.Count - 1) { m_IllustrationIndex++; m_SheetIndex = 0; }
            DisplayCurrentIllustration();
        }

        public void SelectPreviousIllustration()
        {
            if (m_IllustrationIndex > 0) { m_IllustrationIndex--; m_SheetIndex = 0; }
            DisplayCurrentIllustration();
        }

        public void SelectNextSheet()
        {
            // Stops at the last sheet; with no illustrations the index is not moved.
            if (m_IllustrationList.Count > 0 && m_SheetIndex < m_IllustrationList[m_IllustrationIndex].SheetList.Count - 1) m_SheetIndex++;
            DisplayCurrentIllustration();
        }

        public void SelectPreviousSheet()
        {
            if (m_SheetIndex > 0) m_SheetIndex--;
            DisplayCurrentIllustration();
        }
        #endregion
    }
}
