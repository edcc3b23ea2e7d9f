/*
 * Builds the rows of a PDF generation settings panel and writes them as XML. The panel has a
 * design row, an AUTO toggle, six paper format toggles, two orientation toggles and three command
 * rows. The Select methods keep the toggles consistent: AUTO excludes the manual rows, and manual
 * mode always has one format and one orientation. The paper properties turn the selection into
 * PaperFormat and PaperOrientation values, using static defaults when AUTO is on. Each public
 * change ends with XMLWrite, so the written XML follows the in-memory state.
 */
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class RS_PdfGenSettings : TalledorRecordset
    {

        #region DESIGN_CONSTANTS

        /// <summary>
        /// Color strings passed to the row constructors; the design row uses the MAIN set and the
        /// toggle and command rows use the BUTTON set.
        /// </summary>
        private const string MAIN_BORDER_COLOR = "143139137";
        private const string MAIN_FILL_COLOR = "044043043";
        private const string MAIN_TEXT_COLOR = "143139137";
        private const string BUTTON_BORDER_COLOR = "000000000";
        private const string BUTTON_FILL_COLOR = "018047089";
        private const string BUTTON_SELECT_FILL_COLOR = "046125225";
        private const string BUTTON_TEXT_COLOR = "143139137";

        private const string BUTTON_SELECTED_TEXT_COLOR = "255255255";

        #endregion DESIGN_CONSTANTS

        #region FORMAT_GROUP

        /// <summary>
        /// Maps a sender id to a format key. SelectPaperFormat ignores any sender not listed here,
        /// and each value must also be a key of m_FormatGroup.
        /// </summary>
        private static Dictionary<SendersIdEnum, string> FORMAT_GROUP_DEFINITIONS = new Dictionary<SendersIdEnum, string>()
        {
            { SendersIdEnum.FunctionPdfSettings_A4, "A4" },
            { SendersIdEnum.FunctionPdfSettings_B4, "B4" },
            { SendersIdEnum.FunctionPdfSettings_Letter, "Letter" },
            { SendersIdEnum.FunctionPdfSettings_A3, "A3" },
            { SendersIdEnum.FunctionPdfSettings_B3, "B3" },
            { SendersIdEnum.FunctionPdfSettings_Legal, "Legal" }
        };

        /// <summary>
        /// Looked up by row Id in the paper properties, so every m_FormatGroup key must appear here
        /// or the lookup throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, PaperFormat> PAPER_DEFINITIONS = new Dictionary<string, PaperFormat>()
        {
            { "A4",     PaperFormat.A4 },
            { "B4",     PaperFormat.B4 },
            { "Letter", PaperFormat.LETTER },
            { "A3",     PaperFormat.A3 },
            { "B3",     PaperFormat.B3 },
            { "Legal",  PaperFormat.LEGAL }
        };

        /// <summary>
        /// One toggle row per format, keyed by the same string as the row Id.
        /// </summary>
        private Dictionary<string, ROW_PdfGenSettings> m_FormatGroup;

        #endregion FORMAT_GROUP

        #region ORIENTATION_GROUP

        /// <summary>
        /// Maps a sender id to an orientation key; SelectOrientation ignores any sender not listed
        /// here.
        /// </summary>
        private static Dictionary<SendersIdEnum, string> ORIENTATION_GROUP_DEFINITIONS = new Dictionary<SendersIdEnum, string>()
        {
            { SendersIdEnum.FunctionPdfSettings_Landscape, "LANDSCAPE" },
            { SendersIdEnum.FunctionPdfSettings_Portrait, "PORTRAIT" }
        };

        /// <summary>
        /// Looked up by the Id of the selected orientation row; the keys must match
        /// m_OrientationGroup.
        /// </summary>
        private static Dictionary<string, PaperOrientation> ORIENTATION_DEFINITIONS = new Dictionary<string, PaperOrientation>()
        {
            { "PORTRAIT",  PaperOrientation.PORTRAIT },
            { "LANDSCAPE", PaperOrientation.LANDSCAPE }
        };

        private Dictionary<string, ROW_PdfGenSettings> m_OrientationGroup;

        #endregion ORIENTATION_GROUP

        /// <summary>
        /// Built with the four-argument constructor and never selected or deselected by this class.
        /// </summary>
        private ROW_PdfGenSettings m_DesignParams;
        /// <summary>
        /// Created with true as its last argument, and Selected is read from this row, so a fresh
        /// instance starts in auto mode.
        /// </summary>
        private ROW_PdfGenSettings m_AutoMode;
        /// <summary>
        /// Command rows are built without selection colors and are never toggled here; only
        /// visibility and XML output touch them.
        /// </summary>
        private Dictionary<string, ROW_PdfGenSettings> m_CommandGroup;

        /// <summary>
        /// Returned by the paper properties whenever AUTO is selected. Because they are public
        /// static fields, changing one changes the result for every instance.
        /// </summary>
        public static PaperFormat AUTO_PAPER_TEXT_FORMAT = PaperFormat.A4;
        public static PaperOrientation AUTO_PAPER_TEXT_ORIENTATION = PaperOrientation.PORTRAIT;
        public static PaperFormat AUTO_PAPER_GRAPHIC_FORMAT = PaperFormat.A3;
        public static PaperOrientation AUTO_PAPER_GRAPHIC_ORIENTATION = PaperOrientation.LANDSCAPE;

        #region Properties

        public override string Name => "PdfGenSettings";

        public ROW_PdfGenSettings DesignParams => m_DesignParams;
        public ROW_PdfGenSettings AutoMode => m_AutoMode;
        public Dictionary<string, ROW_PdfGenSettings> FormatGroup => m_FormatGroup;
        public Dictionary<string, ROW_PdfGenSettings> OrientationGroup => m_OrientationGroup;
        public Dictionary<string, ROW_PdfGenSettings> CommandGroup => m_CommandGroup;

        /// <summary>
        /// In manual mode the result is the first selected format row in dictionary enumeration
        /// order. For example, a selected "A3" row gives PAPER_DEFINITIONS["A3"], which is
        /// PaperFormat.A3. A4 is returned when no row is selected.
        /// </summary>
        public PaperFormat TextPaperFormat
        {
            get
            {
                if (m_AutoMode.Selected == true)
                {
                    return AUTO_PAPER_TEXT_FORMAT;
                }
                else
                {
                    PaperFormat l_ReturnValue = PaperFormat.A4;
                    foreach (ROW_PdfGenSettings l_FormatRow in m_FormatGroup.Values)
                    {
                        if (l_FormatRow.Selected == true)
                        {
                            l_ReturnValue = PAPER_DEFINITIONS[l_FormatRow.Id];
                            break;
                        }
                    }
                    return l_ReturnValue;
                }
            }
        }

        /// <summary>
        /// Same pattern as TextPaperFormat, with PORTRAIT as the result when no orientation row is
        /// selected.
        /// </summary>
        public PaperOrientation TextPaperOrientation
        {
            get
            {
                if (m_AutoMode.Selected == true)
                {
                    return AUTO_PAPER_TEXT_ORIENTATION;
                }
                else
                {
                    PaperOrientation l_ReturnValue = PaperOrientation.PORTRAIT;
                    foreach (ROW_PdfGenSettings l_OrientationRow in m_OrientationGroup.Values)
                    {
                        if (l_OrientationRow.Selected == true)
                        {
                            l_ReturnValue = ORIENTATION_DEFINITIONS[l_OrientationRow.Id];
                            break;
                        }
                    }
                    return l_ReturnValue;
                }
            }
        }

        /// <summary>
        /// In manual mode this returns the same value as TextPaperFormat; the two differ only in
        /// auto mode (A4 for text, A3 for graphics).
        /// </summary>
        public PaperFormat GraphicPaperFormat
        {
            get
            {
                if (m_AutoMode.Selected == true)
                {
                    return AUTO_PAPER_GRAPHIC_FORMAT;
                }
                else
                {
                    PaperFormat l_ReturnValue = PaperFormat.A4;
                    foreach (ROW_PdfGenSettings l_FormatRow in m_FormatGroup.Values)
                    {
                        if (l_FormatRow.Selected == true)
                        {
                            l_ReturnValue = PAPER_DEFINITIONS[l_FormatRow.Id];
                            break;
                        }
                    }
                    return l_ReturnValue;
                }
            }
        }

        /// <summary>
        /// In manual mode this matches TextPaperOrientation; in auto mode it gives LANDSCAPE, while
        /// text gives PORTRAIT.
        /// </summary>
        public PaperOrientation GraphicPaperOrientation
        {
            get
            {
                if (m_AutoMode.Selected == true)
                {
                    return AUTO_PAPER_GRAPHIC_ORIENTATION;
                }
                else
                {
                    PaperOrientation l_ReturnValue = PaperOrientation.PORTRAIT;
                    foreach (ROW_PdfGenSettings l_OrientationRow in m_OrientationGroup.Values)
                    {
                        if (l_OrientationRow.Selected == true)
                        {
                            l_ReturnValue = ORIENTATION_DEFINITIONS[l_OrientationRow.Id];
                            break;
                        }
                    }
                    return l_ReturnValue;
                }
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// A fresh instance has AUTO selected and no format or orientation selected, and its XML is
        /// written at once.
        /// </summary>
        public RS_PdfGenSettings()
        {

            m_DesignParams = new ROW_PdfGenSettings("MainPdfSettings", MAIN_BORDER_COLOR, MAIN_FILL_COLOR, MAIN_TEXT_COLOR);
            m_AutoMode = new ROW_PdfGenSettings("AUTO", BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, true);

            m_FormatGroup = new Dictionary<string, ROW_PdfGenSettings>()
            {
                { "A4",     new ROW_PdfGenSettings("A4",     BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "B4",     new ROW_PdfGenSettings("B4",     BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "Letter", new ROW_PdfGenSettings("Letter", BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "A3",     new ROW_PdfGenSettings("A3",     BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "B3",     new ROW_PdfGenSettings("B3",     BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "Legal",  new ROW_PdfGenSettings("Legal",  BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) }
            };

            m_OrientationGroup = new Dictionary<string, ROW_PdfGenSettings>()
            {
                { "PORTRAIT",  new ROW_PdfGenSettings("PORTRAIT",  BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "LANDSCAPE", new ROW_PdfGenSettings("LANDSCAPE", BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) }
            };

            m_CommandGroup = new Dictionary<string, ROW_PdfGenSettings>()
            {
                { "PRINT",  new ROW_PdfGenSettings("PRINT",  BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_TEXT_COLOR) },
                { "APPLY",  new ROW_PdfGenSettings("APPLY",  BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_TEXT_COLOR) },
                { "CANCEL", new ROW_PdfGenSettings("CANCEL", BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_TEXT_COLOR) }
            };

            XMLWrite();
        }

        /// <summary>
        /// All rows are built new, not shared with i_Source, and only the Selected flags of AUTO,
        /// the formats and the orientations are copied from it. Visibility and the command rows
        /// keep the values set by their constructors.
        /// </summary>
        public RS_PdfGenSettings(RS_PdfGenSettings i_Source, bool i_WriteXml)
        {
            m_DesignParams = new ROW_PdfGenSettings("MainPdfSettings", MAIN_BORDER_COLOR, MAIN_FILL_COLOR, MAIN_TEXT_COLOR);
            m_AutoMode = new ROW_PdfGenSettings("AUTO", BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, true);

            m_FormatGroup = new Dictionary<string, ROW_PdfGenSettings>()
            {
                { "A4",     new ROW_PdfGenSettings("A4",     BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "B4",     new ROW_PdfGenSettings("B4",     BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "Letter", new ROW_PdfGenSettings("Letter", BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "A3",     new ROW_PdfGenSettings("A3",     BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "B3",     new ROW_PdfGenSettings("B3",     BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "Legal",  new ROW_PdfGenSettings("Legal",  BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) }
            };

            m_OrientationGroup = new Dictionary<string, ROW_PdfGenSettings>()
            {
                { "PORTRAIT",  new ROW_PdfGenSettings("PORTRAIT",  BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) },
                { "LANDSCAPE", new ROW_PdfGenSettings("LANDSCAPE", BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_SELECT_FILL_COLOR, BUTTON_TEXT_COLOR, BUTTON_SELECTED_TEXT_COLOR, false) }
            };

            m_CommandGroup = new Dictionary<string, ROW_PdfGenSettings>()
            {
                { "PRINT",  new ROW_PdfGenSettings("PRINT",  BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_TEXT_COLOR) },
                { "APPLY",  new ROW_PdfGenSettings("APPLY",  BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_TEXT_COLOR) },
                { "CANCEL", new ROW_PdfGenSettings("CANCEL", BUTTON_BORDER_COLOR, BUTTON_FILL_COLOR, BUTTON_TEXT_COLOR) }
            };

            m_AutoMode.Selected = i_Source.AutoMode.Selected;

            foreach (string l_Format in m_FormatGroup.Keys)
            {
                // The indexer on i_Source requires the same keys there; this holds because both
                // instances build the same dictionaries.
                m_FormatGroup[l_Format].Selected = i_Source.FormatGroup[l_Format].Selected;
            }

            foreach (string l_Orientation in m_OrientationGroup.Keys)
            {
                m_OrientationGroup[l_Orientation].Selected = i_Source.OrientationGroup[l_Orientation].Selected;
            }

            if (i_WriteXml == true)
            {
                XMLWrite();
            }
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Clean only hides the rows (Hide also writes XML) and leaves the selections as they are;
        /// Init does nothing more than Clean.
        /// </summary>
        public override void Clean()
        {
            Hide();
        }

        public override void Init()
        {
            Clean();
        }

        /// <summary>
        /// Rows are written in a fixed order: design row, AUTO, formats, orientations, then
        /// commands. Each row writes its own element to p_RSWriter.
        /// </summary>
        public override void XMLWrite()
        {
            BeginWrite();

            m_DesignParams.XMLWrite(p_RSWriter);
            m_AutoMode.XMLWrite(p_RSWriter);

            foreach (ROW_PdfGenSettings l_Row in m_FormatGroup.Values)
            {
                l_Row.XMLWrite(p_RSWriter);
            }

            foreach (ROW_PdfGenSettings l_Row in m_OrientationGroup.Values)
            {
                l_Row.XMLWrite(p_RSWriter);
            }

            foreach (ROW_PdfGenSettings l_Row in CommandGroup.Values)
            {
                l_Row.XMLWrite(p_RSWriter);
            }

            EndWrite();
        }

        /// <summary>
        /// Show and Hide change Visible on every row, then rewrite the XML so the output shows the
        /// change.
        /// </summary>
        public void Show()
        {
            SetVisibility(true);
            XMLWrite();
        }

        public void Hide()
        {
            SetVisibility(false);
            XMLWrite();
        }

        /// <summary>
        /// Clears every format and orientation row so that no manual choice stays selected beside
        /// AUTO.
        /// </summary>
        public void SelectAuto()
        {
            m_AutoMode.Selected = true;

            foreach (ROW_PdfGenSettings l_Row in m_FormatGroup.Values)
            {
                l_Row.Selected = false;
            }

            foreach (ROW_PdfGenSettings l_Row in m_OrientationGroup.Values)
            {
                l_Row.Selected = false;
            }

            XMLWrite();
        }

        /// <summary>
        /// Does nothing, and writes no XML, for a sender not in FORMAT_GROUP_DEFINITIONS. Otherwise
        /// it turns AUTO off and selects exactly one format. If no orientation was selected yet,
        /// PORTRAIT is selected so that manual mode has both values. Example from a fresh state:
        /// the B4 sender leaves AUTO false, B4 true and PORTRAIT true.
        /// </summary>
        public void SelectPaperFormat(SendersIdEnum i_SenderId)
        {
            if (FORMAT_GROUP_DEFINITIONS.ContainsKey(i_SenderId) == false)
            {
                return;
            }

            m_AutoMode.Selected = false;

            foreach (string l_Format in m_FormatGroup.Keys)
            {
                // Sets each flag by comparison, so every other format is cleared in the same pass.
                m_FormatGroup[l_Format].Selected = (l_Format == FORMAT_GROUP_DEFINITIONS[i_SenderId]);
            }

            bool l_IsOrientationSelected = false;
            foreach (ROW_PdfGenSettings l_Orientation in m_OrientationGroup.Values)
            {
                if (l_Orientation.Selected == true)
                {
                    l_IsOrientationSelected = true;
                    break;
                }
            }
            if (l_IsOrientationSelected == false)
            {
                m_OrientationGroup["PORTRAIT"].Selected = true;
            }

            XMLWrite();
        }

        /// <summary>
        /// Mirror of SelectPaperFormat: it selects exactly one orientation and falls back to A4
        /// when no format is selected. Example from a fresh state: the Landscape sender leaves AUTO
        /// false, LANDSCAPE true and A4 true.
        /// </summary>
        public void SelectOrientation(SendersIdEnum i_SenderId)
        {
            if (ORIENTATION_GROUP_DEFINITIONS.ContainsKey(i_SenderId) == false)
            {
                return;
            }

            m_AutoMode.Selected = false;

            foreach (string l_Orientation in m_OrientationGroup.Keys)
            {
                m_OrientationGroup[l_Orientation].Selected = (l_Orientation == ORIENTATION_GROUP_DEFINITIONS[i_SenderId]);
            }

            bool l_IsFormatSelected = false;
            foreach (ROW_PdfGenSettings l_Format in m_FormatGroup.Values)
            {
                if (l_Format.Selected == true)
                {
                    l_IsFormatSelected = true;
                    break;
                }
            }
            if (l_IsFormatSelected == false)
            {
                m_FormatGroup["A4"].Selected = true;
            }

            XMLWrite();
        }

        /// <summary>
        /// Writes no XML itself; Show and Hide call XMLWrite right after it.
        /// </summary>
        private void SetVisibility(bool i_Value)
        {
            m_DesignParams.Visible = i_Value;
            m_AutoMode.Visible = i_Value;

            foreach (ROW_PdfGenSettings l_Format in m_FormatGroup.Values)
            {
                l_Format.Visible = i_Value;
            }

            foreach (ROW_PdfGenSettings l_Format in m_OrientationGroup.Values)
            {
                l_Format.Visible = i_Value;
            }

            foreach (ROW_PdfGenSettings l_Format in CommandGroup.Values)
            {
                l_Format.Visible = i_Value;
            }
        }


        #endregion Methods
    }
}
