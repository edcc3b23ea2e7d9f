/*
 * Holds which action-bar buttons are enabled, the scroll-area height and the button labels, and
 * writes them as one "row" with "1"/"0" attributes. Update derives the flags from MRO_CONTEXT, the
 * display type and the page kind, then writes the row. SetSheetButtons, JobCardTextActionBar and
 * the enable and disable methods only change fields, so their effect appears at the next XMLWrite,
 * Init or Update. At write time most button flags are combined with ActionBarEnabled. Disabling
 * the bar therefore writes those buttons as "0" while their stored flags stay unchanged, ready for
 * when it is enabled again.
 */
using TALLEDOR.WRTL;

namespace MRO.CORE 
{
	public class RS_ActionBar : TalledorRecordset
	{
		public override string Name
        {
            get
            {
                return "ACTION_BAR";
            }
        }
        public bool DetailsEnabled;
        public bool AMMEnabled;
        public bool PossibleCausesEnabled;
        public bool FaultdescEnabled;
        public bool HighlightEnabled;
        public bool Possible_cause;
        public bool ToolsEnabled;
        public bool PrintEnabled;
        public bool PicturePrintEnabled;
        /// <summary>
        /// Set from the context's enabled or disabled action-bar area height to match
        /// ActionBarEnabled, and written as scroll_height.
        /// </summary>
        public int Height_ScrollText;
        public SplitModeEnum SplitMode;
        public bool ActionBarEnabled;
        public bool OpenIcon;
        public bool ImageSwitchDisplayModeEnabled;
        public bool PrevPageTextEnabled;
        public bool NextPageTextEnabled;
        public bool NextSheetEnabled;
        public bool NextGraphicEnabled;
        public bool PreviousGraphicEnabled;
        public bool PreviousSheetEnabled;
        public bool DMstatusEnabled;
        public bool NextSearchEnabled;
        /// <summary>
        /// These two flags are recomputed at the start of each XMLWrite from the display type and
        /// SplitMode. The NO_CHANGE display type keeps their previous values.
        /// </summary>
        private bool m_TextChangeDisplayModeEnabled;
        private bool m_PictureChangeDisplayModeEnabled;
        public System.Collections.Generic.Dictionary<string, string> ActionLabelsCatalog;

		/// <summary>
		/// Defaults the bar to enabled, with print and the image display-mode switch on and the
		/// other button flags false. In the labels, "\\n" is a literal backslash followed by n, not
		/// a newline character. Add throws on a duplicate key, so each key must appear once.
		/// </summary>
		public RS_ActionBar() 
		{
            PrintEnabled = true;
            Height_ScrollText = MRO_CONTEXT.ActionBarEnabledArea.Height;
            ActionBarEnabled = true;
            OpenIcon = true;
            ImageSwitchDisplayModeEnabled = true;

			ActionLabelsCatalog = new System.Collections.Generic.Dictionary<string, string>();
			ActionLabelsCatalog.Add("TextPagePrint", "Print");
			ActionLabelsCatalog.Add("TextPageHilight", "Highlight");
			ActionLabelsCatalog.Add("TextPageFault", "Fault\\nDesc.");
			ActionLabelsCatalog.Add("TextPagePossCause", "Poss.\\nCauses");
			ActionLabelsCatalog.Add("TextPageAMMIPC", "AMM\\nIPC");
			ActionLabelsCatalog.Add("TextPageSupportingData", "Supporting\\nData");
			ActionLabelsCatalog.Add("TextDmStatus", "DM Status");
			ActionLabelsCatalog.Add("TextNextSearch", "Next\\nSearch");
			ActionLabelsCatalog.Add("ActionChangeDisplayMode", "Expand\\nCollapse");
			ActionLabelsCatalog.Add("TextPagePrevPage", "Previous\\nPage");
			ActionLabelsCatalog.Add("TextPageNextPage", "Next\\nPage");
			ActionLabelsCatalog.Add("TextPageJobExpert", "Expert\\nHelp");
			ActionLabelsCatalog.Add("TextPageNextStep", "Next\\nStep");
			ActionLabelsCatalog.Add("TextPagePrevGraph", "Previous\\nGraphic");
			ActionLabelsCatalog.Add("TextPagePrevSheet", "Previous\\nSheet");
			ActionLabelsCatalog.Add("TextPageNextSheet", "Next\\nSheet");
			ActionLabelsCatalog.Add("TextPageNextGraph", "Next\\nGraphic");
			RedirectOutputTo(Name);
		}

