/*
 * Builds the action bar controls of a service screen into one shared template. The constructor
 * registers a single record set, ACTION_BAR, with that template. Each Create method then adds a
 * background label, optional open and close arrows, a row of icon buttons with caption labels and,
 * for the split picture bar, a separator, and returns the same template. Every control uses that
 * record set with Id "0", and AddAttribute pairs its Visible, Caption or Picture property with a
 * field name such as ActionBarEnabled. Button rows come from three parallel arrays laid out inside
 * an invisible sizing label.
 */
namespace ServiceBoot
{
    /// <summary>
    /// This module is used to manage right & left actionbars on the service
    /// </summary>
    class ActionBar
    {
        #region ATTRIBUTES
        /// <summary>
        /// Supplies screen metrics, unit conversion and prebuilt labels, icons and separators for
        /// every layout calculation in this class.
        /// </summary>
        private DeviceDesigner m_Designer;
        /// <summary>
        /// Receives every control created here and the record set; the Create methods return this
        /// same instance, so successive calls add to one template.
        /// </summary>
        private Template m_Template;
        /// <summary>
        /// Horizontal extent of one bar in pixels. Button rows are centred within it, and the split
        /// picture bar is shifted right by it.
        /// </summary>
        private int m_ActionBarWidth;
        /// <summary>
        /// Thickness passed to GetSeparator for the divider of the split picture bar.
        /// </summary>
        private const int SEPARATOR_WIDTH = 2;
        /// <summary>
        /// Base for z-order. Backgrounds and the screen separator sit at 80, the open arrow at 79
        /// below the background, close arrows and text bar icons at 82, and captions one above
        /// their icon.
        /// </summary>
        private const int BASE_ZORDER = 85;
        public int Width
        {
            get { return m_ActionBarWidth; }
        }
        private TalledorRecordSet m_RS = new TalledorRecordSet();
        #endregion

        #region METHODS

        /// <summary>
        /// Sets all common actionbar attributes
        /// </summary>
        public ActionBar(Template i_template, DeviceDesigner i_designer, int i_width)
        {
            m_Template = i_template;
            m_Designer = i_designer;
            m_ActionBarWidth = i_width;
            // The record set is keyed by "id". Every control built later takes Id "0" and this
            // record set, so all of them share one key value in it.
            m_RS = new TalledorRecordSet();
            m_RS.Name = "ACTION_BAR";
            m_RS.Mode = 0;
            m_RS.RecordKey = "id";
            // Registered once here; the Create methods only add controls that reference it.
            m_Template.AddRecordset(m_RS);
        }

        /// <summary>
        /// Draws the vertical white bar between menu and visu (far left only)
        /// </summary>
        public void Sep_Ecran()
        {
            // Height is the device height less the header height, and the separator is placed from
            // HeaderBottom down; the last argument is the thickness, as in CreatePictureBar.
            TalledorLabel separator = m_Designer.GetSeparator("230230230", m_Designer.Height - m_Designer.HeaderHeight, 10);
            separator.Zorder = BASE_ZORDER - 5;
            separator.Visible = VisiblityEnum.visible;
            // Subtracting half the width centres the separator on the bar's right edge. For
            // example, bar width 400 and separator width 10 give Left 395.
            separator.Left = m_ActionBarWidth - separator.Width / 2;
            separator.Top = m_Designer.HeaderBottom;
            separator.Caption = "";
            m_Template.AddObject(separator);
        }

        #region TEXT PAGE BAR

