/*
 * Builds the on-screen master page of a service: a header bar of icon buttons, title labels and a
 * connection-status column, plus a slide-over action menu. Each element is added to a Template.
 * The static AddToService first creates a browse-mode record set named MASTER_PAGE. It then adds
 * every header element, binding each one to that record set through AddAttribute so record fields
 * drive visibility, captions, pictures and the loaded file. It then passes the same designer,
 * template and record set to ActionDisplay, whose AddToService lays the menu out at z-order 90 and
 * up, far above the header's values of 0 to 4. Positions are computed step by step from the Right,
 * Bottom or Left of elements placed earlier, so reordering statements changes the layout.
 * Interactive elements pair an ActionType and ProcessName with a SenderId that tells them apart.
 */
using System;
using ServiceBoot;

namespace ServiceBoot
{
    /// <summary>
    /// Holds no state of its own; its members are the nested ActionDisplay builder and the static
    /// AddToService entry point, which uses it.
    /// </summary>
    public class MasterPage
    {
        /// <summary>
        /// Builds the action menu overlay. The constructor only stores the designer, template and
        /// record set, and AddToService does all the work. Every element it adds gets Id "0" and is
        /// bound to l_RS. Most elements also bind Visible to actionMenuEnabled, so one record field
        /// shows or hides the whole menu together.
        /// </summary>
        public class ActionDisplay
        {
            /// <summary>
            /// Supplies the screen size, spacing and margin values, theme colors and the prebuilt
            /// styled labels that the menu layout is derived from.
            /// </summary>
            DeviceDesigner l_designer;
            /// <summary>
            /// Receives every menu element through AddObject; the same Template instance also holds
            /// the header elements when created from the static AddToService.
            /// </summary>
            Template dynamic_tmp;
            /// <summary>
            /// Record set that every menu element is bound to, so the AddAttribute field names
            /// below are looked up in it.
            /// </summary>
            TalledorRecordSet l_RS;

            /// <summary>
            /// Stores the three references without checking them; a null designer or template shows
            /// up as a NullReferenceException on first use inside AddToService, not here.
            /// </summary>
            public ActionDisplay(DeviceDesigner i_designer, Template i_template, TalledorRecordSet i_rs)
            {
                this.l_designer = i_designer;
                this.dynamic_tmp = i_template;
                this.l_RS = i_rs;
            }

            /// <summary>
            /// Adds the menu in this order: a full-screen background picture at z 90, a panel one
            /// quarter of the screen wide at z 91, content and caption labels at z 92, and
            /// transparent link labels at z 93. The link labels carry the actions over the buttons.
            /// Calling it twice adds a second full copy of the menu, because nothing checks for
            /// earlier objects.
            /// </summary>
            public void AddToService()
            {
                //##### Create background Action button  ####
                TalledorPicture whiteBkg = new TalledorPicture();
                // The background starts at the origin and takes the designer's full width and
                // height below, so it spans the whole screen, not just the panel.
                whiteBkg.Top = 0;
                whiteBkg.Left = 0;
                whiteBkg.Width = l_designer.Width;
                whiteBkg.Height = l_designer.Height;
                // Base z-order of the whole menu; every other element takes its z from this one
                // plus 1 to 3. Changing it moves the entire menu relative to the header, whose
                // values stop at 4.
                whiteBkg.Zorder = 90;
                // Transparent, so the header stays visible under the menu, but the picture still
                // carries an EXECUTE action over the full screen area.
                whiteBkg.BackGroundType = BackGroundTypeEnum.transparent;
                whiteBkg.Visible = VisiblityEnum.visible;
                whiteBkg.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "bgAction.apc");
                whiteBkg.ActionType = ActionNameEnum.EXECUTE;
                whiteBkg.ProcessName = "FUNCTION";
                // 2001 differs from the header actions button's 2000, so the background's action
                // can be told apart from the button that opens the menu.
                whiteBkg.SenderId = 2001;
                whiteBkg.RecordSet = this.l_RS;
                whiteBkg.Id = "0";
                // Binds Visible to the shared menu flag; the static Visible value set just above
                // is what the element has before any binding is applied.
                whiteBkg.AddAttribute("Visible", "actionMenuEnabled");
                dynamic_tmp.AddObject(whiteBkg);

                //##### Add callout grey #####
                TalledorLabel greyCallOut = new TalledorLabel();
                greyCallOut.Top = 0;
                greyCallOut.Left = 0;
                // The panel is a quarter of the screen, using integer division: a designer width
                // of 1024 gives 256, and 1026 also gives 256 because the remainder is dropped.
                greyCallOut.Width = l_designer.Width / 4;
                greyCallOut.Height = l_designer.Height;
                // One above the background so the panel draws over it; the labels below use one
                // more again.
                greyCallOut.Zorder = whiteBkg.Zorder + 1;
                greyCallOut.BackGroundType = BackGroundTypeEnum.opaque;
                // Opaque fill in the designer's action bar color, unlike the transparent
                // background beneath it.
                greyCallOut.BackColor = l_designer.Color_ActionBar;
                greyCallOut.Visible = VisiblityEnum.visible;
                greyCallOut.RecordSet = this.l_RS;
                greyCallOut.Id = "0";
                greyCallOut.AddAttribute("Visible", "actionMenuEnabled");
                dynamic_tmp.AddObject(greyCallOut);

                //##### Add close button #####
                TalledorLabel actionClosButton = l_designer.GetLabel("255255255"); //White
                actionClosButton.Caption = "";
                // Placed two spacing units above the header bottom. With HeaderHeight 60 and
                // ElementSpacing 5, Top is 50.
                actionClosButton.Top = l_designer.HeaderHeight - l_designer.ElementSpacing * 2;
                actionClosButton.Left = l_designer.ElementSpacing;
                // Width is based on the full-screen background, not the quarter-width panel. With
                // width 1024 and spacing 5 it is 1014, so it reaches well past the panel's right
                // edge.
                actionClosButton.Width = whiteBkg.Width - 2 * l_designer.ElementSpacing;
                // Height equals the font size, so the label holds one line of text with no
                // padding.
                actionClosButton.Height = actionClosButton.FontSize;
                actionClosButton.Zorder = greyCallOut.Zorder + 1;
                actionClosButton.Visible = VisiblityEnum.visible;
                actionClosButton.TextAlign = TextAlign.LeftAligned;
                actionClosButton.RecordSet = this.l_RS;
                actionClosButton.Id = "0";
                actionClosButton.AddAttribute("Visible", "actionMenuEnabled");
                dynamic_tmp.AddObject(actionClosButton);

                TalledorLabel actionWhiteClosButtonLine = new TalledorLabel();
                // A one-pixel rule at exactly HeaderHeight, as wide as the panel, separating the
                // close row from the menu content.
                actionWhiteClosButtonLine.Top = l_designer.HeaderHeight;
                actionWhiteClosButtonLine.Left = 0;
                actionWhiteClosButtonLine.Width = greyCallOut.Width;
                actionWhiteClosButtonLine.Height = 1;
                // The rule uses the same color string as the close label; it is set as an opaque
                // fill here rather than as text color.
                actionWhiteClosButtonLine.BackColor = "255255255";
                actionWhiteClosButtonLine.BackGroundType = BackGroundTypeEnum.opaque;
                actionWhiteClosButtonLine.Zorder = greyCallOut.Zorder + 1;
                actionWhiteClosButtonLine.Visible = VisiblityEnum.visible;
                actionWhiteClosButtonLine.RecordSet = this.l_RS;
                actionWhiteClosButtonLine.Id = "0";
                actionWhiteClosButtonLine.AddAttribute("Visible", "actionMenuEnabled");
                dynamic_tmp.AddObject(actionWhiteClosButtonLine);