		/// <summary>
		/// Builds the same defaults and labels as the parameterless constructor, then copies the
		/// button flags from i_Source. ActionBarEnabled, OpenIcon, Height_ScrollText and
		/// ToolsEnabled are not copied and keep the values set here.
		/// </summary>
		public RS_ActionBar(RS_ActionBar i_Source, bool i_WriteXml) 
		{
            PrintEnabled = true;
            Height_ScrollText = MRO_CONTEXT.ActionBarEnabledArea.Height;
            ActionBarEnabled = true;
            OpenIcon = true;
            ImageSwitchDisplayModeEnabled = true;

			ActionLabelsCatalog = new System.Collections.Generic.Dictionary<string, string>();
			ActionLabelsCatalog.Add("TextPagePrint", "Print");
			ActionLabelsCatalog.Add("TextPageHilight", "Highlight");
			ActionLabelsCatalog.Add("TextPageFault", "Fault\\nDesc.");
			ActionLabelsCatalog.Add("TextPagePossCause", "Poss.\\nCauses");
			ActionLabelsCatalog.Add("TextPageAMMIPC", "AMM\\nIPC");
			ActionLabelsCatalog.Add("TextPageSupportingData", "Supporting\\nData");
			ActionLabelsCatalog.Add("TextDmStatus", "DM Status");
			ActionLabelsCatalog.Add("TextNextSearch", "Next\\nSearch");
			ActionLabelsCatalog.Add("ActionChangeDisplayMode", "Expand\\nCollapse");
			ActionLabelsCatalog.Add("TextPagePrevPage", "Previous\\nPage");
			ActionLabelsCatalog.Add("TextPageNextPage", "Next\\nPage");
			ActionLabelsCatalog.Add("TextPageJobExpert", "Expert\\nHelp");
			ActionLabelsCatalog.Add("TextPageNextStep", "Next\\nStep");
			ActionLabelsCatalog.Add("TextPagePrevGraph", "Previous\\nGraphic");
			ActionLabelsCatalog.Add("TextPagePrevSheet", "Previous\\nSheet");
			ActionLabelsCatalog.Add("TextPageNextSheet", "Next\\nSheet");
			ActionLabelsCatalog.Add("TextPageNextGraph", "Next\\nGraphic");
			RedirectOutputTo(Name);

            this.DetailsEnabled = i_Source.DetailsEnabled;
            this.AMMEnabled = i_Source.AMMEnabled;
            this.PossibleCausesEnabled = i_Source.PossibleCausesEnabled;
            this.FaultdescEnabled = i_Source.FaultdescEnabled;
            this.HighlightEnabled = i_Source.HighlightEnabled;
            this.SplitMode = i_Source.SplitMode;
            this.PrevPageTextEnabled = i_Source.PrevPageTextEnabled;
            this.NextPageTextEnabled = i_Source.NextPageTextEnabled;
            this.PrintEnabled = i_Source.PrintEnabled;
            this.PicturePrintEnabled = i_Source.PicturePrintEnabled;
            this.ImageSwitchDisplayModeEnabled = i_Source.ImageSwitchDisplayModeEnabled;
            this.NextSheetEnabled = i_Source.NextSheetEnabled;
            this.NextGraphicEnabled = i_Source.NextGraphicEnabled;
            this.PreviousGraphicEnabled = i_Source.PreviousGraphicEnabled;
            this.PreviousSheetEnabled = i_Source.PreviousSheetEnabled;
            this.DMstatusEnabled = i_Source.DMstatusEnabled;
            this.NextSearchEnabled = i_Source.NextSearchEnabled;

            if (i_WriteXml)
            {
                XMLWrite();
            }
        }

