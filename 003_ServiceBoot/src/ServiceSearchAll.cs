/*
 * Builds and saves the global search page template. First, a row of four tabs is laid out in
 * proportion to their relative widths; each tab is a coloured shape, a caption, a transparent
 * click layer that runs FUNCTION with its own sender id, and a divider. A front-matter banner
 * covering the same row is shown or hidden through SEARCH_PAGE. Below a separator, four input
 * fields stack downwards, each with a caption, a text pad, a border and a help line whose texts
 * and visibility all come from SEARCH_PAGE; a running y coordinate carries each field's bottom
 * into the next. A search button with an icon and a transparent click layer running SEARCH closes
 * the page, and then the error popup is added and the template is saved.
 */
using System;
using System.IO;
using MRO.CORE;
using System.Drawing;
using System.IO;

namespace ServiceBoot
{
    class ServiceSearchAll
    {
        /// <summary>
        /// Describes one tab: its caption key in IHM_Record, the sender id sent when it is pressed,
        /// and its share of the tab row width.
        /// </summary>
        private class TabDescriptor
        {
            public String Title;
            public SendersIdEnum SenderiD;
            /// <summary>
            /// A share measured against the sum of all tabs' shares, not a width in pixels.
            /// </summary>
            public int RelativeWidth;
            public TabDescriptor(string i_Title, SendersIdEnum i_SenderId, int i_RelativeWidth)
            {
                Title = i_Title;
                SenderiD = i_SenderId;
                RelativeWidth = i_RelativeWidth;
            }
        }