                //##### Add First Content Line #####
                TalledorLabel publicationTitle = l_designer.GetTitle1(l_designer.Color_TextIcon);
                publicationTitle.FontStyle = FontStyleEnum.normalunderlined;
                publicationTitle.Zorder = greyCallOut.Zorder + 1;
                publicationTitle.Visible = VisiblityEnum.visible;
                publicationTitle.Left = l_designer.ElementSpacing;
                publicationTitle.Top = actionWhiteClosButtonLine.Bottom + l_designer.CommonMargin;
                // Uses symmetric margins inside the panel: with a 256-wide panel and Left 5, the
                // width is 256 - 10 = 246.
                publicationTitle.Width = greyCallOut.Width - 2 * publicationTitle.Left;
                // One font height plus one spacing unit, giving the title some room below its
                // text.
                publicationTitle.Height = publicationTitle.FontSize + l_designer.ElementSpacing;
                publicationTitle.TextAlign = TextAlign.Center;
                // "??" is only the caption the label is created with; the Caption binding added
                // below points it at a record field.
                publicationTitle.Caption = "??";
                publicationTitle.RecordSet = this.l_RS;
                publicationTitle.Id = "0";
                publicationTitle.AddAttribute("Visible", "actionMenuEnabled");
                publicationTitle.AddAttribute("Caption", "actionMenuPUBTitle");
                dynamic_tmp.AddObject(publicationTitle);

                // First of three side-by-side columns in one row under the title. Each column
                // takes a third of the title width, and Height is left as GetTitle2 provides.
                TalledorLabel publicationActionMenuLigne1 = l_designer.GetTitle2(l_designer.Color_TextIcon);
                publicationActionMenuLigne1.FontStyle = FontStyleEnum.normal;
                publicationActionMenuLigne1.Visible = VisiblityEnum.visible;
                publicationActionMenuLigne1.TextAlign = TextAlign.Center;
                publicationActionMenuLigne1.Caption = "??";
                publicationActionMenuLigne1.Zorder = greyCallOut.Zorder + 1;
                publicationActionMenuLigne1.Left = publicationTitle.Left;
                // The row starts one spacing unit below the title; columns two and three copy this
                // Top, so they stay on the same row.
                publicationActionMenuLigne1.Top = publicationTitle.Bottom + l_designer.ElementSpacing;
                // Integer thirds: a 246-wide title gives columns of 82, which fill 246 exactly. A
                // 247-wide title also gives 82, leaving 1 pixel unused at the right.
                publicationActionMenuLigne1.Width = publicationTitle.Width / 3;
                publicationActionMenuLigne1.RecordSet = this.l_RS;
                publicationActionMenuLigne1.Id = "0";
                publicationActionMenuLigne1.AddAttribute("Visible", "actionMenuEnabled");
                publicationActionMenuLigne1.AddAttribute("Caption", "actionMenuLigne1");
                dynamic_tmp.AddObject(publicationActionMenuLigne1);

                TalledorLabel publicationActionMenuLigne2 = l_designer.GetTitle2(l_designer.Color_TextIcon);
                publicationActionMenuLigne2.FontStyle = FontStyleEnum.normal;
                publicationActionMenuLigne2.Visible = VisiblityEnum.visible;
                publicationActionMenuLigne2.TextAlign = TextAlign.Center;
                publicationActionMenuLigne2.Caption = "??";
                publicationActionMenuLigne2.Zorder = greyCallOut.Zorder + 1;
                // Chained to the first column's Right, so moving or resizing column one shifts
                // columns two and three with it.
                publicationActionMenuLigne2.Left = publicationActionMenuLigne1.Right;
                publicationActionMenuLigne2.Top = publicationActionMenuLigne1.Top;
                publicationActionMenuLigne2.Width = publicationActionMenuLigne1.Width;
                publicationActionMenuLigne2.RecordSet = this.l_RS;
                publicationActionMenuLigne2.Id = "0";
                publicationActionMenuLigne2.AddAttribute("Visible", "actionMenuEnabled");
                publicationActionMenuLigne2.AddAttribute("Caption", "actionMenuLigne2");
                dynamic_tmp.AddObject(publicationActionMenuLigne2);

                TalledorLabel publicationActionMenuLigne3 = l_designer.GetTitle2(l_designer.Color_TextIcon);
                publicationActionMenuLigne3.FontStyle = FontStyleEnum.normal;
                publicationActionMenuLigne3.Visible = VisiblityEnum.visible;
                publicationActionMenuLigne3.TextAlign = TextAlign.Center;
                publicationActionMenuLigne3.Caption = "??";
                publicationActionMenuLigne3.Zorder = greyCallOut.Zorder + 1;
                // Third column follows the second the same way and reuses column one's width, so
                // all three stay equal.
                publicationActionMenuLigne3.Left = publicationActionMenuLigne2.Right;
                publicationActionMenuLigne3.Top = publicationActionMenuLigne2.Top;
                publicationActionMenuLigne3.Width = publicationActionMenuLigne1.Width;
                publicationActionMenuLigne3.RecordSet = this.l_RS;
                publicationActionMenuLigne3.Id = "0";
                publicationActionMenuLigne3.AddAttribute("Visible", "actionMenuEnabled");
                publicationActionMenuLigne3.AddAttribute("Caption", "actionMenuLigne3");
                dynamic_tmp.AddObject(publicationActionMenuLigne3);

                // Fourth line gets its own row, spanning the full title width under the three
                // columns.
                TalledorLabel publicationActionMenuLigne4 = l_designer.GetTitle2(l_designer.Color_TextIcon);
                publicationActionMenuLigne4.FontStyle = FontStyleEnum.normal;
                publicationActionMenuLigne4.Visible = VisiblityEnum.visible;
                publicationActionMenuLigne4.TextAlign = TextAlign.Center;
                publicationActionMenuLigne4.Caption = "??";
                publicationActionMenuLigne4.Zorder = greyCallOut.Zorder + 1;
                publicationActionMenuLigne4.Left = publicationTitle.Left;
                // Takes its Top from column three's Bottom; all three columns share one Top, so
                // this is the bottom of the whole row.
                publicationActionMenuLigne4.Top = publicationActionMenuLigne3.Bottom;
                publicationActionMenuLigne4.Width = publicationTitle.Width;
                publicationActionMenuLigne4.RecordSet = this.l_RS;
                publicationActionMenuLigne4.Id = "0";
                publicationActionMenuLigne4.AddAttribute("Visible", "actionMenuEnabled");
                publicationActionMenuLigne4.AddAttribute("Caption", "actionMenuLigne4");
                dynamic_tmp.AddObject(publicationActionMenuLigne4);

                //##### Add Change Button #####
                int changeButtonEffectWidth = greyCallOut.Width - 2 * l_designer.ElementSpacing;
                // Styled title label with two colors, used as the visible face of the Change
                // button; its action lives on the separate link label added next.
                TalledorLabel actionMenuChangeButton = l_designer.GetTitle1("255255255", l_designer.Color_Accent); //White
                // Font size comes from designer units rather than the title style's default; the
                // height below follows it, so this one value sizes the button.
                actionMenuChangeButton.FontSize = l_designer.UnitToPixels(1.5);
                // Same z-order as the content lines; the link label sits one above it.
                actionMenuChangeButton.Zorder = publicationActionMenuLigne4.Zorder;
                actionMenuChangeButton.Top = publicationActionMenuLigne4.Bottom + l_designer.CommonMargin;
                actionMenuChangeButton.Left = l_designer.ElementSpacing;
                actionMenuChangeButton.Width = changeButtonEffectWidth;
                // The Change button is one font size tall, while the three buttons below use two,
                // so they have room for a second line of caption.
                actionMenuChangeButton.Height = actionMenuChangeButton.FontSize;
                actionMenuChangeButton.Visible = VisiblityEnum.visible;
                actionMenuChangeButton.TextAlign = TextAlign.Center;
                actionMenuChangeButton.Caption = "??";
                actionMenuChangeButton.RecordSet = this.l_RS;
                actionMenuChangeButton.Id = "0";
                // Uses its own flag rather than the menu flag, so this button can be hidden while
                // the rest of the menu stays shown.
                actionMenuChangeButton.AddAttribute("Visible", "actionMenuChangeEnabled");
                actionMenuChangeButton.AddAttribute("Caption", "actionMenuBTNChange");
                dynamic_tmp.AddObject(actionMenuChangeButton);