        /// <summary>
        /// Does nothing, so Init only rewrites the current state.
        /// </summary>
        public override void Clean() 
		{
		}

		public override void Init() 
		{
			Clean();
            XMLWrite();
		}

        /// <summary>
        /// Sets the height from whichever area matches the current ActionBarEnabled, for example
        /// after the context's area sizes have changed.
        /// </summary>
        public void RefreshScrollTextHeight()
        {
            if (ActionBarEnabled)
            {
                Height_ScrollText = MRO_CONTEXT.ActionBarEnabledArea.Height;
                return;
            }
            Height_ScrollText = MRO_CONTEXT.ActionBarDisabledArea.Height;

        }

        public void EnabledActionBar()
        {
            ActionBarEnabled = true;
            Height_ScrollText = MRO_CONTEXT.ActionBarEnabledArea.Height;
        }

        public void DisabledActionBar()
        {
            ActionBarEnabled = false;
            Height_ScrollText = MRO_CONTEXT.ActionBarDisabledArea.Height;
        }

        /// <summary>
        /// Recomputes the flags for the current page and display and then writes. Print starts
        /// enabled. It is turned off for the DM status, search result and history displays, and for
        /// a PICTURE_ALONE page, where picture print is enabled instead unless the picture is VRML.
        /// </summary>
        public void Update(ServicePageEnum i_PageNumber)
        {
            DetailsEnabled = MRO_CONTEXT.HasTaskSupportingData;
            AMMEnabled = MRO_CONTEXT.HasSeeAmm || MRO_CONTEXT.HasSeeIpc;
            PossibleCausesEnabled = MRO_CONTEXT.HasPossibleCauses;
            FaultdescEnabled = MRO_CONTEXT.HasFaultSymptoms;
            HighlightEnabled = MRO_CONTEXT.HasHilights;
            PrevPageTextEnabled = MRO_CONTEXT.HasPreviousTextPart;
            NextPageTextEnabled = MRO_CONTEXT.HasNextTextPart;

            PrintEnabled = true;
            PicturePrintEnabled = false;
            switch (DisplayManager.DisplayType)
            {
                case DisplayTypesEnum.S1000D_DM_STATUS:
                case DisplayTypesEnum.SEARCH_RESULT:
                case DisplayTypesEnum.HISTORY:
                    PrintEnabled = false;
                    break;
                default:
                    if (i_PageNumber == ServicePageEnum.PICTURE_ALONE)
                    {
                        PrintEnabled = false;
                        PicturePrintEnabled = !(Recordsets.RecordsetPicture.VRML);
                    }
                    break;
            }
            // For an S1000D data module in the UD display, this replaces the print choice made
            // above. For example, a PICTURE_ALONE page whose module has PrintEnable true ends with
            // both PrintEnabled and PicturePrintEnabled true when the picture is not VRML.
            if ((MRO_CONTEXT.CurrentPublication != null) &&
                (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D) &&
                (DisplayManager.DisplayType == DisplayTypesEnum.UD) &&
                (MRO_CONTEXT.CurrentDataModule != null))
            {
                PrintEnabled = MRO_CONTEXT.CurrentDataModule.PrintEnable;
            }

            DMstatusEnabled = false;
            NextSearchEnabled = false;
            if ((DisplayManager.DisplayType != DisplayTypesEnum.S1000D_DM_STATUS) &&
                (DisplayManager.DisplayType != DisplayTypesEnum.SEARCH_RESULT) &&
                (DisplayManager.DisplayType != DisplayTypesEnum.HISTORY))
            {
                // Next search needs at least two search highlights, so a single highlight leaves
                // it off. For S1000D publications, DM status is decided by the manager and
                // highlighting is always turned off.
                NextSearchEnabled = Recordsets.RecordsetText.SearchHighlightCount > 1;
                if ((MRO_CONTEXT.CurrentPublication != null) &&
                    MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D)
                {
                    DMstatusEnabled = S1000D_DmManager.CheckDM_StatusEnabled();
                    HighlightEnabled = false;
                }
            }

            XMLWrite();
        }