        /// <summary>
        /// Adds the text page bar starting at x = 0: a background, open and close arrows, then
        /// eleven buttons with captions.
        /// </summary>
        public Template CreateTextBar(bool i_Splitted)
        {
            #region let's draw the big rectangles
            TalledorLabel ActionBarBackGround = new TalledorLabel();
            ActionBarBackGround.Height = m_Designer.ActionBarHeight;
            ActionBarBackGround.Top = m_Designer.ActionBarTop;
            ActionBarBackGround.Width = m_ActionBarWidth;
            ActionBarBackGround.Left = 0;
            ActionBarBackGround.Zorder = BASE_ZORDER - 5;
            ActionBarBackGround.BackGroundType = BackGroundTypeEnum.opaque;
            ActionBarBackGround.BackColor = m_Designer.Color_ActionBar;
            ActionBarBackGround.Visible = VisiblityEnum.visible;
            ActionBarBackGround.Id = "0";
            ActionBarBackGround.RecordSet = m_RS;
            // Pairs Visible with the ActionBarEnabled field; the close arrow uses the same field.
            ActionBarBackGround.AddAttribute("Visible", "ActionBarEnabled");
            m_Template.AddObject(ActionBarBackGround);
            #endregion

            #region open arrow
            //needed on left to retract the left side
            TalledorPicture oLeftIndicator = m_Designer.GetIcons("go_open.apc");
            // Sits one below the background, so the enabled background covers it. This arrow's own
            // visibility is paired with openIcon.
            oLeftIndicator.Zorder = ActionBarBackGround.Zorder - 1;
            oLeftIndicator.Left = ActionBarBackGround.Left + m_Designer.MinimalMargin;
            // Centres the arrow vertically in the bar, using the icon's width as its vertical
            // size.
            oLeftIndicator.Top = m_Designer.ActionBarTop + ((ActionBarBackGround.Height / 2) - (oLeftIndicator.Width / 2));
            oLeftIndicator.ActionType = ActionNameEnum.EXECUTE;
            oLeftIndicator.ProcessName = "FUNCTION";
            oLeftIndicator.SenderId = (int)SenderIDs.MenuService_OpenLeft;
            oLeftIndicator.Visible = VisiblityEnum.visible;
            oLeftIndicator.RecordSet = m_RS;
            oLeftIndicator.Id = "0";
            oLeftIndicator.AddAttribute("Visible", "openIcon");
            m_Template.AddObject(oLeftIndicator);
            #endregion

            #region close arrow
            // << close arrow
            TalledorPicture oLeftCloseIndicator = m_Designer.GetIcons("go_close.apc");

            // The close arrow sits above the background, so it shows while the bar is enabled.
            oLeftCloseIndicator.Zorder = ActionBarBackGround.Zorder + 2;
            oLeftCloseIndicator.Left = ActionBarBackGround.Left + m_Designer.MinimalMargin;
            // Shares the open arrow's left and top, so both arrows occupy the same place.
            oLeftCloseIndicator.Top = oLeftIndicator.Top;
            oLeftCloseIndicator.Height = m_Designer.UnitToPixels(1.5);
            oLeftCloseIndicator.Width = oLeftCloseIndicator.Height;
            oLeftCloseIndicator.ActionType = ActionNameEnum.EXECUTE;
            oLeftCloseIndicator.ProcessName = "FUNCTION";
            oLeftCloseIndicator.SenderId = (int)SenderIDs.MenuService_CloseLeft;
            oLeftCloseIndicator.AddAttribute("Visible", "ActionBarEnabled");
            oLeftCloseIndicator.RecordSet = m_RS;
            oLeftCloseIndicator.Id = "0";
            m_Template.AddObject(oLeftCloseIndicator);
            #endregion

            #region buttons and labels
            // Column 0 is the field paired with the caption and column 1 the icon file stem. Row i
            // matches condition[i] and senderId[i], so all three arrays must keep the same length
            // and order.
            string[,] actionBarButtons =
            {
                {"TextPagePrint",           "go_print"},
                {"TextPageHilight",         "Icons_Highlight"},
                {"TextPageFault",           "Icons_Fault"},
                {"TextPagePossCause",       "Icons_Possible-causes"},
                {"TextPageAMMIPC",          "Icons_Change-manual"},
                {"TextPageSupportingData",  "Icons_Supporting-data"},
                    
                {"TextPagePrevPage",        "btn_prev_page"},
                {"ActionChangeDisplayMode", "btn_expand"},
                {"TextPageNextPage",        "btn_next_page"},
                                
                {"TextDmStatus",            "go_DmStatus"},
                {"TextNextSearch",          "btn_next_search"}
            };
            string[] condition =
            {
                "PrintEnabled",
                "HighlightEnabled",
                "FaultdescEnabled",
                "Poss_causeEnabled",
                "AMMEnabled",
                "DetailsEnabled",
                "PrevPageTextEnabled",
                "TextSwitchDisplayModeEnabled",
                "NextPageTextEnabled",
                "DMstatusEnabled",
                "NextSearchEnabled"
            };
            int[] senderId =
            {
                (int)SenderIDs.MenuService_Print,
                (int)SenderIDs.MenuService_Search,
                (int)SenderIDs.MenuService_FaultDesc,
                (int)SenderIDs.MenuService_PossCause,
                (int)SenderIDs.MenuService_AMM,
                (int)SenderIDs.MenuService_DisplayMode,
                (int)SenderIDs.PrevPage_check_expr,
                (int)SenderIDs.ChgDisplayMode_check_expr,
                (int)SenderIDs.NextPage_check_expr,
                (int)SenderIDs.DmStatus,
                (int)SenderIDs.TextNextSearch
                
            };
            #endregion

            int ActionBarIconSize = m_Designer.UnitToPixels(1.5);
            // Length of a two-dimensional array counts every cell, so dividing by the two columns
            // gives the row count: 22 / 2 = 11.
            int buttonsCount = actionBarButtons.Length / 2;
            // Each button gets a slot of icon size plus an equal gap. With UnitToPixels(1.5) = 30,
            // this is 11 * 60 = 660 pixels.
            int widthFactor = buttonsCount * (ActionBarIconSize + m_Designer.UnitToPixels(1.5));

            TalledorLabel actionBarIcons = new TalledorLabel();
            actionBarIcons.Top = ActionBarBackGround.Top;
            actionBarIcons.Height = ActionBarBackGround.Height;

            actionBarIcons.Width = widthFactor;
            // Centres the row in the bar. With a bar width of 800, left = 400 - 330 = 70.
            int actionBarLeft = ActionBarBackGround.Left + ((m_ActionBarWidth / 2) - (actionBarIcons.Width / 2));
            
            // When the row is wider than the bar, left falls below one icon size; a bar width of
            // 600 gives -30. The row is then pinned just right of the left edge, and its width is
            // recomputed from half the device width.
            if (actionBarLeft < ActionBarIconSize)
            {
                actionBarLeft = ActionBarBackGround.Left + ActionBarIconSize + m_Designer.UnitToPixels(0.75);
                actionBarIcons.Width = m_Designer.Width / 2 - ActionBarIconSize * 2;
            }
            actionBarIcons.Left = actionBarLeft;
            // This label is invisible at z-order 1; only its Left and Width are used to place the
            // icons.
            actionBarIcons.Zorder = 1;
            actionBarIcons.BackGroundType = BackGroundTypeEnum.transparent;
            actionBarIcons.Visible = VisiblityEnum.invisible;
            actionBarIcons.BackColor = "255255255";
            m_Template.AddObject(actionBarIcons);

            //show icons & buttons and captions
            for (int time = 0; time < buttonsCount; ++time)
            {
                
                TalledorPicture actionBarIcon = new TalledorPicture();
                
                actionBarIcon.Zorder = ActionBarBackGround.Zorder + 2;
                actionBarIcon.BackGroundType = BackGroundTypeEnum.transparent;
                // Places icon i by stepping back from the row's right end by (count - i) slots of
                // Width / count - 1. With Left 70, width 660 and 11 buttons the slot is 59, so
                // icon 0 lands at 81 and icon 10 at 671.
                actionBarIcon.Left = actionBarIcons.Left + actionBarIcons.Width - (buttonsCount - time) * ((actionBarIcons.Width / buttonsCount) - 1);
                actionBarIcon.Height = ActionBarIconSize;
                actionBarIcon.Width = actionBarIcon.Height;
                actionBarIcon.Top = ActionBarBackGround.Top + m_Designer.ElementSpacing;
                // For the display mode button, the file path ends as btn_expand.apx, and the
                // Picture property is also paired with the BtnIcon field.
                if (actionBarButtons[time, 0] == "ActionChangeDisplayMode")
                {
                    actionBarIcon.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "btn_collapse.apx");
                    actionBarIcon.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "btn_expand.apx");
                }
                else
                {
                    // Other icons use the stem from column 1 with the .apx extension under the
                    // device path.
                    actionBarIcon.FilePath = System.IO.Path.Combine(Ressources.DevicePath, actionBarButtons[time, 1] + ".apx");
                }
                actionBarIcon.ActionType = ActionNameEnum.EXECUTE;
                actionBarIcon.ProcessName = "FUNCTION";
                actionBarIcon.SenderId = senderId[time];
                actionBarIcon.RecordSet = m_RS;
                actionBarIcon.Id = "0";
                actionBarIcon.Visible = VisiblityEnum.visible;
                // The icon and its caption are paired with the same condition field.
                actionBarIcon.AddAttribute("Visible", condition[time]);
                if (actionBarButtons[time, 0] == "ActionChangeDisplayMode")
                {
                    actionBarIcon.AddAttribute("Picture", "BtnIcon");
                }
                m_Template.AddObject(actionBarIcon);