                //##### Add Change Button Link #####
                TalledorLabel actionMenuChangeButtonLink = new TalledorLabel();
                actionMenuChangeButtonLink.Zorder = publicationActionMenuLigne4.Zorder + 1;
                // Repeats the button's Top formula instead of reading the button's Top, so a
                // change to one must be made to the other or the hit area drifts off the button.
                actionMenuChangeButtonLink.Top = publicationActionMenuLigne4.Bottom + l_designer.CommonMargin;
                actionMenuChangeButtonLink.Left = l_designer.ElementSpacing;
                actionMenuChangeButtonLink.Width = changeButtonEffectWidth;
                // Matches the button's height by reading the button's font size rather than its
                // Height.
                actionMenuChangeButtonLink.Height = actionMenuChangeButton.FontSize;
                actionMenuChangeButtonLink.Visible = VisiblityEnum.visible;
                actionMenuChangeButtonLink.BackGroundType= BackGroundTypeEnum.transparent;
                actionMenuChangeButtonLink.Caption = "";
                actionMenuChangeButtonLink.ActionType = ActionNameEnum.EXECUTE;
                actionMenuChangeButtonLink.ProcessName = "FUNCTION";
                actionMenuChangeButtonLink.SenderId = 2110;
                actionMenuChangeButtonLink.RecordSet = this.l_RS;
                actionMenuChangeButtonLink.Id = "0";
                // Bound to the same Visible field as its button, so the click area appears and
                // disappears together with the visible face.
                actionMenuChangeButtonLink.AddAttribute("Visible", "actionMenuChangeEnabled");
                dynamic_tmp.AddObject(actionMenuChangeButtonLink);

                //##### Add Front Matter Button #####
                TalledorLabel actionMenuFrontMatterButton = l_designer.GetTitle1("255255255", l_designer.Color_Accent); //White
                actionMenuFrontMatterButton.FontSize = l_designer.UnitToPixels(1.5);
                actionMenuFrontMatterButton.Zorder = publicationActionMenuLigne4.Zorder;
                actionMenuFrontMatterButton.Top = actionMenuChangeButton.Bottom + l_designer.CommonMargin;
                actionMenuFrontMatterButton.Left = l_designer.ElementSpacing;
                actionMenuFrontMatterButton.Width = changeButtonEffectWidth;
                actionMenuFrontMatterButton.Height = actionMenuFrontMatterButton.FontSize * 2;
                actionMenuFrontMatterButton.Visible = VisiblityEnum.visible;
                actionMenuFrontMatterButton.TextAlign = TextAlign.Center;
                actionMenuFrontMatterButton.Caption = "??";
                actionMenuFrontMatterButton.RecordSet = this.l_RS;
                actionMenuFrontMatterButton.Id = "0";
                // Its visibility comes from action_otherEnabled, not from the Change or menu
                // flags.
                actionMenuFrontMatterButton.AddAttribute("Visible", "action_otherEnabled");
                actionMenuFrontMatterButton.AddAttribute("Caption", "actionMenuBTNFrontMatter");
                dynamic_tmp.AddObject(actionMenuFrontMatterButton);

                //##### Add Front Matter Button Link #####
                TalledorLabel actionMenuFrontMatterButtonLink = new TalledorLabel();
                actionMenuFrontMatterButtonLink.Zorder = publicationActionMenuLigne4.Zorder + 1;
                actionMenuFrontMatterButtonLink.Top = actionMenuChangeButton.Bottom + l_designer.CommonMargin;
                actionMenuFrontMatterButtonLink.Left = l_designer.ElementSpacing;
                actionMenuFrontMatterButtonLink.Width = changeButtonEffectWidth;
                actionMenuFrontMatterButtonLink.Height = actionMenuFrontMatterButton.FontSize * 2;
                actionMenuFrontMatterButtonLink.Visible = VisiblityEnum.visible;
                actionMenuFrontMatterButtonLink.BackGroundType = BackGroundTypeEnum.transparent;
                actionMenuFrontMatterButtonLink.Caption = "";
                actionMenuFrontMatterButtonLink.ActionType = ActionNameEnum.EXECUTE;
                actionMenuFrontMatterButtonLink.ProcessName = "FUNCTION";
                // Each button link has its own SenderId; this one and the two export links use a
                // separate numeric range from the header's 2000s.
                actionMenuFrontMatterButtonLink.SenderId = 78750;
                actionMenuFrontMatterButtonLink.RecordSet = this.l_RS;
                actionMenuFrontMatterButtonLink.Id = "0";
                actionMenuFrontMatterButtonLink.AddAttribute("Visible", "action_otherEnabled");
                dynamic_tmp.AddObject(actionMenuFrontMatterButtonLink);

                //##### Add Export Highlight Button #####
                TalledorLabel actionMenuOpenExportsButton = l_designer.GetTitle1("255255255", l_designer.Color_Accent); //White
                actionMenuOpenExportsButton.FontSize = l_designer.UnitToPixels(1.5);
                actionMenuOpenExportsButton.Zorder = publicationActionMenuLigne4.Zorder;
                actionMenuOpenExportsButton.Top = actionMenuFrontMatterButton.Bottom + l_designer.CommonMargin;
                actionMenuOpenExportsButton.Left = l_designer.ElementSpacing;
                actionMenuOpenExportsButton.Width = changeButtonEffectWidth;
                actionMenuOpenExportsButton.Height = actionMenuOpenExportsButton.FontSize * 2;
                actionMenuOpenExportsButton.Visible = VisiblityEnum.visible;
                actionMenuOpenExportsButton.TextAlign = TextAlign.Center;
                actionMenuOpenExportsButton.Caption = "??";
                actionMenuOpenExportsButton.RecordSet = this.l_RS;
                actionMenuOpenExportsButton.Id = "0";
                actionMenuOpenExportsButton.AddAttribute("Visible", "action_ExportHighlightEnabled");
                actionMenuOpenExportsButton.AddAttribute("Caption", "actionMenuBTNExportHighlight");
                dynamic_tmp.AddObject(actionMenuOpenExportsButton);

                //##### Add Export Highlight Button Link#####
                TalledorLabel actionMenuOpenExportsButtonLink = new TalledorLabel();
                actionMenuOpenExportsButtonLink.Zorder = publicationActionMenuLigne4.Zorder + 1;
                actionMenuOpenExportsButtonLink.Top = actionMenuFrontMatterButton.Bottom + l_designer.CommonMargin;
                actionMenuOpenExportsButtonLink.Left = l_designer.ElementSpacing;
                actionMenuOpenExportsButtonLink.Width = changeButtonEffectWidth;
                actionMenuOpenExportsButtonLink.Height = actionMenuOpenExportsButton.FontSize * 2;
                actionMenuOpenExportsButtonLink.Visible = VisiblityEnum.visible;
                actionMenuOpenExportsButtonLink.BackGroundType = BackGroundTypeEnum.transparent;
                actionMenuOpenExportsButtonLink.Caption = "";
                actionMenuOpenExportsButtonLink.ActionType = ActionNameEnum.EXECUTE;
                actionMenuOpenExportsButtonLink.ProcessName = "FUNCTION";
                actionMenuOpenExportsButtonLink.SenderId = 78775;
                actionMenuOpenExportsButtonLink.RecordSet = this.l_RS;
                actionMenuOpenExportsButtonLink.Id = "0";
                actionMenuOpenExportsButtonLink.AddAttribute("Visible", "action_ExportHighlightEnabled");
                dynamic_tmp.AddObject(actionMenuOpenExportsButtonLink);