        /// <summary>
        /// Enables the sheet and graphic buttons for the selected sheet of the selected graphic.
        /// </summary>
        public void SetSheetButtons(int i_Graphic, int i_Graphics, int i_Sheet, int i_Sheets)
        {
            // Indexes start at zero. For graphic 0 of 3, previous is off and next is on; for sheet
            // 2 of 3, previous is on and next is off. A count of 0 turns both off.
            PreviousGraphicEnabled = i_Graphic > 0;
            NextGraphicEnabled = i_Graphic < i_Graphics - 1;
            PreviousSheetEnabled = i_Sheet > 0;
            NextSheetEnabled = i_Sheet < i_Sheets - 1;
        }

        /// <summary>
        /// Along with the button flags, this clears HasSeeAmm and HasSeeIpc in the shared context,
        /// so a later Update keeps AMMEnabled off until something sets them again. It does not
        /// write the row.
        /// </summary>
        public void JobCardTextActionBar()
        {
            DetailsEnabled = false;
            AMMEnabled = false;
            PossibleCausesEnabled = false;
            FaultdescEnabled = false;
            HighlightEnabled = false;
            PrevPageTextEnabled = false;
            NextPageTextEnabled = false;
            PrintEnabled = true;
            ImageSwitchDisplayModeEnabled = true;

            MRO_CONTEXT.HasSeeAmm = false;
            MRO_CONTEXT.HasSeeIpc = false;
        }