                //buttons' caption
                TalledorLabel buttonName = m_Designer.GetLabel("255255255");
                buttonName.Zorder = actionBarIcon.Zorder + 1;
                // The caption is UnitToPixels(1.5) wider than the icon and starts
                // UnitToPixels(0.75) to its left, so it straddles the icon. It sits below the
                // icon's bottom and is three label lines tall.
                buttonName.Left = actionBarIcon.Left - m_Designer.UnitToPixels(0.75);
                buttonName.Top = actionBarIcon.Bottom;
                buttonName.Width = (actionBarIcon.Width + m_Designer.UnitToPixels(1.5));
                buttonName.Height = m_Designer.LabelHeight*3 ;
                buttonName.Caption = "";
                buttonName.Id = "0";
                buttonName.Visible = VisiblityEnum.visible;
                buttonName.RecordSet = m_RS;
                // The caption text itself is empty; the Caption property is paired with the field
                // named in column 0.
                buttonName.AddAttribute("Caption", actionBarButtons[time, 0]);
                buttonName.AddAttribute("Visible", condition[time]);
                m_Template.AddObject(buttonName);

            }

            return m_Template;
        }

        #endregion

        #region PICTURE PAGE BAR

        /// <summary>
        /// Adds the six-button picture page bar. When i_Splitted is true, the background starts at
        /// m_ActionBarWidth, is initially invisible, and a separator is drawn at its left edge.
        /// </summary>
        public Template CreatePictureBar(bool i_Splitted)
        {
            TalledorLabel ActionBarBackGround = new TalledorLabel();
                
            if (i_Splitted)
            {
                ActionBarBackGround.Height = m_Designer.ActionBarHeight;
                ActionBarBackGround.Top = m_Designer.ActionBarTop;
                ActionBarBackGround.Width = m_ActionBarWidth;
                ActionBarBackGround.Left = m_ActionBarWidth;
                ActionBarBackGround.Zorder = BASE_ZORDER - 5;
                ActionBarBackGround.BackGroundType = BackGroundTypeEnum.opaque;
                ActionBarBackGround.BackColor = m_Designer.Color_ActionBar;
                // Starts invisible only in the split layout; both layouts pair Visible with
                // ActionBarEnabled.
                ActionBarBackGround.Visible = VisiblityEnum.invisible;
                ActionBarBackGround.Id = "0";
                ActionBarBackGround.RecordSet = m_RS;
                ActionBarBackGround.AddAttribute("Visible", "ActionBarEnabled");

            }
            else
            {
                ActionBarBackGround.Height = m_Designer.ActionBarHeight;
                ActionBarBackGround.Top = m_Designer.ActionBarTop;
                ActionBarBackGround.Width = m_ActionBarWidth;
                ActionBarBackGround.Left = 0;
                ActionBarBackGround.Zorder = BASE_ZORDER - 5;
                ActionBarBackGround.BackGroundType = BackGroundTypeEnum.opaque;
                ActionBarBackGround.BackColor = m_Designer.Color_ActionBar;
                ActionBarBackGround.Visible = VisiblityEnum.visible;
                ActionBarBackGround.Id = "0";
                ActionBarBackGround.RecordSet = m_RS;
                ActionBarBackGround.AddAttribute("Visible", "ActionBarEnabled");
            }
            m_Template.AddObject(ActionBarBackGround);

             #region buttons and labels
            //col 1 = text to display; col 2 = picture to display
            string[,] actionBarButtons =
            {
                {"TextPagePrint",     "go_print"},
                {"TextPagePrevGraph", "btn_previous_graphic"},
                {"TextPagePrevSheet", "btn_previous_sheet"},
                                
                {"ActionChangeDisplayMode", "btn_fullscreen"},

                {"TextPageNextSheet", "btn_next_sheet"},
                {"TextPageNextGraph", "btn_next_graphic"}
            };
            // Parallel to the rows of actionBarButtons and to senderId, index for index.
            string[] condition =
            {
                "PicturePrintEnabled",
                "PreviousGraphicEnabled",
                "PrevSheetEnabled",
                "ImageSwitchDisplayModeEnabled",
                "NextSheetEnabled",
                "NextGraphicEnabled"
            };
            int[] senderId =
            {
                (int)SenderIDs.MenuService_Print,
                (int)SenderIDs.PreviousGraphic,
                (int)SenderIDs.PrevPage,
                (int)SenderIDs.ChgDisplayMode,
                (int)SenderIDs.NextPage,
                (int)SenderIDs.NextGraphic
            };
            #endregion

            int ActionBarIconSize = m_Designer.UnitToPixels(1.5);
            // Six rows; with UnitToPixels(1.5) = 30, the row is 6 * 60 = 360 pixels.
            int buttonsCount = actionBarButtons.Length / 2;
            int widthFactor = buttonsCount * (ActionBarIconSize + m_Designer.UnitToPixels(1.5));

            TalledorLabel actionBarIcons = new TalledorLabel();
            actionBarIcons.Top = ActionBarBackGround.Top;
            actionBarIcons.Height = ActionBarBackGround.Height;
            actionBarIcons.Width = widthFactor;

            // Centred within the background, with no adjustment for a narrow bar. In the split
            // case the background's left of m_ActionBarWidth carries into every icon position.
            actionBarIcons.Left = ActionBarBackGround.Left + m_ActionBarWidth / 2 - actionBarIcons.Width / 2;
            actionBarIcons.Zorder = 1;
            actionBarIcons.BackGroundType = BackGroundTypeEnum.transparent;
            actionBarIcons.Visible = VisiblityEnum.invisible;
            actionBarIcons.BackColor = "255255255";
            m_Template.AddObject(actionBarIcons);

            //show icons & buttons and captions
            for (int time = 0; time < buttonsCount; ++time)
            {
                
                TalledorPicture actionBarIcon = new TalledorPicture();
                
                // Icons here sit one above the background at 81, so captions are at 82.
                actionBarIcon.Zorder = ActionBarBackGround.Zorder + 1;
                actionBarIcon.Left = actionBarIcons.Left + actionBarIcons.Width - (buttonsCount - time) * ((actionBarIcons.Width / buttonsCount) - 1);
                actionBarIcon.Height = ActionBarIconSize;
                actionBarIcon.Width = actionBarIcon.Height;
                actionBarIcon.Top = ActionBarBackGround.Top + m_Designer.ElementSpacing;
                actionBarIcon.BackGroundType = BackGroundTypeEnum.transparent;
                if (actionBarButtons[time, 0] == "ActionChangeDisplayMode")
                {
                    actionBarIcon.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "btn_collapse.apx");
                    actionBarIcon.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "btn_expand.apx");
                }
                else
                {
                    actionBarIcon.FilePath = System.IO.Path.Combine(Ressources.DevicePath, actionBarButtons[time, 1] + ".apx");
                }
                actionBarIcon.ActionType = ActionNameEnum.EXECUTE;
                actionBarIcon.ProcessName = "FUNCTION";
                actionBarIcon.SenderId = senderId[time];
                actionBarIcon.RecordSet = m_RS;
                actionBarIcon.Id = "0";
                actionBarIcon.Visible = VisiblityEnum.visible;
                actionBarIcon.AddAttribute("Visible", condition[time]);
                if (actionBarButtons[time, 0] == "ActionChangeDisplayMode")
                {
                    actionBarIcon.AddAttribute("Picture", "BtnIcon");
                }
                m_Template.AddObject(actionBarIcon);

                // Buttons' caption
                TalledorLabel buttonName = m_Designer.GetLabel("255255255");
                buttonName.Zorder = actionBarIcon.Zorder + 1;
                buttonName.Left = actionBarIcon.Left - m_Designer.UnitToPixels(0.75);
                buttonName.Top = actionBarIcon.Bottom;
                buttonName.Width = (actionBarIcon.Width + m_Designer.UnitToPixels(1.5));
                buttonName.Height = m_Designer.LabelHeight * 3;
                buttonName.Caption = "";
                buttonName.Id = "0";
                buttonName.Visible = VisiblityEnum.visible;
                buttonName.RecordSet = m_RS;
                buttonName.AddAttribute("Caption", actionBarButtons[time, 0]);
                buttonName.AddAttribute("Visible", condition[time]);
                m_Template.AddObject(buttonName);

            }

            if (i_Splitted)
            {
                // Height leaves ElementSpacing above and below within the bar, matching the Top
                // set below.
                TalledorLabel separator = m_Designer.GetSeparator("230230230", m_Designer.ActionBarHeight - 2 * m_Designer.ElementSpacing, SEPARATOR_WIDTH);
                separator.Zorder = ActionBarBackGround.Zorder + 2;
                separator.Visible = VisiblityEnum.visible;
                separator.Id = "0";
                separator.RecordSet = m_RS;
                separator.AddAttribute("Visible", "ActionBarEnabled");
                // Sits on the boundary between the two bars, because the split background starts
                // at m_ActionBarWidth.
                separator.Left = ActionBarBackGround.Left;
                separator.Top = ActionBarBackGround.Top + m_Designer.ElementSpacing;
                separator.Caption = "";
                m_Template.AddObject(separator);
            }
            return m_Template;
        }

        #endregion

        #region TaskJobCardsActionBar
       /// <summary>
        /// Creates the action bar for task job cards
       /// </summary>
        public Template CreateTextBarTaskJobCards()
        {
            #region let's draw the big rectangles
            TalledorLabel ActionBarBackGround = new TalledorLabel();
            ActionBarBackGround.Height = m_Designer.ActionBarHeight;
            ActionBarBackGround.Top = m_Designer.ActionBarTop;
            ActionBarBackGround.Width = m_ActionBarWidth;
            ActionBarBackGround.Left = 0;
            ActionBarBackGround.Zorder = BASE_ZORDER - 5;
            ActionBarBackGround.BackGroundType = BackGroundTypeEnum.opaque;
            ActionBarBackGround.BackColor = m_Designer.Color_ActionBar;
            ActionBarBackGround.Visible = VisiblityEnum.visible;
            ActionBarBackGround.Id = "0";
            ActionBarBackGround.RecordSet = m_RS;
            ActionBarBackGround.AddAttribute("Visible", "ActionBarEnabled");
            m_Template.AddObject(ActionBarBackGround);
            #endregion

            #region open arrow
            //needed on left to retract the left side
            TalledorPicture oLeftIndicator = m_Designer.GetIcons("go_open.apc");
            oLeftIndicator.Zorder = ActionBarBackGround.Zorder - 1;
            oLeftIndicator.Left = ActionBarBackGround.Left + m_Designer.MinimalMargin;
            oLeftIndicator.Top = m_Designer.ActionBarTop + ((ActionBarBackGround.Height / 2 ) - (oLeftIndicator.Width / 2));
            oLeftIndicator.ActionType = ActionNameEnum.EXECUTE;
            oLeftIndicator.ProcessName = "FUNCTION";
            oLeftIndicator.SenderId = (int)SenderIDs.MenuService_OpenLeft;
            oLeftIndicator.Visible = VisiblityEnum.visible;
            oLeftIndicator.RecordSet = m_RS;
            oLeftIndicator.Id = "0";
            oLeftIndicator.AddAttribute("Visible", "openIcon");
            m_Template.AddObject(oLeftIndicator);
            #endregion

            #region close arrow

            TalledorPicture oLeftCloseIndicator = m_Designer.GetIcons("go_close.apc");
            oLeftCloseIndicator.Zorder = ActionBarBackGround.Zorder + 2;
            oLeftCloseIndicator.Left = ActionBarBackGround.Left + m_Designer.MinimalMargin;
            oLeftCloseIndicator.Top = oLeftIndicator.Top;
            oLeftCloseIndicator.Height = m_Designer.UnitToPixels(1.5);
            oLeftCloseIndicator.Width = oLeftCloseIndicator.Height;
            oLeftCloseIndicator.ActionType = ActionNameEnum.EXECUTE;
            oLeftCloseIndicator.ProcessName = "FUNCTION";
            oLeftCloseIndicator.SenderId = (int)SenderIDs.MenuService_CloseLeft;
            oLeftCloseIndicator.AddAttribute("Visible", "ActionBarEnabled");
            oLeftCloseIndicator.RecordSet = m_RS;
            oLeftCloseIndicator.Id = "0";
            m_Template.AddObject(oLeftCloseIndicator);
            #endregion

            #region buttons and labels
            //col 1 = text to display; col 2 = picture to display
            string[,] actionBarButtons =
            {
                {"TextPagePrint", "go_print"},
                {"ActionChangeDisplayMode", "btn_fullscreen"},
                {"TextPageNextStep","go_2next"}
            };
            // Print is governed by ActionBarEnabled here, not by a print-specific field.
            string[] condition =
            {
                "ActionBarEnabled",
                "TextSwitchDisplayModeEnabled",
                "JobNextStep"
            };
            int[] senderId =
            {
                (int)SenderIDs.MenuService_Print,
                (int)SenderIDs.ChgDisplayMode_check_expr,
                (int)SenderIDs.JobNextStep
            };
            #endregion

            int ActionBarIconSize = m_Designer.UnitToPixels(1.5);
            int buttonsCount = actionBarButtons.Length / 2;
            // Slots are wider here: icon size plus UnitToPixels(4.5). With 30 and 90 pixels this
            // gives 3 * 120 = 360 pixels and a slot step of 119.
            int widthFactor = buttonsCount * (ActionBarIconSize + m_Designer.UnitToPixels(4.5));

            TalledorLabel actionBarIcons = new TalledorLabel();
            actionBarIcons.Top = ActionBarBackGround.Top;
            actionBarIcons.Height = ActionBarBackGround.Height;
            actionBarIcons.Width = widthFactor;
            // Centred in the bar with no clamp, unlike the text bar.
            actionBarIcons.Left = ActionBarBackGround.Left + (m_ActionBarWidth / 2 - actionBarIcons.Width / 2);
            actionBarIcons.Zorder = 1;
            actionBarIcons.BackGroundType = BackGroundTypeEnum.transparent;
            actionBarIcons.Visible = VisiblityEnum.invisible;
            actionBarIcons.BackColor = "255255255";
            m_Template.AddObject(actionBarIcons);

            //show icons & buttons and captions
            for (int time = 0; time < buttonsCount; ++time)
            {
                
                TalledorPicture actionBarIcon = new TalledorPicture();
                
                actionBarIcon.Zorder = ActionBarBackGround.Zorder + 2;
                actionBarIcon.BackGroundType = BackGroundTypeEnum.transparent;
                actionBarIcon.Left = actionBarIcons.Left + actionBarIcons.Width - (buttonsCount - time) * ((actionBarIcons.Width / buttonsCount) - 1);
                actionBarIcon.Height = ActionBarIconSize;
                actionBarIcon.Width = actionBarIcon.Height;
                // Icons load with the .apc extension. The display mode button takes its
                // btn_fullscreen stem directly and gets no Picture pairing.
                actionBarIcon.FilePath = System.IO.Path.Combine(Ressources.DevicePath, actionBarButtons[time, 1] + ".apc");
                actionBarIcon.Top = ActionBarBackGround.Top + m_Designer.ElementSpacing;
                actionBarIcon.ActionType = ActionNameEnum.EXECUTE;
                actionBarIcon.ProcessName = "FUNCTION";
                actionBarIcon.SenderId = senderId[time];
                actionBarIcon.RecordSet = m_RS;
                actionBarIcon.Id = "0";
                actionBarIcon.Visible = VisiblityEnum.visible;
                actionBarIcon.AddAttribute("Visible", condition[time]);
                m_Template.AddObject(actionBarIcon);

                //buttons' caption
                TalledorLabel buttonName = m_Designer.GetLabel("255255255");
                buttonName.Zorder = actionBarIcon.Zorder + 1;
                buttonName.Left = actionBarIcon.Left - m_Designer.UnitToPixels(0.75);
                buttonName.Top = actionBarIcon.Bottom;
                buttonName.Width = (actionBarIcon.Width + m_Designer.UnitToPixels(1.5));
                buttonName.Height = m_Designer.LabelHeight * 3;
                buttonName.Caption = "";
                buttonName.Id = "0";
                buttonName.Visible = VisiblityEnum.visible;
                buttonName.RecordSet = m_RS;
                buttonName.AddAttribute("Caption", actionBarButtons[time, 0]);
                buttonName.AddAttribute("Visible", condition[time]);
                m_Template.AddObject(buttonName);

            }

            return m_Template;
        }
        #endregion
        #endregion
    }
}