                //##### Add Export Parts Button #####
                TalledorLabel actionMenuOpenExportsPartsButton = l_designer.GetTitle1("255255255", l_designer.Color_Accent); //White
                actionMenuOpenExportsPartsButton.FontSize = l_designer.UnitToPixels(1.5);
                actionMenuOpenExportsPartsButton.Zorder = publicationActionMenuLigne4.Zorder;
                actionMenuOpenExportsPartsButton.Top = actionMenuOpenExportsButton.Bottom + l_designer.CommonMargin;
                actionMenuOpenExportsPartsButton.Left = l_designer.ElementSpacing;
                actionMenuOpenExportsPartsButton.Width = changeButtonEffectWidth;
                actionMenuOpenExportsPartsButton.Height = actionMenuOpenExportsPartsButton.FontSize * 2;
                actionMenuOpenExportsPartsButton.Visible = VisiblityEnum.visible;
                actionMenuOpenExportsPartsButton.TextAlign = TextAlign.Center;
                actionMenuOpenExportsPartsButton.Caption = "??";
                actionMenuOpenExportsPartsButton.RecordSet = this.l_RS;
                actionMenuOpenExportsPartsButton.Id = "0";
                actionMenuOpenExportsPartsButton.AddAttribute("Visible", "action_ExportPartsEnabled");
                actionMenuOpenExportsPartsButton.AddAttribute("Caption", "actionMenuBTNExportParts");
                dynamic_tmp.AddObject(actionMenuOpenExportsPartsButton);

                //##### Add Export Parts Button Link#####
                TalledorLabel actionMenuOpenExportsPartsButtonLink = new TalledorLabel();
                actionMenuOpenExportsPartsButtonLink.Zorder = publicationActionMenuLigne4.Zorder + 1;
                actionMenuOpenExportsPartsButtonLink.Top = actionMenuOpenExportsButton.Bottom + l_designer.CommonMargin;
                actionMenuOpenExportsPartsButtonLink.Left = l_designer.ElementSpacing;
                actionMenuOpenExportsPartsButtonLink.Width = changeButtonEffectWidth;
                actionMenuOpenExportsPartsButtonLink.Height = actionMenuOpenExportsPartsButton.FontSize * 2;
                actionMenuOpenExportsPartsButtonLink.Visible = VisiblityEnum.visible;
                actionMenuOpenExportsPartsButtonLink.BackGroundType= BackGroundTypeEnum.transparent;
                actionMenuOpenExportsPartsButtonLink.Caption = "";
                actionMenuOpenExportsPartsButtonLink.ActionType = ActionNameEnum.EXECUTE;
                actionMenuOpenExportsPartsButtonLink.ProcessName = "FUNCTION";
                actionMenuOpenExportsPartsButtonLink.SenderId = 78776;
                actionMenuOpenExportsPartsButtonLink.RecordSet = this.l_RS;
                actionMenuOpenExportsPartsButtonLink.Id = "0";
                actionMenuOpenExportsPartsButtonLink.AddAttribute("Visible", "action_ExportPartsEnabled");
                dynamic_tmp.AddObject(actionMenuOpenExportsPartsButtonLink);

                //##### Add switch mode button #####
                int switchButtonHeight = l_designer.CommonMargin * 3;
                // Anchored to the panel's bottom rather than to the button stack. With a 600-high
                // panel and margin 10, Top is 600 - 30 - 30 = 540, whatever the number of buttons
                // above it.
                int switcherYFromBottom = greyCallOut.Height - 3 * l_designer.CommonMargin - switchButtonHeight;

                // The slider icon fits inside the row with a spacing unit above and below. With a
                // row of 30 and spacing 5 it is 20 high, and the next line makes it 40 wide.
                int switcherIconSize = switchButtonHeight - 2 * l_designer.ElementSpacing;
                int switcherWidth = switcherIconSize*2;
                int switcherElementSpacerSize = l_designer.ElementSpacing;
                // The right edge of the caption-plus-slider region reuses the button width, so the
                // switch lines up with the buttons above it.
                int switcherIconLeftMargin = changeButtonEffectWidth;
                // Offsets the icon by one spacing unit so it is centered vertically in the row:
                // 540 + 5 = 545, ending at 565 with 5 pixels left below.
                int switcherIconTop = switcherYFromBottom + l_designer.ElementSpacing;

                TalledorLabel switchModeCaption = l_designer.GetTitle1("255255255", l_designer.Color_Accent); //White
                switchModeCaption.FontSize = l_designer.UnitToPixels(1.2);
                switchModeCaption.Zorder = publicationActionMenuLigne4.Zorder;
                switchModeCaption.BackGroundType = BackGroundTypeEnum.transparent;
                switchModeCaption.Top = switcherYFromBottom;
                switchModeCaption.Left = switcherElementSpacerSize;
                // The caption leaves room for the slider at the right: 246 - 40 = 206 pixels of
                // text width.
                switchModeCaption.Width = switcherIconLeftMargin - switcherWidth;
                switchModeCaption.Height = switchButtonHeight;
                switchModeCaption.Visible = VisiblityEnum.visible;
                // VCenter aligns the text vertically within the full row height set above.
                switchModeCaption.TextAlign = TextAlign.VCenter;
                // Text the label is created with; its Caption is also bound to ConnectedModeLabel
                // below.
                switchModeCaption.Caption = "Connected Mode";
                switchModeCaption.RecordSet = this.l_RS;
                switchModeCaption.Id = "0";
                switchModeCaption.AddAttribute("Visible", "actionMenuEnabled");
                switchModeCaption.AddAttribute("Caption", "ConnectedModeLabel");

                dynamic_tmp.AddObject(switchModeCaption);

                TalledorPicture toggleONpic = new TalledorPicture();
                toggleONpic.Zorder = switchModeCaption.Zorder;
                toggleONpic.BackGroundType = BackGroundTypeEnum.opaque;
                toggleONpic.Top = switcherIconTop;
                // Starts MinimalMargin to the left of the caption's right edge, so the slider
                // slightly overlaps the caption area.
                toggleONpic.Left = switchModeCaption.Right- l_designer.MinimalMargin;
                toggleONpic.Width = switcherWidth;
                toggleONpic.Height = switcherIconSize;
                toggleONpic.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "SliderON.apc");
                toggleONpic.RecordSet = this.l_RS;
                toggleONpic.Id = "0";
                toggleONpic.Visible = VisiblityEnum.visible;
                toggleONpic.AddAttribute("Visible", "actionMenuEnabled");
                // The Picture binding lets the record choose the slider image; SliderON is only
                // the image the element is created with.
                toggleONpic.AddAttribute("Picture", "SwitcherIcon");
                dynamic_tmp.AddObject(toggleONpic);

                TalledorPicture toggleOFFpic = new TalledorPicture();
                toggleOFFpic.Height = switcherIconSize;
                toggleOFFpic.Width = switcherWidth;
                toggleOFFpic.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "SliderOFF.apc");

                // Click area covering the whole switch row, from one spacing unit in across the
                // full button width, so both caption and slider fall inside it.
                TalledorLabel switcherLink = new TalledorLabel();
                switcherLink.Zorder = publicationActionMenuLigne4.Zorder + 1;
                switcherLink.Left = switcherElementSpacerSize;
                switcherLink.Width = switcherIconLeftMargin;
                switcherLink.Height = switchButtonHeight;
                switcherLink.Top = switcherYFromBottom;
                switcherLink.Visible = VisiblityEnum.visible;
                switcherLink.BackGroundType = BackGroundTypeEnum.transparent;
                switcherLink.Caption = "";
                // Unlike the other links, it uses RUN with a named page and SenderId 0, and its
                // ServiceName is bound to SwitcherURL below.
                switcherLink.ActionType = ActionNameEnum.RUN;
                switcherLink.ProcessName = "testrun.htm";
                switcherLink.SenderId = 0;
                switcherLink.RecordSet = this.l_RS;
                switcherLink.Id = "0";
                switcherLink.AddAttribute("ServiceName", "SwitcherURL");
                switcherLink.AddAttribute("Visible", "actionMenuEnabled");
                dynamic_tmp.AddObject(switcherLink);