        public static void Create(DeviceDesigner i_Designer)
        {
            //-------------------------------------------------------
            //create the template object & configuration
            //-------------------------------------------------------
            Template l_Template = new Template();
            l_Template.PageNbr = (int)TemplatePageNbrEnum.SEARCH;
            MasterPage.AddToService(i_Designer, l_Template, new string[] { ContentSectionEnum.searchall }, new double[] { 1 });
            // The page background colour is set after MasterPage.AddToService has run.
            l_Template.Page.Backcolor = i_Designer.Color_ShapeBack5;
            // The content width leaves CommonMargin on both sides; the tabs, fields and button all
            // use this width.
            int l_Width = i_Designer.Width - i_Designer.CommonMargin * 2;
            // Tab and button height is three quarters of the header height, truncated; e.g. a
            // 60-pixel header gives 45.
            int l_Height = (int)(i_Designer.HeaderHeight * 3.0 / 4);
            //-------------------------------------------------------
            // Create the recordsets
            //-------------------------------------------------------
            TalledorRecordSet l_SearchPageRS = new TalledorRecordSet();
            // Record id 0 of SEARCH_PAGE supplies the state that varies with the search mode: tab
            // colours, field captions, values, help texts, visibilities and the button's action
            // id.
            l_SearchPageRS.Name = "SEARCH_PAGE";
            l_SearchPageRS.Mode = (int)TalledorReCordSetModeEnum.canEditCanParseNoPadd;
            l_SearchPageRS.RecordKey = "id";
            l_Template.AddRecordset(l_SearchPageRS);
            TalledorRecordSet l_IHMRS = new TalledorRecordSet();
            // IHM_Record supplies fixed UI texts such as the tab titles and the button caption.
            l_IHMRS.Name = "IHM_Record";
            l_IHMRS.Mode = (int)TalledorReCordSetModeEnum.canEditCanParseNoPadd;
            l_IHMRS.RecordKey = "id";
            l_Template.AddRecordset(l_IHMRS);
            //-------------------------------------------------------
            // Tabs zone & separator
            //-------------------------------------------------------
            TalledorLabel l_TabZone = new TalledorLabel();
            l_TabZone.Zorder = 42;
            l_TabZone.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin;
            l_TabZone.Height = l_Height;
            l_TabZone.Left = i_Designer.CommonMargin;
            l_TabZone.Width = l_Width;
            l_TabZone.Visible = VisiblityEnum.invisible;
            l_Template.AddObject(l_TabZone);
            TalledorLabel l_Separator = new TalledorLabel();
            l_Separator.Zorder = 42;
            // The separator sits CommonMargin below the tab row and spans the full screen width.
            l_Separator.Top = l_TabZone.Top + l_TabZone.Height + i_Designer.CommonMargin;
            l_Separator.Height = 2;
            l_Separator.Left = 0;
            l_Separator.Width = i_Designer.Width;
            l_Separator.BackColor = i_Designer.Color_Borders;
            l_Separator.Visible = VisiblityEnum.visible;
            l_Template.AddObject(l_Separator);
            //-------------------------------------------------------
            // tabs descriptors
            // Specify the number of tabs, their relative width & 
            // the functional trigger  (SenderId)
            //-------------------------------------------------------
            TabDescriptor[] l_TabDescriptor = 
                { 
                    new TabDescriptor ("SearchTrouble",SendersIdEnum.CONSO_SEARCH_TROUBLE_ACTION,2), 
                    new TabDescriptor ("SearchKeyword",SendersIdEnum.CONSO_SEARCH_KEYWORD_ACTION,1),
                    new TabDescriptor ("SearchPartN",SendersIdEnum.CONSO_SEARCH_PARTNO_ACTION,1),
                    new TabDescriptor ("SearchFIN",SendersIdEnum.CONSO_SEARCH_FIN_ACTION,1)
                 };
            //-------------------------------------------------------
            // Create the tabs (loop though l_TabDescriptor array)
            //-------------------------------------------------------
            int l_TotalWidth = 0;
            // Sum of the relative widths: 2+1+1+1 = 5.
            for (int i = 0; i < l_TabDescriptor.Length; i++)
            {
                l_TotalWidth += l_TabDescriptor[i].RelativeWidth;
            }
            int l_Left = l_TabZone.Left;
            // Integer pixel width of one unit; e.g. a content width of 1003 gives 200, so the tabs
            // are 400, 200, 200 and 200 wide and the last 3 pixels of the row stay uncovered. If
            // every relative width were 0, this division would throw DivideByZeroException.
            int l_WidthPixel = l_Width / l_TotalWidth;
            for (int i = 0; i < l_TabDescriptor.Length; i++)
            {
                // Coloured tab background at z 43; its BackColor is overridden by the
                // ModeBackcolor_n attribute of SEARCH_PAGE record 0, e.g. the first tab reads
                // ModeBackcolor_1.
                TalledorLabel l_TabShape = new TalledorLabel();
                l_TabShape.Id = "0";
                l_TabShape.Zorder = 43;
                l_TabShape.Left = l_Left;
                l_TabShape.Height = l_TabZone.Height;
                l_TabShape.Top = l_TabZone.Top;
                l_TabShape.Width = l_TabDescriptor[i].RelativeWidth * l_WidthPixel;
                l_TabShape.BackColor = i_Designer.Color_Header;
                l_TabShape.RecordSet = l_SearchPageRS;
                l_TabShape.AddAttribute("BackColor", "ModeBackcolor_" + (i + 1).ToString());
                l_Template.AddObject(l_TabShape);
                // Advances the running x by the tab width, so the tabs abut without gaps.
                l_Left += l_TabShape.Width;
                TalledorLabel l_TabTitle = i_Designer.GetTitle2("255255255");
                l_TabTitle.Zorder = 44;
                l_TabTitle.Left = l_TabShape.Left;
                // The title height equals its font size so that it can be centred vertically: with
                // a 45-pixel tab and a 20-pixel font, the top is the tab top + 22 - 10, i.e. the
                // tab top + 12.
                l_TabTitle.Height = l_TabTitle.FontSize;
                l_TabTitle.Top = l_TabShape.Top + (l_TabShape.Height / 2 - l_TabTitle.Height / 2);
                l_TabTitle.Width = l_TabShape.Width;
                l_TabTitle.Visible = VisiblityEnum.visible;
                l_TabTitle.Caption = "";
                l_TabTitle.RecordSet = l_IHMRS;
                l_TabTitle.Id = "0";
                l_TabTitle.AddAttribute("Caption", l_TabDescriptor[i].Title);
                l_Template.AddObject(l_TabTitle);
                // Transparent hit area at z 45, above the shape and title; pressing it executes
                // FUNCTION with this tab's sender id.
                TalledorLabel l_Tab = new TalledorLabel();
                l_Tab.Zorder = 45;
                l_Tab.Left = l_TabShape.Left;
                l_Tab.Top = l_TabShape.Top;
                l_Tab.Height = l_TabShape.Height;
                l_Tab.Width = l_TabShape.Width;
                l_Tab.BackGroundType = BackGroundTypeEnum.transparent;
                l_Tab.ActionType = ActionNameEnum.EXECUTE;
                l_Tab.ProcessName = "FUNCTION";
                l_Tab.SenderId = (int)l_TabDescriptor[i].SenderiD;
                l_Template.AddObject(l_Tab);
                // Dividers go at the left edge of every tab except the first, so lines appear only
                // between neighbouring tabs.
                if (i >= 1)
                {
                    TalledorLabel l_Line = new TalledorLabel();
                    l_Line.Zorder = 46;
                    l_Line.Top = l_TabShape.Top;
                    l_Line.Left = l_TabShape.Left;
                    l_Line.Height = l_TabShape.Height;
                    l_Line.Width = 1;
                    l_Line.BackColor = i_Designer.Color_Borders;
                    l_Line.Visible = VisiblityEnum.visible;
                    l_Template.AddObject(l_Line);
                }
            }
            //-------------------------------------------------------
            //create the front matter search tab
            //-------------------------------------------------------

            TalledorLabel l_FrontMatterSearchTabShape = new TalledorLabel();
            l_FrontMatterSearchTabShape.Id = "0";
            l_FrontMatterSearchTabShape.Zorder = 47;
            l_FrontMatterSearchTabShape.Left = l_TabZone.Left;
            l_FrontMatterSearchTabShape.Top = l_TabZone.Top;
            l_FrontMatterSearchTabShape.Height = l_TabZone.Height;
            l_FrontMatterSearchTabShape.Width = l_TabZone.Width;
            l_FrontMatterSearchTabShape.BackColor = i_Designer.Color_Header;
            l_FrontMatterSearchTabShape.RecordSet = l_SearchPageRS;
            l_FrontMatterSearchTabShape.Id = "0";
            l_FrontMatterSearchTabShape.AddAttribute("Visible", "FrontMatterSearchTabVisibility");
            l_Template.AddObject(l_FrontMatterSearchTabShape);

            // Banner title; the fixed caption is a default that the FrontMatterSearchTabTitle
            // attribute of SEARCH_PAGE overrides, and it shares the banner's visibility attribute.
            TalledorLabel l_FrontMatterSearchTabTitle = i_Designer.GetTitle1("255255255");
            l_FrontMatterSearchTabTitle.Zorder = 48;
            l_FrontMatterSearchTabTitle.Left = l_FrontMatterSearchTabShape.Left;
            l_FrontMatterSearchTabTitle.Height = l_FrontMatterSearchTabTitle.FontSize;
            l_FrontMatterSearchTabTitle.Top = l_FrontMatterSearchTabShape.Top + (l_FrontMatterSearchTabShape.Height / 2 - l_FrontMatterSearchTabTitle.Height / 2);
            l_FrontMatterSearchTabTitle.Width = l_FrontMatterSearchTabShape.Width;
            l_FrontMatterSearchTabTitle.Visible = VisiblityEnum.visible;
            l_FrontMatterSearchTabTitle.Caption = "FRONT MATTER SEARCH";
            l_FrontMatterSearchTabTitle.RecordSet = l_SearchPageRS;
            l_FrontMatterSearchTabTitle.Id = "0";
            l_FrontMatterSearchTabTitle.AddAttribute("Visible", "FrontMatterSearchTabVisibility");
            l_FrontMatterSearchTabTitle.AddAttribute("Caption", "FrontMatterSearchTabTitle");
            l_Template.AddObject(l_FrontMatterSearchTabTitle);

            //--------------------------------------------------------
            // Create the 4 fields
            //--------------------------------------------------------
            String[] l_FieldCaption = new String[4] { "ATA", "Message", "Source", "Panel Designation" };
            TextPadIndexEnum[] l_TextPadIndex = new TextPadIndexEnum[4] { 
                TextPadIndexEnum.SEARCH_ALL_ATA, 
                TextPadIndexEnum.SEARCH_ALL_TROUBLE_CODE, 
                TextPadIndexEnum.SEARCH_ALL_PART_NO, 
                TextPadIndexEnum.SEARCH_ALL_FIN 
            };
            // The running y for the field column starts ElementSpacing below the separator's
            // bottom.
            int l_Y = l_Separator.Top + l_Separator.Height + i_Designer.ElementSpacing;
            for (int i = 0; i < 4; i++)
            {
                //field legend/title
                TalledorLabel l_FieldCaptionShape = i_Designer.GetLabel(i_Designer.Color_Label);
                // The caption font is 1.5 times the designer's label size, truncated, and the
                // caption height equals that font size.
                l_FieldCaptionShape.FontSize = (int)(l_FieldCaptionShape.FontSize * 1.5);
                l_FieldCaptionShape.Zorder = 43;
                l_FieldCaptionShape.Height = l_FieldCaptionShape.FontSize;
                l_FieldCaptionShape.Top = l_Y + i_Designer.CommonMargin;
                l_FieldCaptionShape.Width = l_Width;
                l_FieldCaptionShape.Left = i_Designer.CommonMargin;
                l_FieldCaptionShape.TextAlign = TextAlign.LeftAligned;
                l_FieldCaptionShape.Visible = VisiblityEnum.visible;
                l_FieldCaptionShape.FontStyle = FontStyleEnum.bold;
                l_FieldCaptionShape.Caption = l_FieldCaption[i];
                l_FieldCaptionShape.RecordSet = l_SearchPageRS;
                l_FieldCaptionShape.Id = "0";
                // Field n (1 to 4) binds FieldCaption_n, FieldValue_n and FieldHelp_n for its
                // texts, while caption, value, border and help all share FieldVisibility_n, so a
                // field shows or hides as a whole.
                l_FieldCaptionShape.AddAttribute("Caption", "FieldCaption_" + (i + 1).ToString());
                l_FieldCaptionShape.AddAttribute("Visible", "FieldVisibility_" + (i + 1).ToString());
                l_Template.AddObject(l_FieldCaptionShape);
                //field value
                TalledorTextPad l_FieldValueShape = new TalledorTextPad();
                l_FieldValueShape.Zorder = 43;
                l_FieldValueShape.Index = (int)l_TextPadIndex[i];
                // The input box is one designer unit high and sits a quarter unit below the
                // caption.
                l_FieldValueShape.Height = i_Designer.UnitToPixels(1.0F);
                l_FieldValueShape.Top = l_FieldCaptionShape.Top
                    + l_FieldCaptionShape.Height + (int)i_Designer.UnitToPixels(0.25F);
                l_FieldValueShape.Width = l_Width;
                l_FieldValueShape.Left = i_Designer.CommonMargin;
                l_FieldValueShape.BackColor = "255255255";
                l_FieldValueShape.FontSize = (int)i_Designer.UnitToPixels(1);
                l_FieldValueShape.Visible = VisiblityEnum.visible;
                l_FieldValueShape.FontName = "Verdana";
                l_FieldValueShape.FontStyle = FontStyleEnum.normal;
                l_FieldValueShape.TextAlign = TextAlign.LeftAligned;
                l_FieldValueShape.Caption = "";
                l_FieldValueShape.RecordSet = l_SearchPageRS;
                l_FieldValueShape.Id = "0";
                l_FieldValueShape.AddAttribute("Caption", "FieldValue_" + (i + 1).ToString());
                l_FieldValueShape.AddAttribute("Visible", "FieldVisibility_" + (i + 1).ToString());
                l_Template.AddObject(l_FieldValueShape);
                //field value border
                TalledorLabel l_Border = new TalledorLabel();
                // The border is one z level under the text pad and one pixel larger on every side,
                // so only a 1-pixel frame shows around the box.
                l_Border.Zorder = l_FieldValueShape.Zorder - 1;
                l_Border.Height = l_FieldValueShape.Height + 2;
                l_Border.Top = l_FieldValueShape.Top - 1;
                l_Border.Width = l_FieldValueShape.Width + 2;
                l_Border.Left = l_FieldValueShape.Left - 1;
                l_Border.Visible = VisiblityEnum.visible;
                l_Border.BackColor = i_Designer.Color_Borders;
                l_Border.RecordSet = l_SearchPageRS;
                l_Border.Id = "0";
                l_Border.AddAttribute("Visible", "FieldVisibility_" + (i + 1).ToString());
                l_Template.AddObject(l_Border);
                //field help
                TalledorLabel l_FieldHelp = i_Designer.GetLabel(i_Designer.Color_Label);
                l_FieldHelp.Zorder = 43;
                l_FieldHelp.FontSize = l_FieldCaptionShape.FontSize;
                // The help area is two font lines high and sits a quarter unit below the border.
                l_FieldHelp.Height = l_FieldHelp.FontSize * 2;
                l_FieldHelp.Top = l_Border.Top
                    + l_Border.Height + (int)i_Designer.UnitToPixels(0.25F);
                l_FieldHelp.Width = l_Width;
                l_FieldHelp.Left = i_Designer.CommonMargin;
                l_FieldHelp.TextAlign = TextAlign.LeftAligned;
                l_FieldHelp.Visible = VisiblityEnum.visible;
                l_FieldHelp.FontStyle = FontStyleEnum.italic;
                l_FieldHelp.Caption = "Help Message";
                l_FieldHelp.RecordSet = l_SearchPageRS;
                l_FieldHelp.Id = "0";
                l_FieldHelp.AddAttribute("Caption", "FieldHelp_" + (i + 1).ToString());
                l_FieldHelp.AddAttribute("Visible", "FieldVisibility_" + (i + 1).ToString());
                l_Template.AddObject(l_FieldHelp);


                // The next field's caption adds CommonMargin to this value, so fields are
                // separated by that margin.
                l_Y = l_FieldHelp.Top + l_FieldHelp.Height;
            }

            //--------------------------------------------------------
            // Create the 'Search' button
            //--------------------------------------------------------
            TalledorLabel l_ButtonShape = new TalledorLabel();
            l_ButtonShape.Zorder = 43;
            // The button leaves a gap of one tab height below the last help line and is as tall as
            // a tab.
            l_ButtonShape.Top = l_Y + l_Height;
            l_ButtonShape.Height = l_Height;
            l_ButtonShape.Left = i_Designer.CommonMargin;
            l_ButtonShape.Width = l_Width;
            l_ButtonShape.Visible = VisiblityEnum.visible;
            l_ButtonShape.BackColor = i_Designer.Color_Accent;
            l_Template.AddObject(l_ButtonShape);

            TalledorLabel l_ButtonTitle = i_Designer.GetTitle2("255255255");
            l_ButtonTitle.Zorder = 44;
            l_ButtonTitle.Top = l_ButtonShape.Top + (l_ButtonShape.Height / 2 - l_ButtonTitle.Height / 2);
            // The title occupies the right half of the button, starting ElementSpacing past its
            // centre; the icon sits to its left, so icon and text meet around the centre line.
            l_ButtonTitle.Left = l_ButtonShape.Left + l_ButtonShape.Width / 2 + i_Designer.ElementSpacing;
            l_ButtonTitle.Width = l_ButtonShape.Width / 2 - i_Designer.ElementSpacing;
            l_ButtonTitle.Visible = VisiblityEnum.visible;
            l_ButtonTitle.TextAlign = TextAlign.LeftAligned;
            l_ButtonTitle.Caption = "";
            l_ButtonTitle.RecordSet = l_IHMRS;
            l_ButtonTitle.Id = "0";
            l_ButtonTitle.AddAttribute("Caption", "SearchButton");
            l_Template.AddObject(l_ButtonTitle);

            TalledorPicture l_icon = new TalledorPicture();
            l_icon.Zorder = 44;
            l_icon.Height = i_Designer.UnitToPixels(1.25);
            l_icon.Width = l_icon.Height;
            // The icon's right edge is ElementSpacing left of the title; e.g. a title left of 520,
            // a spacing of 8 and an icon width of 30 give an icon left of 482.
            l_icon.Left = l_ButtonTitle.Left - i_Designer.ElementSpacing - l_icon.Width;
            l_icon.Top = l_ButtonShape.Top + (l_ButtonShape.Height / 2 - l_icon.Height / 2);
            l_icon.BackGroundType = BackGroundTypeEnum.transparent;
            // The icon file comes from the device resources folder, not from the designer output
            // path.
            l_icon.FilePath = Path.Combine(Ressources.DevicePath, "Icons_search.apc");
            l_Template.AddObject(l_icon);

            //--------------------------------------------------------
            // Create the search button Shunt
            //--------------------------------------------------------
            TalledorLabel l_Shunt = new TalledorLabel();
            l_Shunt.Zorder = 45;
            l_Shunt.Id = "0";
            l_Shunt.Top = l_ButtonShape.Top;
            l_Shunt.Height = l_ButtonShape.Height;
            l_Shunt.Left = l_ButtonShape.Left;
            l_Shunt.Width = l_ButtonShape.Width;
            l_Shunt.BackGroundType = BackGroundTypeEnum.transparent;
            l_Shunt.ActionType = ActionNameEnum.EXECUTE;
            l_Shunt.ProcessName = "SEARCH";
            l_Shunt.RecordSet = l_SearchPageRS;
            l_Shunt.AddAttribute("PageName", "SearchActionId");
            l_Template.AddObject(l_Shunt);
            //-------------------------------------------------------
            // Insert the popup definition to ihm_layout
            //-------------------------------------------------------
            ErrorPopup.AddToService(l_Template, i_Designer);

            //-------------------------------------------------------
            // Save the template
            //-------------------------------------------------------
            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
}