        public override void XMLWrite()
        {
            switch (DisplayManager.DisplayType)
            {
                case DisplayTypesEnum.NO_CHANGE:
                    break;
                case DisplayTypesEnum.UD:
                case DisplayTypesEnum.PDF:
                    // In UD and PDF displays, split mode decides the two display-mode toggles.
                    // When split, both toggles are on unless the current S1000D module uses a ZONE
                    // or MFMATR_ZONE_LIST layout. CurrentPublication is read without a null check
                    // on this path, so it must be set.
                    switch (SplitMode)
                    {
                        case SplitModeEnum.Splitted:
                            m_TextChangeDisplayModeEnabled = true;
                            if ((MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D) &&
                                (MRO_CONTEXT.CurrentDataModule != null) &&
                                ((MRO_CONTEXT.CurrentDataModule.LayoutType == S1000D_LayoutType.ZONE) ||
                                (MRO_CONTEXT.CurrentDataModule.LayoutType == S1000D_LayoutType.MFMATR_ZONE_LIST)))
                            {
                                m_TextChangeDisplayModeEnabled = false;
                            }
                            m_PictureChangeDisplayModeEnabled = m_TextChangeDisplayModeEnabled;
                            break;
                        case SplitModeEnum.SplitOff_Text:
                            // With the image split off, only the text toggle can be on, and it
                            // follows ImageSwitchDisplayModeEnabled.
                            m_TextChangeDisplayModeEnabled = ImageSwitchDisplayModeEnabled;
                            m_PictureChangeDisplayModeEnabled = false;
                            break;
                        case SplitModeEnum.SplitOff_Image:
                            m_TextChangeDisplayModeEnabled = false;
                            m_PictureChangeDisplayModeEnabled = true;
                            break;
                        default:
                            m_TextChangeDisplayModeEnabled = false;
                            m_PictureChangeDisplayModeEnabled = false;
                            break;
                    }
                    break;
                default:
                    m_TextChangeDisplayModeEnabled = false;
                    m_PictureChangeDisplayModeEnabled = false;
                    break;
            }

            base.BeginWrite();

            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "0");
            p_RSWriter.WriteAttributeString("scroll_height", Height_ScrollText.ToString());
            p_RSWriter.WriteAttributeString("openIcon", OpenIcon ? "1" : "0");
            p_RSWriter.WriteAttributeString("ActionBarEnabled", ActionBarEnabled ? "1" : "0");
            p_RSWriter.WriteAttributeString("TextSwitchDisplayModeEnabled", (m_TextChangeDisplayModeEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("DetailsEnabled", (DetailsEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("AMMEnabled", (AMMEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("Poss_causeEnabled", (PossibleCausesEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("FaultdescEnabled", (FaultdescEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("HighlightEnabled", (HighlightEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("ToolsEnabled", (ToolsEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("PrintEnabled", (PrintEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("DMstatusEnabled", (DMstatusEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("NextSearchEnabled", (NextSearchEnabled && ActionBarEnabled) ? "1" : "0");
            // The previous and next text-page flags are the only button flags written without
            // combining them with ActionBarEnabled.
            p_RSWriter.WriteAttributeString("PrevPageTextEnabled", PrevPageTextEnabled ? "1" : "0");
            p_RSWriter.WriteAttributeString("NextPageTextEnabled", NextPageTextEnabled ? "1" : "0");
            p_RSWriter.WriteAttributeString("NextSheetEnabled", (NextSheetEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("PicturePrintEnabled", (PicturePrintEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("NextGraphicEnabled", (NextGraphicEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("ImageSwitchDisplayModeEnabled", (m_PictureChangeDisplayModeEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("PreviousGraphicEnabled", (PreviousGraphicEnabled && ActionBarEnabled) ? "1" : "0");
            p_RSWriter.WriteAttributeString("PrevSheetEnabled", (PreviousSheetEnabled && ActionBarEnabled) ? "1" : "0");

            // Supervisors get no JobExpert or JobNextStep attributes at all. Mechanics get "1",
            // and leaders and any other type get "0".
            switch (job_UpdateManager.JobUserType)
            {
                case enumJobUserType.Supervisor:
                    break;
                case enumJobUserType.Leader:
                    p_RSWriter.WriteAttributeString("JobExpert", "0");
                    p_RSWriter.WriteAttributeString("JobNextStep", "0");
                    break;
                case enumJobUserType.Mechanic:
                    p_RSWriter.WriteAttributeString("JobExpert", "1");
                    p_RSWriter.WriteAttributeString("JobNextStep", "1");
                    break;
                default:
                    p_RSWriter.WriteAttributeString("JobExpert", "0");
                    p_RSWriter.WriteAttributeString("JobNextStep", "0");
                    break;
            }
            foreach (string rowkey in ActionLabelsCatalog.Keys)
            {
                // The display-mode label ignores the catalog text and is "Expand" when split and
                // "Collapse" otherwise. A matching BtnIcon attribute is written with it.
                if (rowkey == "ActionChangeDisplayMode")
                {
                    if (SplitMode == SplitModeEnum.Splitted)
                    {
                        p_RSWriter.WriteAttributeString(rowkey, "Expand");
                        p_RSWriter.WriteAttributeString("BtnIcon", "btn_expand.apx");
                    }
                    else
                    {
                        p_RSWriter.WriteAttributeString(rowkey, "Collapse");
                        p_RSWriter.WriteAttributeString("BtnIcon", "btn_collapse.apx");
                    }
                }
                else
                {
                    p_RSWriter.WriteAttributeString(rowkey, ActionLabelsCatalog[rowkey]);
                }
            }
            
            p_RSWriter.WriteEndElement();

            base.EndWrite();
        }
    }
}