                //##### Add Second Line #####
                TalledorLabel switchModeLine = new TalledorLabel();
                // Second full-panel-width rule, one spacing unit below the slider.
                switchModeLine.Top = toggleONpic.Bottom + l_designer.ElementSpacing;
                switchModeLine.Left = 0;
                switchModeLine.Width = greyCallOut.Width;
                switchModeLine.Height = 1;
                switchModeLine.BackColor = "255255255";
                switchModeLine.BackGroundType = BackGroundTypeEnum.opaque;
                switchModeLine.Zorder = greyCallOut.Zorder + 1;
                switchModeLine.Visible = VisiblityEnum.visible;
                switchModeLine.RecordSet = this.l_RS;
                switchModeLine.Id = "0";
                switchModeLine.AddAttribute("Visible", "actionMenuEnabled");
                dynamic_tmp.AddObject(switchModeLine);

                //##### Add Version Labels #####
                TalledorLabel versionPublisher = l_designer.GetTitle2(l_designer.Color_TextIcon);
                versionPublisher.FontSize = l_designer.UnitToPixels(0.6);
                versionPublisher.FontStyle = FontStyleEnum.normal;
                versionPublisher.Visible = VisiblityEnum.visible;
                versionPublisher.TextAlign = TextAlign.LeftAligned;
                // These captions are placeholders that the publisherVersionCaption and
                // priroRoVersionCaption fields replace.
                versionPublisher.Caption = "Publisher version : 99.99.99";
                versionPublisher.Zorder = greyCallOut.Zorder + 1;
                versionPublisher.Left = l_designer.ElementSpacing;
                // A CommonMargin below the slider, whereas the rule above is only ElementSpacing
                // below it. With margin 10 and spacing 5, this text starts 5 pixels under the
                // rule.
                versionPublisher.Top = toggleONpic.Bottom + l_designer.CommonMargin;
                versionPublisher.Width = greyCallOut.Width - 2 * l_designer.ElementSpacing;
                versionPublisher.RecordSet = this.l_RS;
                versionPublisher.Id = "0";
                versionPublisher.AddAttribute("Visible", "actionMenuEnabled");
                versionPublisher.AddAttribute("Caption", "publisherVersionCaption");
                dynamic_tmp.AddObject(versionPublisher);

