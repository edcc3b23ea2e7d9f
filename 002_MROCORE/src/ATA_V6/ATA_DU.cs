using System.Collections.Generic;
using System.IO;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// An ATA V6 data unit (document part) as it is displayed: its XML is drawn into RecordsetText,
    /// its graphics (GRAPHIC > SHEET) are shown one sheet at a time in the picture list.
    /// </summary>
    public class ATA_DU
    {
        public string Key = "";
        public string Title = "";
        public List<LINK> LinkTable = new List<LINK>();
        public Dictionary<string, string> TagetRefIntTable = new Dictionary<string, string>();
        public List<object> RevMarkedElementList = new List<object>();
        public List<object> CocMarkedElementList = new List<object>();
        public SplitModeEnum SplitMode = SplitModeEnum.Text;
        public bool TrAlertEnable = false;

        private XmlDocument m_XmlSource = new XmlDocument();
        private List<List<SHEET>> m_GraphicList = new List<List<SHEET>>();
        private int m_GraphicIndex = 0;
        private int m_SheetIndex = 0;

        /// <summary>
        /// The sheets of each graphic of the data unit.
        /// </summary>
        public List<List<SHEET>> GraphicList { get { return m_GraphicList; } }
        public XmlDocument XmlSource { get { return m_XmlSource; } }

        public ATA_DU()
        {
        }

        /// <summary>
        /// A data unit for a front-matter item; it becomes the working data unit.
        /// </summary>
        public ATA_DU(OTHER i_Item)
        {
            Key = i_Item.Key;
            MRO_CONTEXT.Working_ATA_DU = this;
        }

        /// <summary>
        /// The data unit of a reference, read from its XML file (named by its key) in the manual's
        /// folder; it becomes the working data unit.
        /// </summary>
        public ATA_DU(REFITEM i_Item)
        {
            Key = i_Item.KEY;
            Title = i_Item.TITLE;
            MRO_CONTEXT.Working_ATA_DU = this;
            m_XmlSource.XmlResolver = null;
            m_XmlSource.Load(Path.Combine(MRO_CONTEXT.CurrentDocumentPath, i_Item.KEY + ".xml"));
            foreach (XmlNode l_GraphicNode in m_XmlSource.SelectNodes("//GRAPHIC"))
            {
                ATA_ELEMENT l_Graphic = new ATA_ELEMENT(l_GraphicNode, null);
                List<SHEET> l_Sheets = new List<SHEET>();
                foreach (XmlNode l_SheetNode in l_GraphicNode.SelectNodes("SHEET"))
                {
                    SHEET l_Sheet = new SHEET(l_SheetNode, l_Graphic);
                    if (l_Sheet.isValid) l_Sheets.Add(l_Sheet);
                }
                if (l_Sheets.Count > 0) m_GraphicList.Add(l_Sheets);
            }
        }

        #region display
        public DisplayTypesEnum Display()
        {
            return Display(MRO_CONTEXT.TextArea);
        }

        /// <summary>
        /// Draws the data unit into RecordsetText through the element factory.
        /// </summary>
        public DisplayTypesEnum Display(TalledorArea i_Area)
        {
            MRO_CONTEXT.Working_ATA_DU = this;
            LinkTable.Clear();
            Recordsets.RecordsetText.Clean();
            ATA_Bullet.ResetNumbersForLevel(1);
            if (m_XmlSource.DocumentElement != null)
            {
                ATA_ELEMENT l_Root = ATA_ELEMENT.GetElementFromNode(m_XmlSource.DocumentElement, null);
                l_Root.Perform(i_Area.Top, i_Area.Left, i_Area.Width);
            }
            Recordsets.RecordsetText.PerformHighLight(this);
            Recordsets.RecordsetText.XMLWrite();
            Recordsets.UpdateTextPages();
            UpdateToolBarDisplay();
            return DisplayTypesEnum.ATA_DU;
        }

        /// <summary>
        /// Shows the text beside the sheet selected in the current data unit.
        /// </summary>
        public static DisplayTypesEnum SplitDisplay(string i_MroID)
        {
            ATA_DU l_DU = MRO_CONTEXT.CurrentATA_DU;
            if (l_DU == null) return DisplayTypesEnum.NO_CHANGE;
            for (int l_Graphic = 0; l_Graphic < l_DU.m_GraphicList.Count; l_Graphic++)
            {
                for (int l_Sheet = 0; l_Sheet < l_DU.m_GraphicList[l_Graphic].Count; l_Sheet++)
                {
                    if (i_MroID != "" && l_DU.m_GraphicList[l_Graphic][l_Sheet].MroID == i_MroID)
                    {
                        l_DU.m_GraphicIndex = l_Graphic;
                        l_DU.m_SheetIndex = l_Sheet;
                    }
                }
            }
            l_DU.SplitMode = SplitModeEnum.Splitted;
            l_DU.DisplayCurrentIllustration();
            l_DU.UpdateToolBarDisplay();
            return DisplayTypesEnum.ATA_DU;
        }

        /// <summary>
        /// Puts the current sheet's picture in the picture list; false when the data unit has none.
        /// </summary>
        public bool DisplayCurrentIllustration()
        {
            Recordsets.RecordsetPictureList.Init();
            if (m_GraphicList.Count == 0) return false;
            SHEET l_Sheet = m_GraphicList[m_GraphicIndex][m_SheetIndex];
            string l_File = l_Sheet.ImageFile;
            if (l_File == "") return false;
            ROW_PictureListItem l_Row = new ROW_PictureListItem();
            l_Row.Picture = Path.GetFileName(l_File);
            l_Row.Title = l_Sheet.SheetIdent;
            l_Row.Manual = (MRO_CONTEXT.CurrentManual != null) ? MRO_CONTEXT.CurrentManual.Type : "";
            l_Row.Visible = true;
            Recordsets.RecordsetPictureList.Rows.Add(l_Row);
            Recordsets.RecordsetPictureList.XMLWrite();
            Recordsets.OpenFirstPicture();
            return true;
        }

        /// <summary>
        /// Enables the action bar's sheet and graphic buttons for the current selection.
        /// </summary>
        public void UpdateToolBarDisplay()
        {
            RS_ActionBar l_Bar = Recordsets.RecordsetActionBar;
            int l_Sheets = (m_GraphicList.Count > 0) ? m_GraphicList[m_GraphicIndex].Count : 0;
            l_Bar.SplitMode = SplitMode;
            l_Bar.ImageSwitchDisplayModeEnabled = m_GraphicList.Count > 0;
            l_Bar.SetSheetButtons(m_GraphicIndex, m_GraphicList.Count, m_SheetIndex, l_Sheets);
        }
        #endregion

        #region selection
        /// <summary>
        /// Selects the sheet with this key (or graphic number).
        /// </summary>
        public void SelectSheet(string i_Key)
        {
            for (int l_Graphic = 0; l_Graphic < m_GraphicList.Count; l_Graphic++)
            {
                for (int l_Sheet = 0; l_Sheet < m_GraphicList[l_Graphic].Count; l_Sheet++)
                {
                    SHEET l_Item = m_GraphicList[l_Graphic][l_Sheet];
                    if (i_Key != "" && (l_Item.Key == i_Key || l_Item.Gnbr == i_Key))
                    {
                        m_GraphicIndex = l_Graphic;
                        m_SheetIndex = l_Sheet;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the sheet at this place (from 0) in the current graphic.
        /// </summary>
        public void SelectSheetByIndex(int i_Index)
        {
            if (m_GraphicList.Count > 0 && i_Index >= 0 && i_Index < m_GraphicList[m_GraphicIndex].Count) m_SheetIndex = i_Index;
            DisplayCurrentIllustration();
        }

        /// <summary>
        /// Selects the sheet whose hotspots hold one of this mode and description.
        /// </summary>
        public void SelectHotSpotByModeAndBizdesc(string i_Mode, string i_BizDesc)
        {
            for (int l_Graphic = 0; l_Graphic < m_GraphicList.Count; l_Graphic++)
            {
                for (int l_Sheet = 0; l_Sheet < m_GraphicList[l_Graphic].Count; l_Sheet++)
                {
                    foreach (HOTSPOT l_Spot in m_GraphicList[l_Graphic][l_Sheet].HotspotsList.Values)
                    {
                        if (l_Spot.Mode == i_Mode && l_Spot.BizDesc == i_BizDesc)
                        {
                            m_GraphicIndex = l_Graphic;
                            m_SheetIndex = l_Sheet;
                            DisplayCurrentIllustration();
                            return;
                        }
                    }
                }
            }
        }

        public void SelectNextSheet()
        {
            if (m_GraphicList.Count > 0 && m_SheetIndex < m_GraphicList[m_GraphicIndex].Count - 1) m_SheetIndex++;
            DisplayCurrentIllustration();
            UpdateToolBarDisplay();
        }

        public void SelectPreviousSheet()
        {
            if (m_SheetIndex > 0) m_SheetIndex--;
            DisplayCurrentIllustration();
            UpdateToolBarDisplay();
        }

        public void SelectNextGraphic()
        {
            if (m_GraphicIndex < m_GraphicList.Count - 1) { m_GraphicIndex++; m_SheetIndex = 0; }
            DisplayCurrentIllustration();
            UpdateToolBarDisplay();
        }

        public void SelectPreviousGraphic()
        {
            if (m_GraphicIndex > 0) { m_GraphicIndex--; m_SheetIndex = 0; }
            DisplayCurrentIllustration();
            UpdateToolBarDisplay();
        }
        #endregion
    }
}
