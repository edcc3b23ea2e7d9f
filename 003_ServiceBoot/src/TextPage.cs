/*
 * Assembles one text or picture page of a service template. Six shared recordsets are registered
 * first. A switch on i_page then adds that page kind's layout, combining a scrolling load, an
 * invisible label whose geometry and style come from TEXT_TEXT records, a fixed set of inline
 * picture slots, picture structures, message pads and action bars in different ways per case.
 * Widths are derived from the designer and from barwidth, which some cases narrow before handing
 * it on. For every page kind the error popup is added last, after the switch.
 */
using System;
using System.Collections.Generic;

namespace ServiceBoot
{
    /// <summary>
    /// Static and stateless; everything it creates goes into the template passed to each call.
    /// </summary>
    public static class TextPage
    {
        /// <summary>
        /// The six recordsets are registered before the switch so any object in a case can bind to
        /// them; Pic_List is the only recordset added inside a case.
        /// </summary>
        public static void AddToService(Template i_Template, DeviceDesigner i_Designer, TextPageEnum i_page)
        {
            // Count of inline picture slots in the text layouts; slots get Ids "0" to "99", so
            // only that many INLINE_PICTURES records can have a slot with a matching Id.
            int l_NumberOfObjects = 100;

            // Read by the hidden message pad of the picture layouts, which takes its caption from
            // record id 0.
            TalledorRecordSet l_InteractiveState_RecordSet = new TalledorRecordSet();
            l_InteractiveState_RecordSet.Name = "INTERACTIVE";
            l_InteractiveState_RecordSet.Mode = ModeEnum.REMOTE;
            l_InteractiveState_RecordSet.RecordKey = "id";
            i_Template.AddRecordset(l_InteractiveState_RecordSet);

            // Source of the hidden template label in every text layout; it is the only recordset
            // here in PUSH_SQL mode rather than REMOTE, and it sets no RecordKey.
            TalledorRecordSet l_Text_RecordSet = new TalledorRecordSet();
            l_Text_RecordSet.Name = "TEXT_TEXT";
            l_Text_RecordSet.Mode = ModeEnum.PUSH_SQL;
            // NbStep is the largest int; in OnLineUpdate launch mode Padding copies that same
            // value, and in every other mode Padding is 0.
            l_Text_RecordSet.NbStep = int.MaxValue;
            if (Ressources.SelectedMode == LaunchModeEnum.OnLineUpdate)
                l_Text_RecordSet.Padding = l_Text_RecordSet.NbStep;
            else
                l_Text_RecordSet.Padding = 0;
            i_Template.AddRecordset(l_Text_RecordSet);
            
            // Feeds the inline picture slots through the id key.
            TalledorRecordSet l_InlinePicture_RecordSet = new TalledorRecordSet();
            l_InlinePicture_RecordSet.Name = "INLINE_PICTURES";
            l_InlinePicture_RecordSet.Mode = ModeEnum.REMOTE;
            l_InlinePicture_RecordSet.RecordKey = "id";
            i_Template.AddRecordset(l_InlinePicture_RecordSet);
            
            // Passed to ServicesBuilder.CreatePictureStructure in each layout that builds a
            // picture structure.
            TalledorRecordSet l_Picture_RecordSet = new TalledorRecordSet();
            l_Picture_RecordSet.Name = "TEXT_PICTURE";
            l_Picture_RecordSet.Mode = ModeEnum.REMOTE;
            l_Picture_RecordSet.RecordKey = "id";
            i_Template.AddRecordset(l_Picture_RecordSet);
            
            // Bound to every load's related text pad (fields index and transition) and also handed
            // to CreatePictureStructure.
            TalledorRecordSet l_Load_RecordSet = new TalledorRecordSet();
            l_Load_RecordSet.Name = "LOADS";
            l_Load_RecordSet.Mode = ModeEnum.REMOTE;
            l_Load_RecordSet.RecordKey = "id";
            i_Template.AddRecordset(l_Load_RecordSet);

            // Source for the job card save icon and message pad, both bound to record id 0.
            TalledorRecordSet l_JobCommentNavigation_RecordSet = new TalledorRecordSet();
            l_JobCommentNavigation_RecordSet.Name = "JOB_CARDS_COMMENT";
            l_JobCommentNavigation_RecordSet.Mode = ModeEnum.REMOTE;
            l_JobCommentNavigation_RecordSet.RecordKey = "id";
            i_Template.AddRecordset(l_JobCommentNavigation_RecordSet);
            
            // Z-order 25 is the base for the main loads and 35 is their Range; the job card
            // message pad and save icon sit above the base at 45 and 47.
            int l_BaseZOrder = 25;
            int l_LoadZOrder = 35;
            // Width handed to ActionBar and CreatePictureStructure; it starts at the full designer
            // width, and only Text_PictureSplit, hightLights and Jobcard_Text_Picture change it
            // before use.
            int barwidth = i_Designer.Width;

            // Set before the switch so every page kind, including a value with no case, gets the
            // same page background.
            i_Template.Page.Backcolor = "255255255";
            // An i_page value with no matching case adds no layout objects; the recordsets above
            // and the error popup below are still added.
            switch (i_page)
            {
                // Text only: a full-width load between header and action bar, the hidden template
                // label, the picture slots and a text action bar.
                case TextPageEnum.Text_Alone:
                    #region
                    {
                        int l_LoadLeft = 0;

                        TalledorLoad l_Load = new TalledorLoad();
                        l_Load.Zorder = l_BaseZOrder;
                        l_Load.Range = l_LoadZOrder;
                        l_Load.Left = l_LoadLeft;
                        // The load starts under the header and its height takes off both header
                        // and action bar, e.g. with Height 800, HeaderHeight 60 and
                        // ActionBarHeight 80 it is 660 pixels tall.
                        l_Load.Top = (int)i_Designer.HeaderHeight;
                        l_Load.Width = (int)i_Designer.Width;
                        l_Load.Height = (int)i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight;
                        l_Load.ScrollBarColor = color.Color_ScrollBar;
                        l_Load.Type = LoadTypeEnum.TEXT_PAD;
                        l_Load.Index = 7;
                        l_Load.Visible = VisiblityEnum.visible;
                        l_Load.ScrollBarHeight = "1";
                        // The related text pad takes its Index and Caption from the LOADS fields
                        // index and transition.
                        l_Load.RelatedTextPad.RecordSet = l_Load_RecordSet;
                        l_Load.RelatedTextPad.AddAttribute("Index", "index");
                        l_Load.RelatedTextPad.AddAttribute("Caption", "transition");
                        i_Template.AddObject(l_Load);

                        // Hidden template label with no fixed geometry: position, size, font,
                        // colors, action, process, page name, Z-order and visibility all come from
                        // TEXT_TEXT fields.
                        TalledorLabel l_Label = new TalledorLabel();
                        l_Label.Visible = VisiblityEnum.invisible;
                        l_Label.RecordSet = l_Text_RecordSet;
                        l_Label.AddAttribute("Caption", "caption");
                        l_Label.AddAttribute("Left", "left");
                        l_Label.AddAttribute("Top", "top");
                        l_Label.AddAttribute("Width", "width");
                        l_Label.AddAttribute("Height", "height");
                        l_Label.AddAttribute("FontName", "fontname");
                        l_Label.AddAttribute("FontSize", "fontsize");
                        l_Label.AddAttribute("FontStyle", "fontstyle");
                        l_Label.AddAttribute("TextAlign", "textalign");
                        l_Label.AddAttribute("ForeColor", "forecolor");
                        l_Label.AddAttribute("BackColor", "backcolor");
                        l_Label.AddAttribute("BackgroundType", "backgroundtype");
                        l_Label.AddAttribute("Action", "action");
                        l_Label.AddAttribute("ServiceName", "process");
                        l_Label.AddAttribute("PageName", "senderid");
                        l_Label.AddAttribute("Z-Order", "zorder");
                        l_Label.AddAttribute("Visible", "visible");
                        i_Template.AddObject(l_Label);

                        // Adds the hidden picture slots with Ids "0" to "99"; each takes position,
                        // size, Z-order, image and visibility from the INLINE_PICTURES fields.
                        for (int i = 0; i < l_NumberOfObjects; i++)
                        {
                            TalledorPicture l_InlinePicture = new TalledorPicture();
                            l_InlinePicture.Visible = VisiblityEnum.invisible;
                            l_InlinePicture.Id = (i).ToString();
                            l_InlinePicture.RecordSet = l_InlinePicture_RecordSet;
                            l_InlinePicture.AddAttribute("Left", "left");
                            l_InlinePicture.AddAttribute("Top", "top");
                            l_InlinePicture.AddAttribute("Width", "width");
                            l_InlinePicture.AddAttribute("Height", "height");
                            l_InlinePicture.AddAttribute("Z-Order", "zorder");
                            l_InlinePicture.AddAttribute("Picture", "picture");
                            l_InlinePicture.AddAttribute("Visible", "visible");
                            i_Template.AddObject(l_InlinePicture);
                        }

                        // The action bar spans barwidth, the full width here; CreateTextBar gets
                        // false, while the split layouts pass true.
                        ActionBar bar = new ActionBar(i_Template, i_Designer, barwidth);
                        bar.CreateTextBar(false);
                        break;
                    }
                #endregion
                // Picture only: CreatePictureStructure fills the full barwidth with false as its
                // last argument; only Picture_FullScreen passes true.
                case TextPageEnum.Picture_Alone:
                    {                        
                        ServicesBuilder.CreatePictureStructure(i_Template, l_Picture_RecordSet, l_Load_RecordSet, barwidth, i_Designer, false);

                        // Hidden 10 by 10 text pad at the origin with Z-order 0 and Index 20, its
                        // caption bound to INTERACTIVE record 0; every layout that builds a
                        // picture structure adds this same pad.
                        TalledorTextPad l_Message = new TalledorTextPad();
                        l_Message.Zorder = 0;
                        l_Message.Index = 20;
                        l_Message.Height = 10;
                        l_Message.Top = 0;
                        l_Message.Width = 10;
                        l_Message.Left = 0;
                        l_Message.Visible = VisiblityEnum.invisible;
                        l_Message.Caption = "";
                        l_Message.RecordSet = l_InteractiveState_RecordSet;
                        l_Message.Id = "0";
                        l_Message.AddAttribute("Caption", "caption");
                        i_Template.AddObject(l_Message);

                        // Picture action bar over the full width, again with the flag false.
                        ActionBar bar = new ActionBar(i_Template, i_Designer, barwidth);
                        bar.CreatePictureBar(false);
                        break;
                    }
                // Text on the left 70 percent, with a column of picture list entries on the right
                // 30 percent.
                case TextPageEnum.Text_PictureList:
                    #region
                    {
                        int l_LoadLeft = 0;

                        TalledorLoad l_Load = new TalledorLoad();
                        l_Load.Zorder = l_BaseZOrder;
                        l_Load.Range = l_LoadZOrder;
                        l_Load.Left = l_LoadLeft;
                        l_Load.Top = (int)i_Designer.HeaderHeight;
                        // Same load as Text_Alone but narrowed to 70 percent of the total width,
                        // and with ScrollBarHeight "0" where most other text loads use "1".
                        l_Load.Width = i_Designer.PercentTotalWidthToPixels(70);
                        l_Load.Height = (int)i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight;
                        l_Load.ScrollBarColor = color.Color_ScrollBar;
                        l_Load.Type = LoadTypeEnum.TEXT_PAD;
                        l_Load.Index = 7;
                        l_Load.Visible = VisiblityEnum.visible;
                        l_Load.ScrollBarHeight = "0";
                        l_Load.RelatedTextPad.RecordSet = l_Load_RecordSet;
                        l_Load.RelatedTextPad.AddAttribute("Index", "index");
                        l_Load.RelatedTextPad.AddAttribute("Caption", "transition");
                        i_Template.AddObject(l_Load);

                        TalledorLabel l_Label = new TalledorLabel();
                        l_Label.Visible = VisiblityEnum.invisible;
                        l_Label.RecordSet = l_Text_RecordSet;
                        l_Label.AddAttribute("Caption", "caption");
                        l_Label.AddAttribute("Left", "left");
                        l_Label.AddAttribute("Top", "top");
                        l_Label.AddAttribute("Width", "width");
                        l_Label.AddAttribute("Height", "height");
                        l_Label.AddAttribute("FontName", "fontname");
                        l_Label.AddAttribute("FontSize", "fontsize");
                        l_Label.AddAttribute("FontStyle", "fontstyle");
                        l_Label.AddAttribute("TextAlign", "textalign");
                        l_Label.AddAttribute("ForeColor", "forecolor");
                        l_Label.AddAttribute("BackColor", "backcolor");
                        l_Label.AddAttribute("BackgroundType", "backgroundtype");
                        l_Label.AddAttribute("Action", "action");
                        l_Label.AddAttribute("ServiceName", "process");
                        l_Label.AddAttribute("PageName", "senderid");
                        l_Label.AddAttribute("Z-Order", "zorder");
                        l_Label.AddAttribute("Visible", "visible");
                        i_Template.AddObject(l_Label);

                        for (int i = 0; i < l_NumberOfObjects; i++)
                        {
                            TalledorPicture l_InlinePicture = new TalledorPicture();
                            l_InlinePicture.Visible = VisiblityEnum.invisible;
                            l_InlinePicture.Id = (i).ToString();
                            l_InlinePicture.RecordSet = l_InlinePicture_RecordSet;
                            l_InlinePicture.AddAttribute("Left", "left");
                            l_InlinePicture.AddAttribute("Top", "top");
                            l_InlinePicture.AddAttribute("Width", "width");
                            l_InlinePicture.AddAttribute("Height", "height");
                            l_InlinePicture.AddAttribute("Z-Order", "zorder");
                            l_InlinePicture.AddAttribute("Picture", "picture");
                            l_InlinePicture.AddAttribute("Visible", "visible");
                            i_Template.AddObject(l_InlinePicture);
                        }
                        //Pictures Selection List

                        TalledorRecordSet l_PicList_RecordSet = new TalledorRecordSet();
                        // Created and registered only in this layout; the list entries below bind
                        // to it.
                        l_PicList_RecordSet.Name = "Pic_List";
                        l_PicList_RecordSet.Mode = ModeEnum.REMOTE;
                        l_PicList_RecordSet.RecordKey = "id";
                        i_Template.AddRecordset(l_PicList_RecordSet);

                        // Index 2 for the right-hand load, where the main text loads use 7 or 42.
                        int index = 2;

                        // Right-hand load with Z-order 70 and Range 5, starting where the text
                        // load ends at 70 percent and taking the remaining 30 percent.
                        TalledorLoad l_LoadImage = new TalledorLoad();
                        l_LoadImage.Zorder = 70;
                        l_LoadImage.Range = 5;
                        l_LoadImage.Left = i_Designer.PercentTotalWidthToPixels(70);
                        l_LoadImage.Top = i_Designer.HeaderBottom;
                        l_LoadImage.Width = i_Designer.PercentTotalWidthToPixels(30);
                        // Only HeaderHeight is taken off here, with no action bar height, unlike
                        // the text load beside it.
                        l_LoadImage.Height = (int)i_Designer.Height - i_Designer.HeaderHeight;
                        l_LoadImage.ScrollBarColor = color.Color_ScrollBar;
                        l_LoadImage.Type = LoadTypeEnum.TEXT_PAD;
                        l_LoadImage.Index = index;
                        l_LoadImage.Visible = VisiblityEnum.visible;
                        l_LoadImage.ScrollBarHeight = "0";
                        l_LoadImage.RelatedTextPad.RecordSet = l_Load_RecordSet;
                        l_LoadImage.RelatedTextPad.AddAttribute("Index", "index");
                        l_LoadImage.RelatedTextPad.AddAttribute("Caption", "transition");
                        i_Template.AddObject(l_LoadImage);

                        // Running top for the list entries, starting at the column load's top.
                        int l_TopImagesButtons = l_LoadImage.Top;

                        // Runs i from 0 to 10 inclusive, so 11 entries are added with i as their
                        // object number; each call's returned height moves the running top down so
                        // the next entry starts below it.
                        for (int i = 0; i <= 10; i++)
                        {
                            //Add one element at a time and keep its relative position in mind in order to shape the load properly
                            l_TopImagesButtons += PicListSelector.AddToService
                                                   (i_Designer, i_Template, l_PicList_RecordSet, i,
                                                    l_LoadImage.Zorder, l_TopImagesButtons,
                                                    l_LoadImage.Left, l_LoadImage.Width);
                        }
                        #region LoadBtusList

                        // The bar gets 70 percent of the width directly rather than barwidth, so
                        // it spans only the text pane; Sep_Ecran is called once the text bar is
                        // built.
                        ActionBar bar = new ActionBar(i_Template, i_Designer, i_Designer.PercentTotalWidthToPixels(70));
                        bar.CreateTextBar(false);
                        bar.Sep_Ecran();
                        #endregion

                        #endregion

                        break;
                    }

                // Side by side halves: the text load on the left and a picture structure over
                // barwidth, which is halved first.
                case TextPageEnum.Text_PictureSplit:
                    #region
                    {
                        int l_LoadLeft = 0;
                        // Integer division, so a width of 1001 gives 500; the picture structure
                        // and the action bar below both read this value.
                        barwidth = i_Designer.Width / 2;

                        TalledorLoad l_Load = new TalledorLoad();
                        l_Load.Zorder = l_BaseZOrder;
                        l_Load.Range = l_LoadZOrder;
                        l_Load.Left = l_LoadLeft;
                        l_Load.Top = (int)i_Designer.HeaderHeight;
                        l_Load.Width = i_Designer.PercentTotalWidthToPixels(50);
                        // Height leaves room for header and action bar as in Text_Alone, and the
                        // width is 50 percent of the total width.
                        l_Load.Height = (int)i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight;
                        l_Load.ScrollBarColor = color.Color_ScrollBar;
                        l_Load.Type = LoadTypeEnum.TEXT_PAD;
                        l_Load.Index = 7;
                        l_Load.Visible = VisiblityEnum.visible;
                        l_Load.ScrollBarHeight = "1";
                        l_Load.RelatedTextPad.RecordSet = l_Load_RecordSet;
                        l_Load.RelatedTextPad.AddAttribute("Index", "index");
                        l_Load.RelatedTextPad.AddAttribute("Caption", "transition");
                        // Text_PictureSplit is the only layout here that turns on the zoom factor
                        // for its load.
                        l_Load.ZoomFactor = true;
                        // Zoom pad index is derived from the load index: 7 * 100 = 700.
                        l_Load.IndexZoomFactor = l_Load.Index * 100;
                        l_Load.ZoomFactorTextPad.RecordSet = l_Load_RecordSet;
                        l_Load.ZoomFactorTextPad.AddAttribute("Index", "index");
                        l_Load.ZoomFactorTextPad.AddAttribute("Caption", "transition");
                        // Like the related pad, the zoom pad is bound to LOADS, but it also gets a
                        // fixed starting caption of two semicolon-separated values.
                        l_Load.ZoomFactorTextPad.Caption = "0.75;2.0";
                        i_Template.AddObject(l_Load);

                        TalledorLabel l_Label = new TalledorLabel();
                        l_Label.Visible = VisiblityEnum.invisible;
                        l_Label.RecordSet = l_Text_RecordSet;
                        l_Label.AddAttribute("Caption", "caption");
                        l_Label.AddAttribute("Left", "left");
                        l_Label.AddAttribute("Top", "top");
                        l_Label.AddAttribute("Width", "width");
                        l_Label.AddAttribute("Height", "height");
                        l_Label.AddAttribute("FontName", "fontname");
                        l_Label.AddAttribute("FontSize", "fontsize");
                        l_Label.AddAttribute("FontStyle", "fontstyle");
                        l_Label.AddAttribute("TextAlign", "textalign");
                        l_Label.AddAttribute("ForeColor", "forecolor");
                        l_Label.AddAttribute("BackColor", "backcolor");
                        l_Label.AddAttribute("BackgroundType", "backgroundtype");
                        l_Label.AddAttribute("Action", "action");
                        l_Label.AddAttribute("ServiceName", "process");
                        l_Label.AddAttribute("PageName", "senderid");
                        l_Label.AddAttribute("Z-Order", "zorder");
                        l_Label.AddAttribute("Visible", "visible");
                        i_Template.AddObject(l_Label);

                        for (int i = 0; i < l_NumberOfObjects; i++)
                        {
                            TalledorPicture l_InlinePicture = new TalledorPicture();
                            l_InlinePicture.Visible = VisiblityEnum.invisible;
                            l_InlinePicture.Id = (i).ToString();
                            l_InlinePicture.RecordSet = l_InlinePicture_RecordSet;
                            l_InlinePicture.AddAttribute("Left", "left");
                            l_InlinePicture.AddAttribute("Top", "top");
                            l_InlinePicture.AddAttribute("Width", "width");
                            l_InlinePicture.AddAttribute("Height", "height");
                            l_InlinePicture.AddAttribute("Z-Order", "zorder");
                            l_InlinePicture.AddAttribute("Picture", "picture");
                            l_InlinePicture.AddAttribute("Visible", "visible");
                            i_Template.AddObject(l_InlinePicture);
                        }

                        // Built after the text objects and given the halved barwidth.
                        ServicesBuilder.CreatePictureStructure(i_Template, l_Picture_RecordSet, l_Load_RecordSet, barwidth, i_Designer, false);

                        TalledorTextPad l_Message = new TalledorTextPad();
                        l_Message.Zorder = 0;
                        l_Message.Index = 20;
                        l_Message.Height = 10;
                        l_Message.Top = 0;
                        l_Message.Width = 10;
                        l_Message.Left = 0;
                        l_Message.Visible = VisiblityEnum.invisible;
                        l_Message.Caption = "";
                        l_Message.RecordSet = l_InteractiveState_RecordSet;
                        l_Message.Id = "0";
                        l_Message.AddAttribute("Caption", "caption");
                        i_Template.AddObject(l_Message);

                        #region TextActionBar

                        // One ActionBar instance builds both the text and the picture controls,
                        // both with the flag true, and then Sep_Ecran is called.
                        ActionBar bar = new ActionBar(i_Template, i_Designer, barwidth);
                        bar.CreateTextBar(true);
                        bar.CreatePictureBar(true);
                        bar.Sep_Ecran();
                        #endregion
                        break;
                    }
                #endregion
                // Highlights: a text load over the right two thirds with the hidden template
                // label, but no picture slots and no action bar.
                case TextPageEnum.hightLights:
                    #region
                    {
                        int l_LoadLeft = 0;
                        // Integer thirds: with Width 1000 the load starts at 333 and barwidth
                        // becomes 333 * 2 = 666, since the division runs before the
                        // multiplication.
                        l_LoadLeft = i_Designer.Width / 3;
                        barwidth = i_Designer.Width / 3 * 2;
                        TalledorLoad l_Load = new TalledorLoad();
                        l_Load.Zorder = l_BaseZOrder;
                        l_Load.Range = l_LoadZOrder;
                        l_Load.Left = l_LoadLeft;
                        l_Load.Top = (int)i_Designer.HeaderHeight;
                        l_Load.Width = barwidth;
                        // No action bar height is taken off, since this layout adds no action
                        // bar.
                        l_Load.Height = (int)i_Designer.Height - i_Designer.HeaderHeight;
                        l_Load.ScrollBarColor = color.Color_ScrollBar;
                        l_Load.Type = LoadTypeEnum.TEXT_PAD;
                        l_Load.Index = 7;
                        l_Load.Visible = VisiblityEnum.visible;
                        l_Load.ScrollBarHeight = "1";
                        l_Load.RelatedTextPad.RecordSet = l_Load_RecordSet;
                        l_Load.RelatedTextPad.AddAttribute("Index", "index");
                        l_Load.RelatedTextPad.AddAttribute("Caption", "transition");
                        i_Template.AddObject(l_Load);

                        TalledorLabel l_Label = new TalledorLabel();
                        l_Label.Visible = VisiblityEnum.invisible;
                        l_Label.RecordSet = l_Text_RecordSet;
                        // The template label gets a fixed Left of one third of the width as well
                        // as a Left attribute bound to the left field.
                        l_Label.Left = i_Designer.Width / 3;
                        l_Label.AddAttribute("Caption", "caption");
                        l_Label.AddAttribute("Left", "left");
                        l_Label.AddAttribute("Top", "top");
                        l_Label.AddAttribute("Width", "width");
                        l_Label.AddAttribute("Height", "height");
                        l_Label.AddAttribute("FontName", "fontname");
                        l_Label.AddAttribute("FontSize", "fontsize");
                        l_Label.AddAttribute("FontStyle", "fontstyle");
                        l_Label.AddAttribute("TextAlign", "textalign");
                        l_Label.AddAttribute("ForeColor", "forecolor");
                        l_Label.AddAttribute("BackColor", "backcolor");
                        l_Label.AddAttribute("BackgroundType", "backgroundtype");
                        l_Label.AddAttribute("Action", "action");
                        l_Label.AddAttribute("ServiceName", "process");
                        l_Label.AddAttribute("PageName", "senderid");
                        l_Label.AddAttribute("Z-Order", "zorder");
                        l_Label.AddAttribute("Visible", "visible");

                        i_Template.AddObject(l_Label);

                        break;
                    }
                #endregion
                // Full-screen text: the load covers the whole designer area, header included; the
                // template label, the picture slots and the retract button follow, with no action
                // bar.
                case TextPageEnum.Text_FullScreen:
                    #region
                    {
                        int l_LoadLeft = 0;

                        TalledorLoad l_Load = new TalledorLoad();
                        l_Load.Zorder = l_BaseZOrder;
                        l_Load.Range = l_LoadZOrder;
                        l_Load.Left = l_LoadLeft;
                        // Top 0 and the full Height, where the other text loads start under the
                        // header.
                        l_Load.Top = 0;
                        l_Load.Width = i_Designer.Width;
                        l_Load.Height = i_Designer.Height;
                        l_Load.ScrollBarColor = color.Color_ScrollBar;
                        l_Load.Type = LoadTypeEnum.TEXT_PAD;
                        l_Load.Index = 7;
                        l_Load.Visible = VisiblityEnum.visible;
                        l_Load.ScrollBarHeight = "1";
                        l_Load.RelatedTextPad.RecordSet = l_Load_RecordSet;
                        l_Load.RelatedTextPad.AddAttribute("Index", "index");
                        l_Load.RelatedTextPad.AddAttribute("Caption", "transition");
                        i_Template.AddObject(l_Load);

                        TalledorLabel l_Label = new TalledorLabel();
                        l_Label.Visible = VisiblityEnum.invisible;
                        l_Label.RecordSet = l_Text_RecordSet;
                        l_Label.AddAttribute("Caption", "caption");
                        l_Label.AddAttribute("Left", "left");
                        l_Label.AddAttribute("Top", "top");
                        l_Label.AddAttribute("Width", "width");
                        l_Label.AddAttribute("Height", "height");
                        l_Label.AddAttribute("FontName", "fontname");
                        l_Label.AddAttribute("FontSize", "fontsize");
                        l_Label.AddAttribute("FontStyle", "fontstyle");
                        l_Label.AddAttribute("TextAlign", "textalign");
                        l_Label.AddAttribute("ForeColor", "forecolor");
                        l_Label.AddAttribute("BackColor", "backcolor");
                        l_Label.AddAttribute("BackgroundType", "backgroundtype");
                        l_Label.AddAttribute("Action", "action");
                        l_Label.AddAttribute("ServiceName", "process");
                        l_Label.AddAttribute("PageName", "senderid");
                        l_Label.AddAttribute("Z-Order", "zorder");
                        l_Label.AddAttribute("Visible", "visible");
                        i_Template.AddObject(l_Label);

                        for (int i = 0; i < l_NumberOfObjects; i++)
                        {
                            TalledorPicture l_InlinePicture = new TalledorPicture();
                            l_InlinePicture.Visible = VisiblityEnum.invisible;
                            l_InlinePicture.Id = (i).ToString();
                            l_InlinePicture.RecordSet = l_InlinePicture_RecordSet;
                            l_InlinePicture.AddAttribute("Left", "left");
                            l_InlinePicture.AddAttribute("Top", "top");
                            l_InlinePicture.AddAttribute("Width", "width");
                            l_InlinePicture.AddAttribute("Height", "height");
                            l_InlinePicture.AddAttribute("Z-Order", "zorder");
                            l_InlinePicture.AddAttribute("Picture", "picture");
                            l_InlinePicture.AddAttribute("Visible", "visible");
                            i_Template.AddObject(l_InlinePicture);
                        }

                        // Added after the text objects here, while Picture_FullScreen adds it
                        // before its picture structure.
                        Fullscreen.addBtnretract(i_Designer, i_Template);
                        break;
                    }
                #endregion
                // Full-screen picture: retract button, then a picture structure built with the
                // flag true, then the hidden message pad; no action bar.
                case TextPageEnum.Picture_FullScreen:
                    {
                        Fullscreen.addBtnretract(i_Designer, i_Template);

                        ServicesBuilder.CreatePictureStructure(i_Template, l_Picture_RecordSet, l_Load_RecordSet, barwidth, i_Designer, true);

                        TalledorTextPad l_Message = new TalledorTextPad();
                        l_Message.Zorder = 0;
                        l_Message.Index = 20;
                        l_Message.Height = 10;
                        l_Message.Top = 0;
                        l_Message.Width = 10;
                        l_Message.Left = 0;
                        l_Message.Visible = VisiblityEnum.invisible;
                        l_Message.Caption = "";
                        l_Message.RecordSet = l_InteractiveState_RecordSet;
                        l_Message.Id = "0";
                        l_Message.AddAttribute("Caption", "caption");
                        i_Template.AddObject(l_Message);
                        break;
                    }

                // Job card text: like Text_Alone but with load Index 42, a save icon and a message
                // pad bound to JOB_CARDS_COMMENT, and the job card action bar; no inline picture
                // slots are created.
                case TextPageEnum.Jobcard_Text_Alone:
                    #region
                    {
                        int l_LoadLeft = 0;

                        TalledorLoad l_Load = new TalledorLoad();
                        l_Load.Zorder = l_BaseZOrder;
                        l_Load.Range = l_LoadZOrder;
                        l_Load.Left = l_LoadLeft;
                        l_Load.Top = (int)i_Designer.HeaderHeight;
                        l_Load.Width = (int)i_Designer.Width;
                        l_Load.Height = (int)i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight;
                        l_Load.ScrollBarColor = color.Color_ScrollBar;
                        l_Load.Type = LoadTypeEnum.TEXT_PAD;
                        l_Load.Index = 42;
                        l_Load.Visible = VisiblityEnum.visible;
                        l_Load.ScrollBarHeight = "1";
                        l_Load.RelatedTextPad.RecordSet = l_Load_RecordSet;
                        l_Load.RelatedTextPad.AddAttribute("Index", "index");
                        l_Load.RelatedTextPad.AddAttribute("Caption", "transition");
                        i_Template.AddObject(l_Load);

                        TalledorLabel l_Label = new TalledorLabel();
                        l_Label.Visible = VisiblityEnum.invisible;
                        l_Label.RecordSet = l_Text_RecordSet;
                        l_Label.AddAttribute("Caption", "caption");
                        l_Label.AddAttribute("Left", "left");
                        l_Label.AddAttribute("Top", "top");
                        l_Label.AddAttribute("Width", "width");
                        l_Label.AddAttribute("Height", "height");
                        l_Label.AddAttribute("FontName", "fontname");
                        l_Label.AddAttribute("FontSize", "fontsize");
                        l_Label.AddAttribute("FontStyle", "fontstyle");
                        l_Label.AddAttribute("TextAlign", "textalign");
                        l_Label.AddAttribute("ForeColor", "forecolor");
                        l_Label.AddAttribute("BackColor", "backcolor");
                        l_Label.AddAttribute("BackgroundType", "backgroundtype");
                        l_Label.AddAttribute("Action", "action");
                        l_Label.AddAttribute("ServiceName", "process");
                        l_Label.AddAttribute("PageName", "senderid");
                        l_Label.AddAttribute("Z-Order", "zorder");
                        l_Label.AddAttribute("Visible", "visible");
                        i_Template.AddObject(l_Label);


                        #region Save Icon
                        // Save icon with Z-order 47, left at two CommonMargins; a click executes
                        // FUNCTION with SenderId 2209.
                        TalledorPicture l_SaveIcon = i_Designer.GetIcons("saveicon.apc");
                        l_SaveIcon.Zorder = l_BaseZOrder + 22;
                        l_SaveIcon.ActionType = ActionNameEnum.EXECUTE;
                        l_SaveIcon.ProcessName = "FUNCTION";
                        l_SaveIcon.SenderId = 2209;
                        l_SaveIcon.Left = i_Designer.CommonMargin * 2;
                        l_SaveIcon.AddAttribute("Top", "top");
                        l_SaveIcon.AddAttribute("Height", "height");
                        // Width is bound to the same height field as Height, so the icon keeps
                        // equal sides.
                        l_SaveIcon.AddAttribute("Width", "height");
                        l_SaveIcon.AddAttribute("Visible", "visible");

                        l_SaveIcon.RecordSet = l_JobCommentNavigation_RecordSet;
                        l_SaveIcon.Id = "0";
                        i_Template.AddObject(l_SaveIcon);

                        #endregion


                        #region Save title

                        // Message pad with Index 49 and Z-order 45, just under the save icon; its
                        // geometry, colors and visibility come from job card record 0.
                        TalledorTextPad l_message = new TalledorTextPad();
                        l_message.Zorder = l_BaseZOrder + 20;
                        l_message.Index = 49;
                        l_message.FontSize = i_Designer.UnitToPixels(1);

                        l_message.RecordSet = l_JobCommentNavigation_RecordSet;
                        l_message.Id = "0";
                        l_message.AddAttribute("Left", "left");
                        l_message.AddAttribute("Top", "top");
                        l_message.AddAttribute("Width", "width");
                        l_message.AddAttribute("Height", "height");
                        l_message.AddAttribute("ForeColor", "forecolor");
                        l_message.AddAttribute("BackColor", "backcolor");
                        l_message.AddAttribute("Visible", "visible");

                        l_message.FontSize = i_Designer.Content2Height;

                        i_Template.AddObject(l_message);

                        #endregion
                        // Job card action bar over the full barwidth.
                        ActionBar bar = new ActionBar(i_Template, i_Designer, barwidth);
                        bar.CreateTextBarTaskJobCards();
                        break;
                    }
                #endregion
                // Job card text with picture: the Jobcard_Text_Alone objects on the left half,
                // plus the picture half as in Text_PictureSplit.
                case TextPageEnum.Jobcard_Text_Picture:
                    #region
                    {
                        
                        int l_LoadLeft = 0;
                        // Halved before use, as in Text_PictureSplit; the picture structure and
                        // the action bar read it.
                        barwidth = i_Designer.Width / 2;

                        TalledorLoad l_Load = new TalledorLoad();
                        l_Load.Zorder = l_BaseZOrder;
                        l_Load.Range = l_LoadZOrder;
                        l_Load.Left = l_LoadLeft;
                        l_Load.Top = (int)i_Designer.HeaderHeight;
                        l_Load.Width = i_Designer.PercentTotalWidthToPixels(50);
                        l_Load.Height = (int)i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight;
                        l_Load.ScrollBarColor = color.Color_ScrollBar;
                        l_Load.Type = LoadTypeEnum.TEXT_PAD;
                        l_Load.Index = 42;
                        l_Load.Visible = VisiblityEnum.visible;
                        l_Load.ScrollBarHeight = "1";
                        l_Load.RelatedTextPad.RecordSet = l_Load_RecordSet;
                        l_Load.RelatedTextPad.AddAttribute("Index", "index");
                        l_Load.RelatedTextPad.AddAttribute("Caption", "transition");
                        i_Template.AddObject(l_Load);

                        TalledorLabel l_Label = new TalledorLabel();
                        l_Label.Visible = VisiblityEnum.invisible;
                        l_Label.RecordSet = l_Text_RecordSet;
                        l_Label.AddAttribute("Caption", "caption");
                        l_Label.AddAttribute("Left", "left");
                        l_Label.AddAttribute("Top", "top");
                        l_Label.AddAttribute("Width", "width");
                        l_Label.AddAttribute("Height", "height");
                        l_Label.AddAttribute("FontName", "fontname");
                        l_Label.AddAttribute("FontSize", "fontsize");
                        l_Label.AddAttribute("FontStyle", "fontstyle");
                        l_Label.AddAttribute("TextAlign", "textalign");
                        l_Label.AddAttribute("ForeColor", "forecolor");
                        l_Label.AddAttribute("BackColor", "backcolor");
                        l_Label.AddAttribute("BackgroundType", "backgroundtype");
                        l_Label.AddAttribute("Action", "action");
                        l_Label.AddAttribute("ServiceName", "process");
                        l_Label.AddAttribute("PageName", "senderid");
                        l_Label.AddAttribute("Z-Order", "zorder");
                        l_Label.AddAttribute("Visible", "visible");
                        i_Template.AddObject(l_Label);


                        #region Save Icon
                        TalledorPicture l_SaveIcon = i_Designer.GetIcons("saveicon.apc");
                        l_SaveIcon.Zorder = l_BaseZOrder + 22;
                        l_SaveIcon.ActionType = ActionNameEnum.EXECUTE;
                        l_SaveIcon.ProcessName = "FUNCTION";
                        l_SaveIcon.SenderId = 2209;
                        l_SaveIcon.Left = i_Designer.CommonMargin * 2;
                        l_SaveIcon.AddAttribute("Top", "top");
                        l_SaveIcon.AddAttribute("Height", "height");
                        l_SaveIcon.AddAttribute("Width", "height");
                        l_SaveIcon.AddAttribute("Visible", "visible");

                        l_SaveIcon.RecordSet = l_JobCommentNavigation_RecordSet;
                        l_SaveIcon.Id = "0";
                        i_Template.AddObject(l_SaveIcon);

                        #endregion

                        #region Save title

                        TalledorTextPad l_message = new TalledorTextPad();
                        l_message.Zorder = l_BaseZOrder + 20;
                        l_message.Index = 49;

                        l_message.RecordSet = l_JobCommentNavigation_RecordSet;
                        l_message.Id = "0";
                        // Here the font size is ElementSpacing plus MinimalMargin, while
                        // Jobcard_Text_Alone ends up with Content2Height.
                        l_message.FontSize = i_Designer.ElementSpacing + i_Designer.MinimalMargin;
                        l_message.AddAttribute("Left", "left");
                        l_message.AddAttribute("Top", "top");
                        l_message.AddAttribute("Width", "width");
                        l_message.AddAttribute("Height", "height");
                        l_message.AddAttribute("ForeColor", "forecolor");
                        l_message.AddAttribute("BackColor", "backcolor");
                        l_message.AddAttribute("Visible", "visible");
                        i_Template.AddObject(l_message);
                        #endregion


                        // The same picture structure call and hidden INTERACTIVE pad as
                        // Text_PictureSplit, over the halved barwidth.
                        ServicesBuilder.CreatePictureStructure(i_Template, l_Picture_RecordSet, l_Load_RecordSet, barwidth, i_Designer, false);

                        TalledorTextPad l_MessageImg = new TalledorTextPad();
                        l_MessageImg.Zorder = 0;
                        l_MessageImg.Index = 20;
                        l_MessageImg.Height = 10;
                        l_MessageImg.Top = 0;
                        l_MessageImg.Width = 10;
                        l_MessageImg.Left = 0;
                        l_MessageImg.Visible = VisiblityEnum.invisible;
                        l_MessageImg.Caption = "";
                        l_MessageImg.RecordSet = l_InteractiveState_RecordSet;
                        l_MessageImg.Id = "0";
                        l_MessageImg.AddAttribute("Caption", "caption");
                        i_Template.AddObject(l_MessageImg);

                        #region TextActionBar

                        // Job card text controls and picture controls on one bar, then Sep_Ecran.
                        ActionBar bar = new ActionBar(i_Template, i_Designer, barwidth);
                        bar.CreateTextBarTaskJobCards();
                        bar.CreatePictureBar(true);
                        bar.Sep_Ecran();
                        #endregion
                        break;
                    }
                #endregion
            }

            #region Error Popup

            // Reached after every case, and for an i_page with no case, so every page built here
            // gets the error popup.
            ErrorPopup.AddToService(i_Template, i_Designer);
            #endregion
        }

    }
}