                // Second version line; its caption is bound to priroRoVersionCaption.
                TalledorLabel versioneDoc = l_designer.GetTitle2(l_designer.Color_TextIcon);
                versioneDoc.FontSize = l_designer.UnitToPixels(0.6);
                versioneDoc.FontStyle = FontStyleEnum.normal;
                versioneDoc.Visible = VisiblityEnum.visible;
                versioneDoc.TextAlign = TextAlign.LeftAligned;
                versioneDoc.Caption = "priroRo version : 99.99.99";
                versioneDoc.Zorder = greyCallOut.Zorder + 1;
                versioneDoc.Left = l_designer.ElementSpacing;
                // The priroRo line is placed directly under the publisher line with no gap.
                versioneDoc.Top = versionPublisher.Bottom;
                versioneDoc.Width = greyCallOut.Width - 2 * l_designer.ElementSpacing;
                versioneDoc.RecordSet = this.l_RS;
                versioneDoc.Id = "0";
                versioneDoc.AddAttribute("Visible", "actionMenuEnabled");
                versioneDoc.AddAttribute("Caption", "priroRoVersionCaption");
                dynamic_tmp.AddObject(versioneDoc);
            }
        }

        /// <summary>
        /// Builds the whole master page into i_Service. The steps run in order: the record set, the
        /// load object, the header area, the left button row, the right-side search, effectivity
        /// and status column, then the titles. Once the titles are set from i_HeadersID, the action
        /// menu and the PDF settings are added. Every bound element reads the same MASTER_PAGE
        /// record set created at the start.
        /// </summary>
        public static void AddToService(
            DeviceDesigner i_Designer, 
            Template i_Service, 
            string[] i_HeadersID, 
            double[] i_ColumnsWeights
        )
        {
            //==========================
            // Create record set
            //==========================

            TalledorRecordSet l_RSMaster = new TalledorRecordSet();
            // Name, browse mode and the key field "id" define the record set that every
            // AddAttribute binding below refers to.
            l_RSMaster.Name = "MASTER_PAGE";
            l_RSMaster.Mode = RecordSetMode.browse;
            l_RSMaster.RecordKey = "id";
            // Registered before any object that points at it is added.
            i_Service.AddRecordset(l_RSMaster);

            //==========================
            // Create vars
            //==========================
            int masterZOrder = 1;
            // Size of every square header button and of the right-hand reserved column, in
            // designer units converted to pixels.
            int backButtonWidth = i_Designer.UnitToPixels(1.25);

            //Calculate elements heights 
            int titleTop1Line = (i_Designer.HeaderHeight - i_Designer.Title1Height) / 2;
            // Centers the buttons: with HeaderHeight 60 and a 40-pixel button, Top is 10.
            int buttonTop = (i_Designer.HeaderHeight - backButtonWidth) / 2;
            // Centers a single Title2 line; only the one-line effectivity label uses it.
            int titleTop2Lines_1 = (i_Designer.HeaderHeight - i_Designer.Title2Height) / 2;
            // In two-line mode the first line starts one spacing unit from the top rather than
            // being centered, and the second line is stacked below it.
            int titleTop2Lines_2 = i_Designer.ElementSpacing;

            //==========================
            // Create DisplayFile
            //==========================

            var masterTabFile = new TalledorLoad();
            masterTabFile.Top = -1;
            masterTabFile.Left = -1;
            masterTabFile.Width = -1;
            masterTabFile.Height = -1;
            masterTabFile.File = "";
            masterTabFile.Id = "0";
            masterTabFile.ScrollBarColor = "1";
            masterTabFile.Visible = VisiblityEnum.visible;
            masterTabFile.RecordSet = l_RSMaster;
            masterTabFile.AddAttribute("File", "DisplayFile");
            i_Service.AddObject(masterTabFile);

            //==========================
            // Create header back border area
            //==========================

            var headerArea = i_Designer.GetHeaderArea();
            headerArea.Index = 0;
            headerArea.Zorder = masterZOrder;
            i_Service.AddObject(headerArea);

            //==========================
            // Create buttons
            //==========================
            //This variable is the same logic through the whole header
            int nextButtonLeft;
            // Only the actions button uses this base; the other header buttons use literal ids.
            const int headerButtonsSenderIdBase = 2000;

            //back button place holder
            //============================
            var backButton = new TalledorPicture();
            // Two above the header area, leaving masterZOrder + 1 for the title labels.
            backButton.Zorder = masterZOrder + 2;
            backButton.BackGroundType = BackGroundTypeEnum.opaque;
            backButton.Top = buttonTop;
            // The left button row starts one spacing unit in from the screen edge.
            backButton.Left = i_Designer.ElementSpacing;
            backButton.Height = backButtonWidth;  //square button
            backButton.Width = backButtonWidth;
            // This image path is built from the designer's OutputPath, unlike the other header
            // images, which come from Ressources.DevicePath.
            backButton.FilePath = System.IO.Path.Combine(i_Designer.OutputPath, "btn_back_new.apc");
            backButton.ActionType = ActionNameEnum.EXECUTE;
            // Uses the BACK process with SenderId 0, rather than the FUNCTION process that the
            // other header buttons use.
            backButton.ProcessName = "BACK";
            backButton.SenderId = 0;
            backButton.RecordSet = l_RSMaster;
            backButton.Id = "0";
            backButton.AddAttribute("Visible", "BackEnabled");
            i_Service.AddObject(backButton);

            //Actions button
            // ==============
            var actionsButton = new TalledorPicture();
            actionsButton.Zorder = masterZOrder + 2;
            actionsButton.BackGroundType = BackGroundTypeEnum.opaque;
            actionsButton.Top = buttonTop;
            // Each button after the first takes its Left from the previous button's Right plus a
            // spacing unit. Positions are fixed here, so a button hidden through its Visible
            // binding leaves a gap instead of closing up the row.
            actionsButton.Left = backButton.Right + i_Designer.ElementSpacing;
            actionsButton.Height = backButtonWidth;
            actionsButton.Width = backButtonWidth;
            actionsButton.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "btn_actions.apc");
            actionsButton.ActionType = ActionNameEnum.EXECUTE;
            actionsButton.ProcessName = "FUNCTION";
            // Its SenderId is 2000, one below the action menu background's 2001.
            actionsButton.SenderId = headerButtonsSenderIdBase;

            actionsButton.RecordSet = l_RSMaster;
            actionsButton.Id = "0";
            actionsButton.AddAttribute("Visible", "ActionsEnabled");
            i_Service.AddObject(actionsButton);

            //Change manual button 
            // ==============
            var changeManualButton = new TalledorPicture();
            changeManualButton.Zorder = masterZOrder + 2;
            changeManualButton.BackGroundType = BackGroundTypeEnum.opaque;
            changeManualButton.Top = buttonTop;
            changeManualButton.Left = actionsButton.Right + i_Designer.ElementSpacing;
            changeManualButton.Height = backButtonWidth;
            changeManualButton.Width = backButtonWidth;
            changeManualButton.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "btn_change_manual.apc");
            changeManualButton.ActionType = ActionNameEnum.EXECUTE;
            changeManualButton.ProcessName = "FUNCTION";
            // The header buttons use ids 2000, 2100, 2130, 2140, 2120 and 2600 in left-to-right
            // order, so the ids do not follow screen position.
            changeManualButton.SenderId = 2100;

            changeManualButton.RecordSet = l_RSMaster;
            changeManualButton.Id = "0";
            // Visibility is bound to HomeEnabled.
            changeManualButton.AddAttribute("Visible", "HomeEnabled");
            i_Service.AddObject(changeManualButton);
            //==============================================================

            // SmartHisto Button 
            // ==============
            var smartHistoButton = new TalledorPicture();
            smartHistoButton.Zorder = masterZOrder + 2;
            smartHistoButton.BackGroundType = BackGroundTypeEnum.opaque;
            smartHistoButton.Top = buttonTop;
            // Continues the left chain after the change-manual button.
            smartHistoButton.Left = changeManualButton.Right + i_Designer.ElementSpacing;
            smartHistoButton.Height = backButtonWidth;
            smartHistoButton.Width = backButtonWidth;
            smartHistoButton.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "Icons_SmartHisto.apc");
            smartHistoButton.ActionType = ActionNameEnum.EXECUTE;
            smartHistoButton.ProcessName = "FUNCTION";
            smartHistoButton.SenderId = 2130;
            smartHistoButton.Visible = VisiblityEnum.visible;
            smartHistoButton.RecordSet = l_RSMaster;
            smartHistoButton.Id = "0";
            smartHistoButton.AddAttribute("Visible", "SmartHistoEnabled");
            i_Service.AddObject(smartHistoButton);

            // Goto toc Button 
            // ==============
            var gotToTocButton = new TalledorPicture();
            gotToTocButton.Zorder = masterZOrder + 2;
            gotToTocButton.BackGroundType = BackGroundTypeEnum.opaque;
            gotToTocButton.Top = buttonTop;
            // Continues the left chain after the SmartHisto button.
            gotToTocButton.Left = smartHistoButton.Right + i_Designer.ElementSpacing;
            gotToTocButton.Height = backButtonWidth;
            gotToTocButton.Width = backButtonWidth;
            gotToTocButton.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "Icons_GotoToc.apc");
            gotToTocButton.ActionType = ActionNameEnum.EXECUTE;
            gotToTocButton.ProcessName = "FUNCTION";
            gotToTocButton.SenderId = 2140;
            gotToTocButton.Visible = VisiblityEnum.visible;
            gotToTocButton.RecordSet = l_RSMaster;
            gotToTocButton.Id = "0";
            gotToTocButton.AddAttribute("Visible", "GotoTocEnabled");
            i_Service.AddObject(gotToTocButton);

            // Tr Tn Button 
            // ==============
            var trTnButton = new TalledorPicture();
            trTnButton.Zorder = masterZOrder + 2;
            trTnButton.BackGroundType = BackGroundTypeEnum.opaque;
            trTnButton.Top = buttonTop;
            // Continues the chain; its Picture is also bound to TrTnPicture, so Btn_TrTn_Std is
            // only the image it is created with.
            trTnButton.Left = gotToTocButton.Right + i_Designer.ElementSpacing;
            trTnButton.Height = backButtonWidth;
            trTnButton.Width = backButtonWidth;
            trTnButton.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "Btn_TrTn_Std.apc");
            trTnButton.ActionType = ActionNameEnum.EXECUTE;
            trTnButton.ProcessName = "FUNCTION";
            trTnButton.SenderId = 2120;
            trTnButton.RecordSet = l_RSMaster;
            trTnButton.Id = "0";
            trTnButton.AddAttribute("Visible", "TrTnEnabled");
            trTnButton.AddAttribute("Picture", "TrTnPicture");
            i_Service.AddObject(trTnButton);

            //==========================
            // PostIt button
            //==========================

            var trPicture = new TalledorPicture();
            trPicture.Height = backButtonWidth;
            trPicture.Width = backButtonWidth;
            trPicture.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "Btn_TrTn_Final.apc");

            // Last button in the left row; its Right sets where the centered title column begins.
            var postItButton = new TalledorPicture();
            postItButton.Zorder = masterZOrder + 2;
            postItButton.BackGroundType = BackGroundTypeEnum.opaque;
            postItButton.Top = buttonTop;
            postItButton.Left = trTnButton.Right + i_Designer.ElementSpacing;
            postItButton.Height = backButtonWidth;
            postItButton.Width = backButtonWidth;
            postItButton.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "post-it.apc");
            postItButton.ActionType = ActionNameEnum.EXECUTE;
            postItButton.ProcessName = "FUNCTION";
            postItButton.SenderId = 2600;
            postItButton.Visible = VisiblityEnum.visible;
            postItButton.RecordSet = l_RSMaster;
            postItButton.Id = "0";
            postItButton.AddAttribute("Visible", "PostItEnabled");
            i_Service.AddObject(postItButton);

            //==========================
            // icon button
            //==========================

            //Next Button left
            //=================
            nextButtonLeft = backButtonWidth * 2; //icon button

            //Search button
            //==========================
            //Calculate button position with regards to both postit and quantity elements
            int searchxend = i_Designer.Width - nextButtonLeft;

            // The title column starts two spacing units past the post-it button's right edge.
            int subplatetitlestarx = postItButton.Right + 2 * i_Designer.ElementSpacing;
            // Mirrors that start on the right so the title is centered on screen. A start of 300
            // on a 1024 screen gives width 424, spanning 300 to 724.
            int subplatetitlewidth = i_Designer.Width - 2 * subplatetitlestarx;
            // Despite its name, it is used as the Left edge of the effectivity labels and their
            // button. It simplifies to Width - start + 3*spacing - 2*button: 1024 - 300 + 15 - 80
            // = 659.
            int headertitlewidth = subplatetitlestarx + subplatetitlewidth + 3 * i_Designer.ElementSpacing - backButtonWidth * 2;

            //Create search picture 
            var searchButton = new TalledorPicture();
            searchButton.Zorder = masterZOrder + 2;
            searchButton.BackGroundType = BackGroundTypeEnum.opaque;
            searchButton.Top = buttonTop;
            // Right-aligned just before the reserved column: 1024 - 40 - 5 - 80 = 899, so the
            // button ends at 939, one spacing unit short of 944.
            searchButton.Left = i_Designer.Width - backButtonWidth - i_Designer.ElementSpacing - nextButtonLeft;
            searchButton.Height = backButtonWidth;
            searchButton.Width = backButtonWidth;
            searchButton.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "btn_search.apc");
            searchButton.ActionType = ActionNameEnum.EXECUTE;
            searchButton.ProcessName = "FUNCTION";
            searchButton.SenderId = 2010;
            searchButton.RecordSet = l_RSMaster;
            searchButton.Id = "0";
            searchButton.AddAttribute("Visible", "SearchEnabled");
            i_Service.AddObject(searchButton);

            //Add space between effectivity picture and search picture 
            var searchSpaceTitle = new TalledorLabel();
            searchSpaceTitle.Index = 0;
            searchSpaceTitle.Zorder = masterZOrder + 2;
            searchSpaceTitle.Visible = VisiblityEnum.visible;
            searchSpaceTitle.BackGroundType = BackGroundTypeEnum.opaque;
            searchSpaceTitle.BackColor = "255255255";
            searchSpaceTitle.Left = searchButton.Left - i_Designer.ElementSpacing - 2;
            searchSpaceTitle.Top = buttonTop;
            searchSpaceTitle.Width = 2;
            searchSpaceTitle.Height = backButtonWidth;
            searchSpaceTitle.RecordSet = l_RSMaster;
            searchSpaceTitle.Id = "0";
            searchSpaceTitle.AddAttribute("Visible", "SearchEnabled");
            i_Service.AddObject(searchSpaceTitle);

            //Create effectivity picture 
            var effectivityPic = new TalledorPicture();
            effectivityPic.Zorder = masterZOrder + 2;
            effectivityPic.BackGroundType = BackGroundTypeEnum.opaque;
            effectivityPic.Top = buttonTop;
            // Placed one spacing unit left of the divider: 892 - 40 - 5 = 847. It has no action of
            // its own; the transparent effectivity button added later lies over it.
            effectivityPic.Left = searchSpaceTitle.Left - backButtonWidth - i_Designer.ElementSpacing;
            effectivityPic.Height = backButtonWidth;
            effectivityPic.Width = backButtonWidth;
            effectivityPic.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "btn_open_effectivities.apc");
            effectivityPic.RecordSet = l_RSMaster;
            effectivityPic.Id = "0";
            effectivityPic.AddAttribute("Visible", "EffectEnabled");
            i_Service.AddObject(effectivityPic);

            //Create effectivity name
            var effectivityName = i_Designer.GetTitle2(i_Designer.Color_TextIcon);
            effectivityName.Index = 0;
            effectivityName.Zorder = masterZOrder + 1;
            effectivityName.Visible = VisiblityEnum.invisible;
            effectivityName.TextAlign = TextAlign.RightAligned;
            effectivityName.Left = headertitlewidth;
            effectivityName.Width = effectivityPic.Left - headertitlewidth - i_Designer.ElementSpacing;
            effectivityName.Top = titleTop2Lines_1;
            effectivityName.Caption = "??";
            effectivityName.RecordSet = l_RSMaster;
            effectivityName.Id = "0";
            effectivityName.AddAttribute("Visible", "EffectAll");
            effectivityName.AddAttribute("Caption", "EffectAll_Txt");
            i_Service.AddObject(effectivityName);

            // First of the two detail lines shown when EffectDetails is set; it starts at the
            // two-line top instead of the centered one.
            var actionEffectName = i_Designer.GetTitle2(i_Designer.Color_TextIcon);
            actionEffectName.Index = 0;
            actionEffectName.Zorder = masterZOrder + 1;
            actionEffectName.Visible = VisiblityEnum.visible;
            actionEffectName.TextAlign = TextAlign.RightAligned;
            actionEffectName.Left = headertitlewidth;
            actionEffectName.Width = effectivityName.Width;
            actionEffectName.Top = titleTop2Lines_2;
            actionEffectName.Caption = "??";
            actionEffectName.RecordSet = l_RSMaster;
            actionEffectName.Id = "0";
            actionEffectName.AddAttribute("Visible", "EffectDetails");
            actionEffectName.AddAttribute("Caption", "ACN");
            i_Service.AddObject(actionEffectName);

            //Create first line of effectivity name for splitted variant 
            var actionFirstPartEffectName = i_Designer.GetTitle2(i_Designer.Color_TextIcon);
            actionFirstPartEffectName.Index = 0;
            actionFirstPartEffectName.Zorder = masterZOrder + 1;
            actionFirstPartEffectName.Visible = VisiblityEnum.visible;
            actionFirstPartEffectName.TextAlign = TextAlign.RightAligned;
            actionFirstPartEffectName.FontName = "Arial";
            actionFirstPartEffectName.Left = headertitlewidth;
            actionFirstPartEffectName.Width = effectivityName.Width;
            actionFirstPartEffectName.Top = actionEffectName.Bottom + i_Designer.ElementSpacing;
            actionFirstPartEffectName.Caption = "??";
            actionFirstPartEffectName.RecordSet = l_RSMaster;
            actionFirstPartEffectName.Id = "0";
            actionFirstPartEffectName.AddAttribute("Visible", "EffectDetails");
            actionFirstPartEffectName.AddAttribute("Caption", "FSN");
            i_Service.AddObject(actionFirstPartEffectName);

            //Create effectivity button
            //==========================
            var effectivityButton = new TalledorLabel();
            effectivityButton.Zorder = masterZOrder + 3;
            effectivityButton.BackGroundType = BackGroundTypeEnum.transparent;
            effectivityButton.Top = 0;
            effectivityButton.Left = headertitlewidth;
            effectivityButton.Height = i_Designer.HeaderHeight;
            effectivityButton.Width = searchSpaceTitle.Left - effectivityButton.Left;
            effectivityButton.ActionType = ActionNameEnum.EXECUTE;
            effectivityButton.ProcessName = "FUNCTION";
            effectivityButton.SenderId = 2020;
            effectivityButton.RecordSet = l_RSMaster;
            effectivityButton.Id = "0";
            effectivityButton.AddAttribute("Visible", "EffectEnabled");
            i_Service.AddObject(effectivityButton);

            //Add MCM connection status
            //==========================
            var connectionStatusSpace = new TalledorLabel();
            connectionStatusSpace.Index = 0;
            connectionStatusSpace.Zorder = masterZOrder + 2;
            connectionStatusSpace.Visible = VisiblityEnum.visible;
            connectionStatusSpace.BackGroundType = BackGroundTypeEnum.opaque;
            connectionStatusSpace.BackColor = "255255255";
            connectionStatusSpace.Left = searchxend - 2;
            connectionStatusSpace.Top = buttonTop;
            connectionStatusSpace.Width = 2;
            connectionStatusSpace.Height = backButtonWidth;
            connectionStatusSpace.RecordSet = l_RSMaster;
            connectionStatusSpace.Id = "0";
            i_Service.AddObject(connectionStatusSpace);

            //Create connection status picture 
            //=================================
            var statusPicture = new TalledorPicture();
            statusPicture.Zorder = masterZOrder + 2;
            statusPicture.BackGroundType = BackGroundTypeEnum.opaque;
            // The connection icon sits near the top of the reserved column. Its center is at
            // searchxend + button width, which is 944 + 40 = 984, the middle of the 944 to 1024
            // column.
            statusPicture.Top = i_Designer.MinimalMargin;
            statusPicture.Height = i_Designer.UnitToPixels(1);
            statusPicture.Width = statusPicture.Height;
            statusPicture.Left = searchxend + backButtonWidth - statusPicture.Width / 2;
            statusPicture.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "Icon_ConnectedMode.apc");
            statusPicture.RecordSet = l_RSMaster;
            statusPicture.Id = "0";
            statusPicture.Visible = VisiblityEnum.visible;
            statusPicture.AddAttribute("Visible", "IconConnectedMode");
            i_Service.AddObject(statusPicture);

            //Add Progress picture
            TalledorTextPad myProgressPad = new TalledorTextPad();
            myProgressPad.Visible = VisiblityEnum.invisible;
            myProgressPad.Type = 4000;
            myProgressPad.Index = 4222;
            myProgressPad.Caption = "MCM:btn_search.apx:0:0:150000:FUNCTION";
            i_Service.AddObject(myProgressPad);

            var statusProgressPicture = new TalledorPicture();
            statusProgressPicture.Zorder = masterZOrder + 2;
            statusProgressPicture.BackGroundType = BackGroundTypeEnum.opaque;
            // Placed in the lower half of the reserved column, starting at half the header height,
            // under the connection icon, and centered on the same x.
            statusProgressPicture.Top = i_Designer.HeaderHeight / 2;
            statusProgressPicture.Height = i_Designer.UnitToPixels(1);
            statusProgressPicture.Width = statusProgressPicture.Height;
            statusProgressPicture.Left = searchxend + backButtonWidth - statusProgressPicture.Width / 2;
            statusProgressPicture.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "MCM_Progress.apc");
            statusProgressPicture.Visible = VisiblityEnum.visible;
            statusProgressPicture.Index = myProgressPad.Index;
            statusProgressPicture.ActionType = ActionNameEnum.EXECUTE;
            statusProgressPicture.ProcessName = "FUNCTION";
            statusProgressPicture.SenderId = 150000;
            i_Service.AddObject(statusProgressPicture);

            // These four pictures have no record set binding. Each copies the progress picture's
            // size, so changing that size resizes all four; they sit at the origin with z-order 0,
            // beneath the header area at 1.
            TalledorPicture statusErrorPicture = new TalledorPicture();
            statusErrorPicture.Height = statusProgressPicture.Height;
            statusErrorPicture.Width = statusProgressPicture.Width;
            statusErrorPicture.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "MCM_Error.apc");
            statusErrorPicture.Left = 0;
            statusErrorPicture.Top = 0;
            statusErrorPicture.Zorder = 0;
            statusErrorPicture.Visible = VisiblityEnum.visible;
            i_Service.AddObject(statusErrorPicture);

            TalledorPicture statusFinishPicture = new TalledorPicture();
            statusFinishPicture.Height = statusProgressPicture.Height;
            statusFinishPicture.Width = statusProgressPicture.Width;
            statusFinishPicture.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "MCM_Finish.apc");
            statusFinishPicture.Left = 0;
            statusFinishPicture.Top = 0;
            statusFinishPicture.Zorder = 0;
            statusFinishPicture.Visible = VisiblityEnum.visible;
            i_Service.AddObject(statusFinishPicture);

            TalledorPicture statusProgPicture = new TalledorPicture();
            statusProgPicture.Height = statusProgressPicture.Height;
            statusProgPicture.Width = statusProgressPicture.Width;
            statusProgPicture.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "MCM_Progress.apc");
            statusProgPicture.Left = 0;
            statusProgPicture.Top = 0;
            statusProgPicture.Zorder = 0;
            statusProgPicture.Visible = VisiblityEnum.visible;
            i_Service.AddObject(statusProgPicture);

            TalledorPicture statusStandByPicture = new TalledorPicture();
            statusStandByPicture.Height = statusProgressPicture.Height;
            statusStandByPicture.Width = statusProgressPicture.Width;
            statusStandByPicture.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "MCM_Standby.apc");
            statusStandByPicture.Left = 0;
            statusStandByPicture.Top = 0;
            statusStandByPicture.Zorder = 0;
            statusStandByPicture.Visible = VisiblityEnum.visible;
            i_Service.AddObject(statusStandByPicture);

           

            //==========================
            // labels
            //==========================

            //one line text mode
            var OneLineTitle = i_Designer.GetTitle1(i_Designer.Color_TextIcon);
            OneLineTitle.Id = "0";
            OneLineTitle.Index = 0;
            OneLineTitle.Zorder = masterZOrder + 1;
            OneLineTitle.Visible = VisiblityEnum.invisible;
            OneLineTitle.TextAlign = TextAlign.Center;
            OneLineTitle.Left = subplatetitlestarx;
            OneLineTitle.Top = titleTop1Line;
            OneLineTitle.Width = subplatetitlewidth;
            OneLineTitle.Caption = "??";
            OneLineTitle.RecordSet = l_RSMaster;
            OneLineTitle.Id = "0";
            OneLineTitle.AddAttribute("Visible", "TitleModeOneLine");
            OneLineTitle.AddAttribute("Caption", "Title");


            //two line title mode
            var TwoLinesTitle1 = i_Designer.GetTitle1(i_Designer.Color_TextIcon);
            TwoLinesTitle1.Id = "0";
            TwoLinesTitle1.Index = 0;
            TwoLinesTitle1.Zorder = masterZOrder + 1;
            TwoLinesTitle1.Visible = VisiblityEnum.visible;
            TwoLinesTitle1.TextAlign = TextAlign.Center;
            TwoLinesTitle1.Left = subplatetitlestarx;
            TwoLinesTitle1.Top = titleTop2Lines_2;
            TwoLinesTitle1.Width = subplatetitlewidth;
            TwoLinesTitle1.Caption = "??";
            TwoLinesTitle1.RecordSet = l_RSMaster;
            TwoLinesTitle1.Id = "0";
            TwoLinesTitle1.AddAttribute("Visible", "TitleModeTwoLines");
            TwoLinesTitle1.AddAttribute("Caption", "Title");

            //two line subtitle mode
            var TwoLinesSubTitle1 = i_Designer.GetTitle2(i_Designer.Color_TextIcon);
            TwoLinesSubTitle1.Id = "0";
            TwoLinesSubTitle1.Index = 0;
            TwoLinesSubTitle1.Zorder = masterZOrder + 1;
            TwoLinesSubTitle1.Visible = VisiblityEnum.visible;
            TwoLinesSubTitle1.TextAlign = TextAlign.Center;
            TwoLinesSubTitle1.Left = subplatetitlestarx;
            TwoLinesSubTitle1.Top = TwoLinesTitle1.Bottom + i_Designer.ElementSpacing;
            TwoLinesSubTitle1.Width = subplatetitlewidth;
            TwoLinesSubTitle1.Caption = "??";
            TwoLinesSubTitle1.RecordSet = l_RSMaster;
            TwoLinesSubTitle1.Id = "0";
            TwoLinesSubTitle1.AddAttribute("Visible", "TitleModeTwoLines");
            TwoLinesSubTitle1.AddAttribute("Caption", "Subtitle");


            // Update titles with query parameters
            for (var i = 0; i < i_HeadersID.Length; i++)
            {
                if (i_HeadersID[i] == "searchall")
                {
                    OneLineTitle.Caption = "SEARCH";
                    TwoLinesTitle1.Caption = "SEARCH";
                    TwoLinesSubTitle1.Caption = "";
                }
                if (i_HeadersID[i] == "McmStatus")
                {
                    OneLineTitle.Caption = "MCM STATUS";
                    TwoLinesTitle1.Caption = "MCM STATUS";
                    TwoLinesSubTitle1.Caption = "";
                }
            }

            // The three titles are added only after the loop, so the captions they carry when
            // added already reflect i_HeadersID.
            i_Service.AddObject(OneLineTitle);
            i_Service.AddObject(TwoLinesTitle1);
            i_Service.AddObject(TwoLinesSubTitle1);

            // The menu shares this template and the MASTER_PAGE record set, so its bound fields
            // are read from the same record as the header.
            var displayAction = new ActionDisplay(i_Designer, i_Service, l_RSMaster);
            displayAction.AddToService();

            // Runs last, after the header and the action menu, with the same designer and
            // template.
            ServicePdfGenSettings.AddToService(i_Designer, i_Service, 90, false, false);


        }
    }
}
