/*
 * Builds two parts of a job card screen from positioned labels and pictures added to a Template: a
 * list card in the left third of the device width, and a detail panel across the right two thirds.
 * AddToService lays out one card from a given top and returns its height. Most of the card's
 * elements start invisible and take their caption, picture and visibility from attributes of the
 * passed recordset, grouped under one object Id. Adddetails registers its own recordset and draws
 * an action bar with four icon buttons, three titled sections of rows, and ten repeated assignment
 * rows with Ids 101 to 110. The addBordure overloads draw a framed background that copies a
 * label's geometry one Zorder below it, so they must be called after that label is positioned.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace ServiceBoot
{
    /// <summary>
    /// Holds only static methods and no fields, so each call's layout depends only on its arguments
    /// and on shared static members such as Ressources.DevicePath.
    /// </summary>
    class JobCardSelector
    {
        /// <summary>
        /// Cette fonction ajoute une fiche de travail à la liste du service
        /// </summary>
        /// <param name="i_Designer">L'IHM Designer utilisé</param>
        /// <param name="i_service">Le service actuel</param>
        /// <param name="i_Recordset">Recordset de l'IHM</param>
        /// <param name="i_ObjectID">Object ID</param>
        /// <param name="i_BaseZorder">Zorder de base du pupup</param>
        /// <param name="i_Top">Position haute de la fiche</param>
        /// <param name="i_ProcessName">Process exécuté au clic</param>
        /// <param name="ColorAlt">Couleur de fond alternée</param>
        public static int AddToService(DeviceDesigner i_Designer, Template i_service, TalledorRecordSet i_Recordset, int i_ObjectID, int i_BaseZorder, int i_Top, string i_ProcessName, bool ColorAlt)
        {   string z_Color;

            // calcul des positions (2 tiers)

            int x_Margin = i_Designer.ElementSpacing;
            // Each card column is a third of the device width less two spacings. With Width 900
            // and ElementSpacing 10 this is 300 - 20 = 280, so a full-width label at x_Margin 10
            // spans 10 to 290 inside the 300-wide background.
            int x_Width = i_Designer.Width/3 - (i_Designer.ElementSpacing * 2);

            //JobCardReference

            TalledorLabel l_JobCardReference = i_Designer.GetContent3(i_Designer.Color_Text_Contrast);
            // Through the recordset and the attributes added below, this label's Caption and
            // Visible come from the record fields cardnameList and cardnameList_visible; the
            // Caption and invisible state assigned here are only the build-time values.
            l_JobCardReference.RecordSet = i_Recordset;
            // Every element of the card gets the same Id from i_ObjectID, which ties them all to
            // one object in the recordset, so two cards built with the same i_ObjectID share that
            // Id.
            l_JobCardReference.Id= i_ObjectID.ToString();
            // Card text sits at base+2, above the background at base and below the right border
            // strip at base+3 and the click overlay at base+4.
            l_JobCardReference.Zorder = i_BaseZorder + 2;
            l_JobCardReference.Index = 0;
            // The first row starts MinimalMargin below i_Top, while the background starts exactly
            // at i_Top, so this margin is the card's inner top padding.
            l_JobCardReference.Top = i_Top + i_Designer.MinimalMargin;
            l_JobCardReference.Left = x_Margin;
            l_JobCardReference.Width = x_Width;
            l_JobCardReference.TextAlign = TextAlign.Center;
            l_JobCardReference.Visible = VisiblityEnum.invisible;
            l_JobCardReference.Caption = "148490_12A000-01-1-001";
            l_JobCardReference.AddAttribute("Caption", "cardnameList");
            l_JobCardReference.AddAttribute("Visible", "cardnameList_visible");
            i_service.AddObject(l_JobCardReference);

            //Icon
            TalledorPicture l_StatutIcon = new TalledorPicture();
	
	    // The status icon shares the reference label's Id, Zorder and Top, so it sits on the same
	    // row; its picture is switched by the statuticonList field, and job_noStart is only the
	    // file set at build time.
	    l_StatutIcon.Id = i_ObjectID.ToString();
	    l_StatutIcon.Zorder = l_JobCardReference.Zorder;
            l_StatutIcon.BackGroundType = BackGroundTypeEnum.opaque;
	    l_StatutIcon.Top = l_JobCardReference.Top;
            // Left is x_Width minus IconSize, with no x_Margin, so the icon's right edge falls one
            // ElementSpacing short of the reference label's right edge; with x_Width 280 and
            // IconSize 32 it spans 248 to 280.
            l_StatutIcon.Left = x_Width - i_Designer.IconSize;
            l_StatutIcon.Height = i_Designer.IconSize;
            l_StatutIcon.Width = i_Designer.IconSize;
	    l_StatutIcon.FilePath = Path.Combine(Ressources.DevicePath, "job_noStart.apc");
            l_StatutIcon.RecordSet = i_Recordset;
            l_StatutIcon.Visible =  VisiblityEnum.invisible;
            l_StatutIcon.AddAttribute("Visible", "statuticonList_visible");
            l_StatutIcon.AddAttribute("Picture", "statuticonList");
            i_service.AddObject(l_StatutIcon);

           

            TalledorPicture l_Pending = new TalledorPicture();
            l_Pending.Height = i_Designer.IconSize;
            l_Pending.Width  = i_Designer.IconSize;
            l_Pending.FilePath = Path.Combine(Ressources.DevicePath, "job_pending.png");

            TalledorPicture l_Validated = new TalledorPicture();
            l_Validated.Height = i_Designer.IconSize;
            l_Validated.Width  = i_Designer.IconSize;
            l_Validated.FilePath = Path.Combine(Ressources.DevicePath, "job_Validation.png");

            TalledorPicture l_Waiting = new TalledorPicture();
            l_Waiting.Height = i_Designer.IconSize;
            l_Waiting.Width  = i_Designer.IconSize;
            l_Waiting.FilePath = Path.Combine(Ressources.DevicePath, "job_pause.png");

            // Label 2 JobCardSubject
            TalledorLabel l_JobCardSubject = i_Designer.GetContent3(i_Designer.Color_Text_Contrast);
            l_JobCardSubject.RecordSet = i_Recordset;
            l_JobCardSubject.Id= i_ObjectID.ToString();
            l_JobCardSubject.Zorder = i_BaseZorder + 2;
            l_JobCardSubject.Index = 1;
            // Subject is placed one spacing below the reference label's Bottom, so the reference
            // label's Top and Height must be final before this line.
            l_JobCardSubject.Top = l_JobCardReference.Bottom + i_Designer.ElementSpacing;
            l_JobCardSubject.Left = x_Margin;
            // Width also loses CommonMargin and ElementSpacing, so with x_Width 280 and both
            // values 10 the subject text wraps within 260 instead of 280.
            l_JobCardSubject.Width = x_Width - i_Designer.CommonMargin - i_Designer.ElementSpacing;
            // Height is the value GetContent3 set, multiplied by four to make room for four lines.
            // The next rows compute their Top from this Bottom, so changing the factor moves every
            // row below it.
            l_JobCardSubject.Height = l_JobCardSubject.Height * 4;
            l_JobCardSubject.TextAlign = TextAlign.LeftAligned;
            l_JobCardSubject.Visible = VisiblityEnum.invisible;
            l_JobCardSubject.Caption = "CLEANING - AIRPLANE INTERIOR (every 3MO item)";
            l_JobCardSubject.AddAttribute("Caption", "subjectList");
            l_JobCardSubject.AddAttribute("Visible", "subjectList_visible");
            i_service.AddObject(l_JobCardSubject);

            //Label 3 JobCardWorkArea
            TalledorLabel l_JobCardWorkArea = i_Designer.GetContent3(i_Designer.Color_Text_Contrast);
            l_JobCardWorkArea.RecordSet = i_Recordset;
            l_JobCardWorkArea.Id= i_ObjectID.ToString();
            l_JobCardWorkArea.Zorder = i_BaseZorder + 2;
            l_JobCardWorkArea.Index = 1;
            // The work-area row hangs below the subject's Bottom, so it depends on the four-line
            // height set above.
            l_JobCardWorkArea.Top = l_JobCardSubject.Bottom + i_Designer.ElementSpacing;
            l_JobCardWorkArea.Left = x_Margin;
            l_JobCardWorkArea.Width = x_Width;
            l_JobCardWorkArea.TextAlign = TextAlign.LeftAligned;
            l_JobCardWorkArea.Visible = VisiblityEnum.invisible;
            l_JobCardWorkArea.Caption = "workarea : CABIN INTERIOR";
            l_JobCardWorkArea.AddAttribute("Caption", "workareaList");
            l_JobCardWorkArea.AddAttribute("Visible", "workareaList_visible");
            i_service.AddObject(l_JobCardWorkArea);

            //Label 4 JobCardStartDate
            TalledorLabel l_JobCardStartDate = i_Designer.GetContent3(i_Designer.Color_Text_Contrast);
            l_JobCardStartDate.RecordSet = i_Recordset;
            l_JobCardStartDate.Id= i_ObjectID.ToString();
            l_JobCardStartDate.Zorder = i_BaseZorder + 2;
            l_JobCardStartDate.Index = 1;
            // Start date reuses the work-area row: same Top, Left and Width, but right-aligned
            // instead of left-aligned, so the two texts share one line at opposite ends.
            l_JobCardStartDate.Top = l_JobCardSubject.Bottom + i_Designer.ElementSpacing;
            l_JobCardStartDate.Left = x_Margin;
            l_JobCardStartDate.Width = x_Width;
            l_JobCardStartDate.TextAlign = TextAlign.RightAligned;
            l_JobCardStartDate.Visible = VisiblityEnum.invisible;
            l_JobCardStartDate.Caption = "Start Date : 2014/01/27";
            l_JobCardStartDate.AddAttribute("Caption", "startdateList");
            l_JobCardStartDate.AddAttribute("Visible", "startdateList_visible");
            i_service.AddObject(l_JobCardStartDate);
	  
            //Label 5 skill
            TalledorLabel l_skill = i_Designer.GetContent3(i_Designer.Color_Text_Contrast);
            l_skill.RecordSet = i_Recordset;
            l_skill.Id= i_ObjectID.ToString();
            l_skill.Zorder = i_BaseZorder + 2;
            l_skill.Index = 2;
            // Skill, men and hour form the third row with identical geometry and left, centered
            // and right alignment. Their common Top comes from the work-area label, so all three
            // must be computed after it.
            l_skill.Top = l_JobCardWorkArea.Bottom + i_Designer.ElementSpacing;
            l_skill.Left = x_Margin;
            l_skill.Width = x_Width;
            l_skill.TextAlign = TextAlign.LeftAligned;
            l_skill.Visible = VisiblityEnum.invisible;
            l_skill.Caption = "Skill : 'GEM'";
            l_skill.AddAttribute("Caption", "skillList");
            l_skill.AddAttribute("Visible", "skillList_visible");
            i_service.AddObject(l_skill);
	  
            //Label 6 men
            TalledorLabel l_men = i_Designer.GetContent3(i_Designer.Color_Text_Contrast);
            l_men.RecordSet = i_Recordset;
            l_men.Id= i_ObjectID.ToString();
            l_men.Zorder = i_BaseZorder + 2;
            l_men.Index = 2;
            l_men.Top = l_JobCardWorkArea.Bottom + i_Designer.ElementSpacing;
            l_men.Left = x_Margin;
            l_men.Width = x_Width;
            l_men.TextAlign = TextAlign.Center;
            l_men.Visible = VisiblityEnum.invisible;
            l_men.Caption = "Men : '5'";
            l_men.AddAttribute("Caption", "menList");
            l_men.AddAttribute("Visible", "menList_visible");
            i_service.AddObject(l_men);

            //Label 7 hour
            TalledorLabel l_hour = i_Designer.GetContent3(i_Designer.Color_Text_Contrast);
            l_hour.RecordSet = i_Recordset;
            l_hour.Id= i_ObjectID.ToString();
            l_hour.Zorder = i_BaseZorder + 2;
            l_hour.Index = 2;
            l_hour.Top = l_JobCardWorkArea.Bottom + i_Designer.ElementSpacing;
            l_hour.Left = x_Margin;
            l_hour.Width = x_Width;
            l_hour.TextAlign = TextAlign.RightAligned;
            l_hour.Visible = VisiblityEnum.invisible;
            l_hour.Caption = "Hour : '3.00'";
            l_hour.AddAttribute("Caption", "hourList");
            l_hour.AddAttribute("Visible", "hourList_visible");
            i_service.AddObject(l_hour);
           
            //Fond
            if(ColorAlt)
            {
                z_Color = i_Designer.Coloralt1;
            }else
            {
                z_Color = i_Designer.Coloralt2;
            }

            // The background is a plain label with no caption at the base Zorder, so every other
            // element of the card is drawn above it.
            TalledorLabel l_Fond = new TalledorLabel();
            l_Fond.RecordSet = i_Recordset;
            l_Fond.Id= i_ObjectID.ToString();
            l_Fond.Index = 0;
            l_Fond.Zorder = i_BaseZorder;
            l_Fond.BackGroundType = BackGroundTypeEnum.opaque;
            l_Fond.BackColor = z_Color;
            // The background spans the full third from Left 0, not the inset x_Width, so the
            // labels sit inside it with x_Margin on each side.
            l_Fond.Top = i_Top;
            l_Fond.Left = 0;
            l_Fond.Width = i_Designer.Width/3;
            // Height runs from i_Top to the skill row's Bottom plus MinimalMargin, which mirrors
            // the top padding. With i_Top 100, skill Bottom 230 and MinimalMargin 5 it is 135.
            // Only l_skill is measured, so a row added below it must be put into this formula.
            l_Fond.Height = l_skill.Bottom + i_Designer.MinimalMargin - i_Top;
            l_Fond.Visible = VisiblityEnum.invisible;
            l_Fond.AddAttribute("Visible", "fondList_visible");
            i_service.AddObject(l_Fond);

            // The strip lies inside the background's right edge and is MinimalMargin wide and as
            // tall as the card. With background Right 300 and MinimalMargin 5 it covers 295 to
            // 300. Its color can be replaced through the bordList_color field.
            TalledorLabel l_Border = new TalledorLabel();
            l_Border.RecordSet = i_Recordset;
            l_Border.Id= i_ObjectID.ToString();
            l_Border.Index = 0;
            l_Border.Zorder = i_BaseZorder + 3;
            l_Border.BackGroundType = BackGroundTypeEnum.opaque;
            l_Border.BackColor = "240240240";
            l_Border.Top = l_Fond.Top;
            l_Border.Left = l_Fond.Right - i_Designer.MinimalMargin;
            l_Border.Width = i_Designer.MinimalMargin;
            l_Border.Height = l_Fond.Height;
            l_Border.Visible = VisiblityEnum.invisible;
            l_Border.AddAttribute("Visible", "bordList_Visible");
            l_Border.AddAttribute("BackColor", "bordList_color");
            i_service.AddObject(l_Border);

            //Label 8 action
            TalledorLabel l_Action = new TalledorLabel();
            l_Action.RecordSet = i_Recordset;
            l_Action.Id= i_ObjectID.ToString();
            l_Action.Caption = "";
            l_Action.Zorder = i_BaseZorder + 4;
            l_Action.Index = 0;
            l_Action.BackGroundType = BackGroundTypeEnum.transparent;
            l_Action.Left = l_Fond.Left;
            l_Action.Top = l_Fond.Top;
            l_Action.Width = l_Fond.Width;
            l_Action.Height = l_Fond.Height;
            l_Action.ActionType = ActionNameEnum.EXECUTE;
            l_Action.ProcessName = i_ProcessName;
            l_Action.Visible = VisiblityEnum.invisible;
            l_Action.AddAttribute("Visible", "fondList_visible");
            l_Action.AddAttribute("PageName", "senderid");
            i_service.AddObject(l_Action);

            // The result is the distance from i_Top to the background's Bottom, that is, the card
            // height with both margins; with the numbers above it is 135.
            return l_Fond.Bottom - i_Top;


        }   


        /// <summary>
        /// Cette fonction ajoute le détail de la fiche de travail au service
        /// </summary>
        /// <param name="i_Designer">L'IHM Designer utilisé</param>
        /// <param name="i_service">Le service actuel</param>
        /// <param name="i_recordset">Recordset de l'IHM</param>
        /// <param name="i_ObjectID">Object ID</param>
        /// <param name="i_BaseZorder">Zorder de base du pupup</param>
        /// <param name="i_ProcessName">Nom du process</param>
        public static void Adddetails (DeviceDesigner i_Designer, Template i_service, TalledorRecordSet i_recordset, int i_ObjectID, int i_BaseZorder, string i_ProcessName)
        {
            // A recordset named IHM_Record with key id is created and registered with the service.
            // The action captions, section titles and row titles below bind to it with Id 0, while
            // row values and assignment rows bind to the caller's i_recordset.
            TalledorRecordSet l_Record = new TalledorRecordSet();
            l_Record.Name = "IHM_Record";
            l_Record.Mode = 0;
            l_Record.RecordKey = "id";
            i_service.AddRecordset(l_Record);
            //Action Barr

            TalledorLabel l_ActionBar2 = new TalledorLabel();
            // The bar covers the right two thirds: with Width 900 it starts at 300 and is 600
            // wide. Width/3 is taken before multiplying by 2, so with integer division Left plus
            // Width never exceeds Width.
            l_ActionBar2.Height = i_Designer.ActionBarHeight;
            l_ActionBar2.Top = i_Designer.ActionBarTop;
            l_ActionBar2.Width = i_Designer.Width/3 *2;
            l_ActionBar2.Left = i_Designer.Width/3;
            l_ActionBar2.Zorder = i_BaseZorder + 5;
            l_ActionBar2.BackGroundType = BackGroundTypeEnum.opaque;
            l_ActionBar2.BackColor = i_Designer.Color_ActionBar;
            l_ActionBar2.Visible = VisiblityEnum.visible;
            l_ActionBar2.Id="0";
            i_service.AddObject(l_ActionBar2);

            // Each row pairs the IHM_Record field that feeds the caption under an icon with the
            // icon file's base name. z_senderid is indexed in parallel, so a new row here needs a
            // matching sender id, or z_senderid[i] throws IndexOutOfRangeException.
            string[,] z_Actions = {{"JobStart", "job_start"}, {"JobPause", "job_pause"}, {"JobFinish", "job_finish"}, {"JobReport", "go_print"} };

            int[] z_senderid = {2201, 2202, 2203, 2205};

            //calcul position ActionRectangle
            int cIco = i_Designer.UnitToPixels(1.5);
            // Length on a two-dimensional array counts all elements, 4 rows times 2 columns = 8,
            // so dividing by 2 gives the row count 4.
            int z_iconBarStep = z_Actions.Length / 2;
            // Each icon slot is one icon plus an equal gap, both UnitToPixels(1.5). If that
            // returns 30, the rectangle is 4 × 60 = 240 pixels wide.
            int z_Width = z_iconBarStep *(cIco + i_Designer.UnitToPixels(1.5));

            TalledorLabel l_ActionRectangle =new TalledorLabel();
            l_ActionRectangle.Top = l_ActionBar2.Top;
            l_ActionRectangle.Height = l_ActionBar2.Height;
            l_ActionRectangle.Width = z_Width;
            // Centers the rectangle: bar Left plus half the bar width minus half the rectangle
            // width. With bar Left 300, bar width 600 and rectangle 240 this is 300 + 300 - 120 =
            // 480.
            l_ActionRectangle.Left = l_ActionBar2.Left + (l_ActionBar2.Width/2 - l_ActionRectangle.Width/2);
            // Its Zorder is a fixed 1 rather than an offset from i_BaseZorder, and it is invisible
            // and transparent; the loop below uses it only for its position and width.
            l_ActionRectangle.Zorder = 1;
            l_ActionRectangle.BackGroundType = BackGroundTypeEnum.transparent;
            l_ActionRectangle.Visible = VisiblityEnum.invisible;
            l_ActionRectangle.BackColor = "255255255";

            i_service.AddObject(l_ActionRectangle);
           
            // One icon and one caption are built per action row, for z_iconBarStep rows.
            for (int i=0; i< z_iconBarStep; i++ )
			{
                // Icon i is placed (4 - i) steps of Width/4 - 1 back from the rectangle's right
                // edge. With Left 480 and Width 240 the step is 59, so the Lefts are 484, 543, 602
                // and 661: 59 apart, not 60.
                TalledorPicture l_Picture = new TalledorPicture();
                // Icons sit two Zorder levels above the bar and their captions one level higher
                // still, so the bar stays under both.
                l_Picture.Zorder = l_ActionBar2.Zorder + 2;
                l_Picture.BackGroundType = BackGroundTypeEnum.transparent;
                //position based on the centering icons in bar
       
                l_Picture.Left = l_ActionRectangle.Left + l_ActionRectangle.Width - (z_iconBarStep-i)*(l_ActionRectangle.Width/z_iconBarStep-1);
                l_Picture.Height = cIco;
                l_Picture.Width = l_Picture.Height;
                // The icon file name is the second column plus ".apc", resolved under
                // Ressources.DevicePath.
                l_Picture.FilePath = Path.Combine(Ressources.DevicePath, z_Actions[i,1]+".apc");
                l_Picture.Top= l_ActionBar2.Top + i_Designer.ElementSpacing;
                l_Picture.ActionType = ActionNameEnum.EXECUTE;
                // All four icons run the same FUNCTION process and differ only by SenderId, which
                // is taken from z_senderid at the same index as the icon file.
                l_Picture.ProcessName = "FUNCTION";
                l_Picture.SenderId = z_senderid[i];
                l_Picture.Id="0"; // alway show this picto
	
                i_service.AddObject(l_Picture);

                // The caption starts UnitToPixels(.75) left of the icon and is UnitToPixels(1.5)
                // wider, so it overhangs the icon equally on both sides; it starts at the icon's
                // Bottom.
                TalledorLabel l_Label = i_Designer.GetLabel("255255255");
                l_Label.Zorder = l_Picture.Zorder + 1;
                l_Label.Left = l_Picture.Left - i_Designer.UnitToPixels(.75);
                l_Label.Top = l_Picture.Bottom;
                l_Label.Width = l_Picture.Width + i_Designer.UnitToPixels(1.5);
                // The caption gets three label heights, so a caption that wraps still fits below
                // the icon.
                l_Label.Height = i_Designer.LabelHeight*3;
                l_Label.Caption = "";
                l_Label.RecordSet = l_Record;
                l_Label.Id = "0"; // alway show this picto
                // The Caption assigned above is empty; the text shown comes from the IHM_Record
                // field named in the first column, such as JobStart.
                l_Label.AddAttribute("Caption", z_Actions[i,0]);
                l_Label.Visible = VisiblityEnum.visible;
                i_service.AddObject(l_Label);
            }


            //------------//
            // Calcul des positions des labels

            //1ere colonne
            int l_X = i_Designer.Width/3 + i_Designer.CommonMargin;
            // The detail column starts CommonMargin inside the right two thirds and is two margins
            // narrower. With Width 900 and CommonMargin 10, l_X is 310 and l_Width is 580, so the
            // column ends at 890.
            int l_Width = (i_Designer.Width/3 *2) -(2*i_Designer.CommonMargin);

            // l_BaseZorder is a copy of i_BaseZorder. Detail content uses offsets +0 to +3 from
            // it, while the action bar, its icons and their captions use +5, +7 and +8.
            int l_BaseZorder = i_BaseZorder;

            //Big Label 
            TalledorLabel l_BigTitle = i_Designer.GetTitlebig1(color.Color_Text1);
            // The big title binds to the caller's recordset with the fixed Id 100, takes its
            // Caption from bigtitle, and starts two CommonMargins below the header.
            l_BigTitle.RecordSet = i_recordset;
            l_BigTitle.Id = "100";
            l_BigTitle.Zorder = l_BaseZorder+2;
            l_BigTitle.Index = 1;
            l_BigTitle.Top = i_Designer.HeaderHeight + (2*i_Designer.CommonMargin);
            l_BigTitle.Left = l_X;
            l_BigTitle.Width = l_Width;
            l_BigTitle.BackGroundType = BackGroundTypeEnum.transparent;
            l_BigTitle.TextAlign = TextAlign.Center;
            l_BigTitle.Visible = VisiblityEnum.visible;
            l_BigTitle.Height = l_BigTitle.Height*5;  // on a besoin de place pour 5 lignes
            l_BigTitle.Caption = "148490_12A000-01-1-001   ----  CLEANING - AIRPLANE INTERIOr test";
            l_BigTitle.AddAttribute("Caption","bigtitle");
            i_service.AddObject(l_BigTitle);



            //Generals Informations title
            TalledorLabel l_GeneralsTitle = i_Designer.GetTitle3(color.Color_Text1);
            // Section titles bind their Caption to an IHM_Record field (JobDTitle here) with Id 0.
            // RecordSet and Id must be set before addBordure, because that method copies
            // RecordSet, Id, Index, position and size at call time.
            l_GeneralsTitle.Zorder = l_BaseZorder+2;
            l_GeneralsTitle.Index = 1;
            // The section starts two CommonMargins below the big title's five-line Bottom, and it
            // is inset by one more CommonMargin on each side of the detail column.
            l_GeneralsTitle.Top = l_BigTitle.Bottom + (2*i_Designer.CommonMargin) ;
            l_GeneralsTitle.Left = l_X + i_Designer.CommonMargin;
            l_GeneralsTitle.Width = l_Width - i_Designer.CommonMargin*2;
            l_GeneralsTitle.BackGroundType = BackGroundTypeEnum.transparent;
            l_GeneralsTitle.TextAlign = TextAlign.Center;
            l_GeneralsTitle.Visible = VisiblityEnum.visible;
            l_GeneralsTitle.FontStyle = FontStyleEnum.bold;
            l_GeneralsTitle.Caption = "";

            l_GeneralsTitle.RecordSet = l_Record;
            l_GeneralsTitle.Id = "0";
            l_GeneralsTitle.AddAttribute("Caption","JobDTitle");

            // The frame is added before the title. It copies the title's rectangle one Zorder
            // lower, so it draws as the title's filled frame.
            addBordure(i_service, i_Designer, l_GeneralsTitle);

            i_service.AddObject(l_GeneralsTitle);
       

            //generals Informations content
		    JobCardsData l_JobCardsData = new JobCardsData();
	        l_JobCardsData.Add("JobRStartDate", "2014/01/27", "startdate", 1);
	        l_JobCardsData.Add("JobREndDate", "2014/01/27", "enddate", 1);
	        l_JobCardsData.Add("JobRRevDate", "2014/01/22", "revdate", 1);
	        l_JobCardsData.Add("JobRCategory", "TC", "category", 1);
	        l_JobCardsData.Add("JobRType", "TC-RST", "type",  1);
	        l_JobCardsData.Add("JobRAta", "25- 00- 00", "ata", 1);
	        l_JobCardsData.Add("JobRWorkArea", "Cabin Interior", "workarea", 1);
	
	        // l_i tracks the Bottom of the last row. Each row's Top adds another ElementSpacing,
	        // so the first row sits two spacings below the section title: a title Bottom of 200
	        // with spacing 10 puts the first row at 220.
	        int l_i = l_GeneralsTitle.Bottom + i_Designer.ElementSpacing;

            // Rows are drawn in the order JobCardsData enumerates them. For each one, the Key
            // becomes the title's caption and its IHM_Record field, and the Value's Caption and
            // Attribut feed the content label.
            foreach(KeyValuePair<string, Job_DataContent> l_JobCardObjet in l_JobCardsData)
            {
                TalledorLabel l_JobCardTitle;
                TalledorLabel l_JobCardDot;
                TalledorLabel l_JobCardContent;

                // Title, colon and value share one Top, Left and Width and differ only in
                // alignment: the key is left-aligned, the colon centered and the value
                // right-aligned on a single line.
                l_JobCardTitle = i_Designer.GetContent4(color.Color_Borders);
                l_JobCardTitle.RecordSet = l_Record;
                l_JobCardTitle.Id = "0";
                l_JobCardTitle.Zorder = l_BaseZorder+2;
                l_JobCardTitle.Index = 1;
                l_JobCardTitle.Top = l_i + i_Designer.ElementSpacing;
                l_JobCardTitle.Left = l_GeneralsTitle.Left + i_Designer.ElementSpacing;
                // Width is the section title's width less two spacings, which matches the
                // one-spacing inset on the left, so rows end one spacing inside the title's frame.
                l_JobCardTitle.Width = l_GeneralsTitle.Width - i_Designer.ElementSpacing*2;
                l_JobCardTitle.BackGroundType = BackGroundTypeEnum.transparent;
                l_JobCardTitle.TextAlign = TextAlign.LeftAligned;
                l_JobCardTitle.Visible = VisiblityEnum.visible;

                l_JobCardTitle.Caption = l_JobCardObjet.Key;
                l_JobCardTitle.AddAttribute("Caption", l_JobCardObjet.Key);
                i_service.AddObject(l_JobCardTitle);

                l_JobCardDot = i_Designer.GetContent5(color.Color_Borders);
                // The colon and value use i_recordset with Id 100, like the big title, while the
                // row title uses IHM_Record with Id 0, so a row's label and value come from
                // different recordsets.
                l_JobCardDot.RecordSet = i_recordset;
                l_JobCardDot.Id = "100";
                l_JobCardDot.Zorder = l_BaseZorder+2;
                l_JobCardDot.Index = 1;
                l_JobCardDot.Top = l_i + i_Designer.ElementSpacing;
                l_JobCardDot.Left = l_JobCardTitle.Left;
                l_JobCardDot.Width = l_JobCardTitle.Width;
                l_JobCardDot.BackGroundType = BackGroundTypeEnum.transparent;
                l_JobCardDot.TextAlign = TextAlign.Center;
                l_JobCardDot.Visible = VisiblityEnum.visible;
                l_JobCardDot.Caption = ":";
                i_service.AddObject(l_JobCardDot);

                l_JobCardContent = i_Designer.GetContent5(color.Color_Borders);
                l_JobCardContent.RecordSet = i_recordset;
                l_JobCardContent.Id = "100";
                l_JobCardContent.Zorder = l_BaseZorder+2;
                l_JobCardContent.Index = 1;
                l_JobCardContent.Top = l_i + i_Designer.ElementSpacing;
                l_JobCardContent.Left = l_JobCardTitle.Left;
                l_JobCardContent.Width = l_JobCardTitle.Width;
                l_JobCardContent.BackGroundType = BackGroundTypeEnum.transparent;
                l_JobCardContent.TextAlign = TextAlign.RightAligned;
                l_JobCardContent.Visible = VisiblityEnum.visible;
                l_JobCardContent.Caption = l_JobCardObjet.Value.Caption;
                l_JobCardContent.AddAttribute("Caption", l_JobCardObjet.Value.Attribut);
                i_service.AddObject(l_JobCardContent);

                // The next row starts from this title's Bottom, so each row is one GetContent4
                // label tall; in these two sections, a value needing more height is not given
                // extra space.
                l_i = l_JobCardTitle.Bottom;
            }

            //Requirements title
            TalledorLabel l_RequirementsTitle = i_Designer.GetTitle3(color.Color_Text1);
            l_RequirementsTitle.Zorder = l_BaseZorder+2;
            l_RequirementsTitle.Index = 1;
            // Each new section starts two CommonMargins below the last row's Bottom held in l_i.
            // The sections therefore chain in order, and resizing one shifts all those after it.
            l_RequirementsTitle.Top = l_i +(2*i_Designer.CommonMargin) ;
            l_RequirementsTitle.Left = l_X + i_Designer.CommonMargin;
            l_RequirementsTitle.Width = l_Width - i_Designer.CommonMargin*2;
            l_RequirementsTitle.BackGroundType = BackGroundTypeEnum.transparent;
            l_RequirementsTitle.TextAlign = TextAlign.Center;
            l_RequirementsTitle.Visible = VisiblityEnum.visible;
            l_RequirementsTitle.FontStyle = FontStyleEnum.bold;
            l_RequirementsTitle.Caption = "";
            l_RequirementsTitle.RecordSet = l_Record;
            l_RequirementsTitle.Id = "0";
            l_RequirementsTitle.AddAttribute("Caption", "JobDRequirement");
            addBordure(i_service, i_Designer, l_RequirementsTitle);
            i_service.AddObject(l_RequirementsTitle);
   
            //Requirements Informations content
		    JobCardsData l_JobCardsData2 = new JobCardsData();
	        l_JobCardsData2.Add("JobRSkill", "GEM", "skill",1);
	        l_JobCardsData2.Add("JobRMen", "5", "nbmen" ,1);
	        l_JobCardsData2.Add("JobRHour", "3.00", "hour",1);
	        l_JobCardsData2.Add("JobRFreq", "90 DY", "frequency",1);
	        // l_i is reset from this section's title, replacing the value left by the previous
	        // loop.
	        l_i = l_RequirementsTitle.Bottom + i_Designer.ElementSpacing;

            foreach(KeyValuePair<string, Job_DataContent> l_JobCardObjet in l_JobCardsData2)
            {
                TalledorLabel l_JobCardTitle;
                TalledorLabel l_JobCardDot;
                TalledorLabel l_JobCardContent;

                l_JobCardTitle = i_Designer.GetContent4(color.Color_Borders);
                l_JobCardTitle.RecordSet = l_Record;
                l_JobCardTitle.Id = "0";
                l_JobCardTitle.Zorder = l_BaseZorder+2;
                l_JobCardTitle.Index = 1;
                l_JobCardTitle.Top = l_i + i_Designer.ElementSpacing;
                // These rows take Left and Width from l_GeneralsTitle rather than
                // l_RequirementsTitle. Both titles are built with the same Left and Width, so the
                // rows line up with this section's frame.
                l_JobCardTitle.Left = l_GeneralsTitle.Left + i_Designer.ElementSpacing;
                l_JobCardTitle.Width = l_GeneralsTitle.Width - i_Designer.ElementSpacing*2;
                l_JobCardTitle.BackGroundType = BackGroundTypeEnum.transparent;
                l_JobCardTitle.TextAlign = TextAlign.LeftAligned;
                l_JobCardTitle.Visible = VisiblityEnum.visible;

                l_JobCardTitle.Caption = l_JobCardObjet.Key;
                l_JobCardTitle.AddAttribute("Caption", l_JobCardObjet.Key);
                i_service.AddObject(l_JobCardTitle);

                l_JobCardDot = i_Designer.GetContent5(color.Color_Borders);
                l_JobCardDot.RecordSet = i_recordset;
                l_JobCardDot.Id = "100";
                l_JobCardDot.Zorder = l_BaseZorder+2;
                l_JobCardDot.Index = 1;
                l_JobCardDot.Top = l_i + i_Designer.ElementSpacing;
                l_JobCardDot.Left = l_JobCardTitle.Left;
                l_JobCardDot.Width = l_JobCardTitle.Width;
                l_JobCardDot.BackGroundType = BackGroundTypeEnum.transparent;
                l_JobCardDot.TextAlign = TextAlign.Center;
                l_JobCardDot.Visible = VisiblityEnum.visible;
                l_JobCardDot.Caption = ":";
                i_service.AddObject(l_JobCardDot);

                l_JobCardContent = i_Designer.GetContent5(color.Color_Borders);
                l_JobCardContent.RecordSet = i_recordset;
                l_JobCardContent.Id = "100";
                l_JobCardContent.Zorder = l_BaseZorder+2;
                l_JobCardContent.Index = 1;
                l_JobCardContent.Top = l_i + i_Designer.ElementSpacing;
                l_JobCardContent.Left = l_JobCardTitle.Left;
                l_JobCardContent.Width = l_JobCardTitle.Width;
                l_JobCardContent.BackGroundType = BackGroundTypeEnum.transparent;
                l_JobCardContent.TextAlign = TextAlign.RightAligned;
                l_JobCardContent.Visible = VisiblityEnum.visible;
                l_JobCardContent.Caption = l_JobCardObjet.Value.Caption;
                l_JobCardContent.AddAttribute("Caption", l_JobCardObjet.Value.Attribut);
                i_service.AddObject(l_JobCardContent);

                l_i = l_JobCardTitle.Bottom;
            }

            //Data title
            TalledorLabel l_DataTitle = i_Designer.GetTitle3(color.Color_Text1);
            l_DataTitle.Zorder = l_BaseZorder+2;
            l_DataTitle.Index = 1;
            l_DataTitle.Top = l_i +(2*i_Designer.CommonMargin) ;
            l_DataTitle.Left = l_X + i_Designer.CommonMargin;
            l_DataTitle.Width = l_Width - i_Designer.CommonMargin*2;
            l_DataTitle.BackGroundType = BackGroundTypeEnum.transparent;
            l_DataTitle.TextAlign = TextAlign.Center;
            l_DataTitle.Visible = VisiblityEnum.visible;
            l_DataTitle.FontStyle = FontStyleEnum.bold;
            l_DataTitle.Caption = "";
            l_DataTitle.RecordSet = l_Record;
            l_DataTitle.Id = "0";
            l_DataTitle.AddAttribute("Caption", "JobDData");
            addBordure(i_service, i_Designer, l_DataTitle);
            i_service.AddObject(l_DataTitle);
   
            //Data Informations content
		    JobCardsData l_JobCardsData3 = new JobCardsData();
	        // In this section each entry's Value.nbLigne sets how many title heights its content
	        // label gets.
	        l_JobCardsData3.Add("JobRSource", "Type : ORG - Ref : MRB-A330-25-ME001 - Title : MRM Bulletin", "source",4);
	        l_JobCardsData3.Add("JobRZoneItem", "200", "zoneitem",4);
	        l_JobCardsData3.Add("JobRAccItem", "blabla", "accesitem",4);
	        l_JobCardsData3.Add("JobDComments", "NOTE: When this Task ... TEST", "comments",4);
	        l_i = l_DataTitle.Bottom + i_Designer.ElementSpacing;

            foreach(KeyValuePair<string, Job_DataContent> l_JobCardObjet in l_JobCardsData3)
            {
                TalledorLabel l_JobCardTitle;
                TalledorLabel l_JobCardDot;
                TalledorLabel l_JobCardContent;

                l_JobCardTitle = i_Designer.GetContent4(color.Color_Borders);
                l_JobCardTitle.RecordSet = l_Record;
                l_JobCardTitle.Id = "0";
                l_JobCardTitle.Zorder = l_BaseZorder+2;
                l_JobCardTitle.Index = 1;
                l_JobCardTitle.Top = l_i + i_Designer.ElementSpacing;
                l_JobCardTitle.Left = l_GeneralsTitle.Left + i_Designer.ElementSpacing;
                // Unlike the first two sections, this one splits the line into three columns: the
                // title takes a sixth of the section width, the colon the same width after one
                // CommonMargin, and the content the rest after another CommonMargin.
                l_JobCardTitle.Width = l_GeneralsTitle.Width /6;
                l_JobCardTitle.BackGroundType = BackGroundTypeEnum.transparent;
                l_JobCardTitle.TextAlign = TextAlign.LeftAligned;
                l_JobCardTitle.Visible = VisiblityEnum.visible;

                l_JobCardTitle.Caption = l_JobCardObjet.Key;
                l_JobCardTitle.AddAttribute("Caption", l_JobCardObjet.Key);
                i_service.AddObject(l_JobCardTitle);

                l_JobCardDot = i_Designer.GetContent5(color.Color_Borders);
                l_JobCardDot.RecordSet = i_recordset;
                l_JobCardDot.Id = "100";
                l_JobCardDot.Zorder = l_BaseZorder+2;
                l_JobCardDot.Index = 1;
                l_JobCardDot.Top = l_i + i_Designer.ElementSpacing;
                // The colon sits CommonMargin to the right of the narrowed title and is as wide as
                // it.
                l_JobCardDot.Left = l_JobCardTitle.Right + i_Designer.CommonMargin;
                l_JobCardDot.Width = l_JobCardTitle.Width;
                l_JobCardDot.BackGroundType = BackGroundTypeEnum.transparent;
                l_JobCardDot.TextAlign = TextAlign.Center;
                l_JobCardDot.Visible = VisiblityEnum.visible;
                l_JobCardDot.Caption = ":";
                i_service.AddObject(l_JobCardDot);

                l_JobCardContent = i_Designer.GetContent5(color.Color_Borders);
                l_JobCardContent.RecordSet = i_recordset;
                l_JobCardContent.Id = "100";
                l_JobCardContent.Zorder = l_BaseZorder+2;
                l_JobCardContent.Index = 1;
                // Content takes its Top from the title, which already includes the extra spacing,
                // so both start on the same line.
                l_JobCardContent.Top = l_JobCardTitle.Top;
                l_JobCardContent.Left = l_JobCardDot.Right + i_Designer.CommonMargin;
                // Width is the section width less two spacings and less the title-to-colon span.
                // With section width 560, both margins 10 and row Left L, the title is 93 wide,
                // the colon ends at L+196, and the content starts at L+206 with width 560 - 20 -
                // 196 = 344, ending flush with the section title's right edge.
                l_JobCardContent.Width = l_GeneralsTitle.Width - (2*i_Designer.ElementSpacing) -(l_JobCardDot.Right - l_JobCardTitle.Left);
                // Height is the title height times nbLigne, so an entry added with 4 gets four
                // lines.
                l_JobCardContent.Height = l_JobCardTitle.Height * l_JobCardObjet.Value.nbLigne;
                l_JobCardContent.BackGroundType = BackGroundTypeEnum.transparent;
                // The two TextAlign flags are combined with a bitwise OR, so the text is both
                // left-aligned and pushed to the top of this taller box.
                l_JobCardContent.TextAlign = TextAlign.LeftAligned | TextAlign.VerticalUp;
                l_JobCardContent.Visible = VisiblityEnum.visible;
                l_JobCardContent.Caption = l_JobCardObjet.Value.Caption;
                l_JobCardContent.AddAttribute("Caption", l_JobCardObjet.Value.Attribut);
                i_service.AddObject(l_JobCardContent);

                // Advancing from the content label's Bottom instead of the title's lets a
                // multi-line value push the next row down by its full height.
                l_i = l_JobCardContent.Bottom;
            }

            
            //information


            int l_iTop;
            int l_iHeight;
  
            // The assignment block starts one CommonMargin below the last data row. Every row in
            // it is eight ContentjobreportHeight units tall, so a height of 20 gives 160 pixels.
            l_iTop = l_i + i_Designer.CommonMargin;
            l_iHeight = i_Designer.ContentjobreportHeight * 8;

            // This is the same value as l_X, so the rows align with the detail column and have the
            // same l_Width.
            int l_assignationsMargeleft = i_Designer.Width/3 + i_Designer.CommonMargin;

            // Exactly ten rows are built, with Ids 101 to 110. Every element in them binds Visible
            // to Attach_visible, so the recordset data decides which rows show.
            for(int i=0; i<10; i++)
            {


		        // Assignations
		        TalledorLabel l_Assignations = new TalledorLabel();
		        // A transparent, clickable label covers the whole row at base+3 and runs JOBCARD;
		        // each row sends its own loop index 0 to 9 as SenderId.
		        l_Assignations.Zorder = l_BaseZorder+3;
		        l_Assignations.Top = l_iTop;
		        l_Assignations.Height = l_iHeight;
		        l_Assignations.Left = l_assignationsMargeleft;
		        l_Assignations.Width = l_Width;
		        l_Assignations.BackGroundType = BackGroundTypeEnum.transparent;
		        l_Assignations.ActionType = ActionNameEnum.EXECUTE;
		        l_Assignations.ProcessName = "JOBCARD";
		        l_Assignations.SenderId = i;
		        l_Assignations.Visible = VisiblityEnum.invisible;
                // The row's Id is the loop index plus 101, shared by every element of the row, so
                // all of them follow the same record entry.
                l_Assignations.Id = (i+101).ToString();
                l_Assignations.RecordSet = i_recordset;
                l_Assignations.AddAttribute("Visible", "Attach_visible");
		        i_service.AddObject(l_Assignations);

		
                // The four column frames are l_Width/4, /4, /6 and /3 wide, which add up to the
                // full width. With l_Width 580 they are 145 + 145 + 96 + 193 = 579, one pixel
                // short from integer division; each frame starts at the previous frame's Right.
                TalledorLabel l_ColonneTag = new TalledorLabel();

                l_ColonneTag.Zorder = l_BaseZorder;
                l_ColonneTag.Height = l_iHeight;
                l_ColonneTag.Top = l_iTop;
                l_ColonneTag.Width = l_Width / 4;
                l_ColonneTag.Left = l_assignationsMargeleft;
                l_ColonneTag.Visible = VisiblityEnum.invisible;
                l_ColonneTag.ForeColor = i_Designer.Color_Borders;
                // Frames combine the bold and border flags and are drawn in Color_Borders. Only
                // this tag frame is filled with color.Color_tab; the other three share one fixed
                // BackColor string.
                l_ColonneTag.FontStyle = FontStyleEnum.bold | FontStyleEnum.border ;
                l_ColonneTag.BackColor = color.Color_tab;
                l_ColonneTag.RecordSet = i_recordset;
                l_ColonneTag.Id = (i+101).ToString();
                l_ColonneTag.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_ColonneTag);

                // GetContentjobreport supplies the text style, and the row text sits at base+1 so
                // it draws over the frames at base.
                TalledorLabel l_Tag = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Tag.RecordSet = i_recordset;
                l_Tag.Id = (i+101).ToString();
                l_Tag.Zorder = l_BaseZorder+1;
                // Text inside a column is inset by ElementSpacing on the left and on the right, so
                // its Width is the frame width minus two spacings.
                l_Tag.Top= l_ColonneTag.Top + i_Designer.ElementSpacing;
                l_Tag.Left = l_assignationsMargeleft + i_Designer.ElementSpacing;
                l_Tag.Width = l_ColonneTag.Width -(i_Designer.ElementSpacing*2);
                l_Tag.BackGroundType = BackGroundTypeEnum.transparent;
                l_Tag.TextAlign = TextAlign.LeftAligned;
                l_Tag.Visible = VisiblityEnum.invisible;
                l_Tag.FontStyle = FontStyleEnum.normal;
                l_Tag.Caption = "Tag ID : TASK 291444-600-803";
                l_Tag.AddAttribute("Caption", "TagID");
                l_Tag.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Tag);

                TalledorLabel l_Title = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Title.RecordSet = i_recordset;
                l_Title.Id = (i+101).ToString();
                l_Title.Zorder =l_BaseZorder+1;
                l_Title.Top = l_Tag.Bottom + i_Designer.ContentjobreportHeight;
                l_Title.Left = l_assignationsMargeleft + i_Designer.ElementSpacing;
                l_Title.Width = l_ColonneTag.Width -(i_Designer.ElementSpacing*2);
                // Height fills the rest of the row: row height, minus the offset from the row Top,
                // minus MinimalMargin. With row height 160, a Top 40 below the row and
                // MinimalMargin 5 it is 115, so the label ends 5 above the row's bottom.
                l_Title.Height = l_iHeight - (l_Title.Top - l_iTop) - i_Designer.MinimalMargin;
                l_Title.BackGroundType = BackGroundTypeEnum.transparent;
                l_Title.TextAlign = TextAlign.LeftAligned;
                l_Title.Visible = VisiblityEnum.invisible;
                l_Title.FontStyle = FontStyleEnum.normal;
                l_Title.Caption = "Operational Test of the Green Hydraulic System";
                l_Title.AddAttribute("Caption", "Title");
                l_Title.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Title);


		        TalledorLabel l_ColonneBase = new TalledorLabel();

                l_ColonneBase.Zorder = l_BaseZorder;
		        l_ColonneBase.Height = l_iHeight;
		        l_ColonneBase.Top = l_iTop;
		        l_ColonneBase.Width = l_Width/4;
		        // Left chains from the tag frame's Right, so widening an earlier column shifts
		        // every later column.
		        l_ColonneBase.Left = l_ColonneTag.Right;
                l_ColonneBase.Visible = VisiblityEnum.invisible;
                l_ColonneBase.ForeColor = i_Designer.Color_Borders;
                l_ColonneBase.FontStyle = FontStyleEnum.bold | FontStyleEnum.border ;
                l_ColonneBase.BackColor = "255255255";;
                l_ColonneBase.RecordSet = i_recordset;
                l_ColonneBase.Id = (i+101).ToString();
                l_ColonneBase.AddAttribute("Visible", "Attach_visible");
		        i_service.AddObject(l_ColonneBase);

                TalledorLabel l_Base = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Base.RecordSet = i_recordset;
                l_Base.Id = (i+101).ToString();
                l_Base.Zorder =l_BaseZorder+1;
                l_Base.Top= l_ColonneBase.Top + i_Designer.ElementSpacing;
                l_Base.Left = l_ColonneBase.Left + i_Designer.ElementSpacing;
                l_Base.Width = l_ColonneBase.Width -(i_Designer.ElementSpacing*2);
            
                l_Base.BackGroundType = BackGroundTypeEnum.opaque;
                l_Base.BackColor = "255255255";
                l_Base.TextAlign = TextAlign.LeftAligned;
                l_Base.Visible = VisiblityEnum.invisible;
                l_Base.FontStyle = FontStyleEnum.normal;
                l_Base.Caption = "BASE : A318/A319/A320/A321";
                // This label is opaque, and its BackColor can be replaced through BaseBackColor,
                // so the record can color this cell independently of its frame.
                l_Base.AddAttribute("Caption", "Base");
                l_Base.AddAttribute("BackColor", "BaseBackColor");
                l_Base.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Base);

                TalledorLabel l_Doc = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Doc.RecordSet = i_recordset;
                l_Doc.Id = (i+101).ToString();
                l_Doc.Zorder =l_BaseZorder+1;
                // Doc and then Key stack under Base, each one ContentjobreportHeight below the
                // previous Bottom.
                l_Doc.Top= l_Base.Bottom + i_Designer.ContentjobreportHeight;
                l_Doc.Left = l_ColonneBase.Left + i_Designer.ElementSpacing;
                l_Doc.Width = l_ColonneBase.Width -(i_Designer.ElementSpacing*2);
            
                l_Doc.BackGroundType = BackGroundTypeEnum.transparent;
                l_Doc.TextAlign = TextAlign.LeftAligned;
                l_Doc.Visible = VisiblityEnum.invisible;
                l_Doc.FontStyle = FontStyleEnum.normal;
                l_Doc.Caption = "Doc : AMM";
                l_Doc.AddAttribute("Caption", "Doc");
                l_Doc.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Doc);

                TalledorLabel l_key = i_Designer.GetContentjobreport(color.Color_Text1);
                l_key.RecordSet = i_recordset;
                l_key.Id = (i+101).ToString();
                l_key.Zorder =l_BaseZorder+1;
                l_key.Top= l_Doc.Bottom + i_Designer.ContentjobreportHeight;
                l_key.Left = l_ColonneBase.Left + i_Designer.ElementSpacing;
                l_key.Width = l_ColonneBase.Width -(i_Designer.ElementSpacing*2);
            
                l_key.BackGroundType = BackGroundTypeEnum.transparent;
                l_key.TextAlign = TextAlign.LeftAligned;
                l_key.Visible = VisiblityEnum.invisible;
                l_key.FontStyle = FontStyleEnum.normal;
                l_key.Caption = "Key : EN29110071000100";
                l_key.AddAttribute("Caption", "Key");
                l_key.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_key);



		        TalledorLabel l_Colonne1 = new TalledorLabel();

                l_Colonne1.Zorder = l_BaseZorder;
		        l_Colonne1.Height = l_iHeight;
		        l_Colonne1.Top = l_iTop;
		        // The dates column takes a sixth of the width; its labels use one uniform inset
		        // and center their text.
		        l_Colonne1.Width = l_Width/6;
		        l_Colonne1.Left = l_ColonneBase.Right;
                l_Colonne1.Visible = VisiblityEnum.invisible;
                l_Colonne1.ForeColor = i_Designer.Color_Borders;
                l_Colonne1.FontStyle = FontStyleEnum.bold | FontStyleEnum.border ;
                l_Colonne1.BackColor = "255255255";;
                l_Colonne1.RecordSet = i_recordset;
                l_Colonne1.Id = (i+101).ToString();
                l_Colonne1.AddAttribute("Visible", "Attach_visible");
		        i_service.AddObject(l_Colonne1);

                TalledorLabel l_Cycle = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Cycle.RecordSet = i_recordset;
                l_Cycle.Id = (i+101).ToString();
                // The start and end date captions are fixed texts with no Caption field, while the
                // labels under them take STdate and ENDdate from the record and sit one Zorder
                // higher, at base+3.
                l_Cycle.Zorder =l_BaseZorder+2;
                l_Cycle.Top= l_Colonne1.Top + i_Designer.ElementSpacing;
                l_Cycle.Width = l_Colonne1.Width -(i_Designer.ElementSpacing*2); 
                l_Cycle.Left = l_Colonne1.Left + i_Designer.ElementSpacing;
                l_Cycle.BackGroundType = BackGroundTypeEnum.opaque;
                l_Cycle.TextAlign = TextAlign.Center;
                l_Cycle.Visible = VisiblityEnum.invisible;
                l_Cycle.FontStyle = FontStyleEnum.normal;
                l_Cycle.Caption = "Start date : ";
                l_Cycle.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Cycle);

                TalledorLabel l_Year = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Year.Zorder =l_BaseZorder+3;
                // Value labels sit MinimalMargin under their caption, and each next caption sits
                // ElementSpacing under the value above it.
                l_Year.Top= l_Cycle.Bottom  + i_Designer.MinimalMargin;
                l_Year.Width = l_Colonne1.Width -(i_Designer.ElementSpacing*2); 
                l_Year.Left = l_Colonne1.Left + i_Designer.ElementSpacing;
                l_Year.Visible = VisiblityEnum.invisible;
                l_Year.FontStyle = FontStyleEnum.normal;
                l_Year.TextAlign = TextAlign.Center;
                l_Year.Caption = "Date début..";
                l_Year.RecordSet = i_recordset;
                l_Year.Id = (i+101).ToString();
                l_Year.AddAttribute("Caption", "STdate");
                l_Year.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Year);

                TalledorLabel l_Cycle1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Cycle1.RecordSet = i_recordset;
                l_Cycle1.Id = (i+101).ToString();
                l_Cycle1.Zorder =l_BaseZorder+2;
                l_Cycle1.Top= l_Year.Bottom  + i_Designer.ElementSpacing;
                l_Cycle1.Width = l_Colonne1.Width -(i_Designer.ElementSpacing*2); 
                l_Cycle1.Left = l_Colonne1.Left + i_Designer.ElementSpacing;
                l_Cycle1.BackGroundType = BackGroundTypeEnum.opaque;
                l_Cycle1.TextAlign = TextAlign.Center;
                l_Cycle1.Visible = VisiblityEnum.invisible;
                l_Cycle1.FontStyle = FontStyleEnum.normal;
                l_Cycle1.Caption = "End date : ";
                l_Cycle1.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Cycle1);

                TalledorLabel l_Year1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Year1.Zorder =l_BaseZorder+3;
                l_Year1.Top= l_Cycle1.Bottom  + i_Designer.MinimalMargin;
                l_Year1.Width = l_Colonne1.Width -(i_Designer.ElementSpacing*2); 
                l_Year1.Left = l_Colonne1.Left + i_Designer.ElementSpacing;
                l_Year1.Visible = VisiblityEnum.invisible;
                l_Year1.FontStyle = FontStyleEnum.normal;
                l_Year1.TextAlign = TextAlign.Center;
                l_Year1.Caption = "Date fin..";
                l_Year1.RecordSet = i_recordset;
                l_Year1.Id = (i+101).ToString();
                l_Year1.AddAttribute("Caption", "ENDdate");
                l_Year1.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Year1);


		        TalledorLabel l_Colonne2 = new TalledorLabel();

                l_Colonne2.Zorder = l_BaseZorder;
		        l_Colonne2.Height = l_iHeight;
		        l_Colonne2.Top = l_iTop;
		        // The last column takes a third of the width and holds the duration, the status
		        // caption and the status value.
		        l_Colonne2.Width = l_Width/3;
		        l_Colonne2.Left = l_Colonne1.Right;
                l_Colonne2.Visible = VisiblityEnum.invisible;
                l_Colonne2.ForeColor = i_Designer.Color_Borders;
                l_Colonne2.FontStyle = FontStyleEnum.bold | FontStyleEnum.border ;
                l_Colonne2.BackColor = "255255255";;
                l_Colonne2.RecordSet = i_recordset;
                l_Colonne2.Id = (i+101).ToString();
                l_Colonne2.AddAttribute("Visible", "Attach_visible");
		        i_service.AddObject(l_Colonne2);

                // Duration has a Caption field, unlike the status caption below, whose text stays
                // fixed.
                TalledorLabel l_Duration1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Duration1.RecordSet = i_recordset;
                l_Duration1.Id = (i+101).ToString();
                l_Duration1.Zorder =l_BaseZorder+2;
                l_Duration1.Top= l_Colonne2.Top + i_Designer.ElementSpacing;
                l_Duration1.Width = l_Colonne2.Width -(i_Designer.ElementSpacing*2); 
                l_Duration1.Left = l_Colonne2.Left + i_Designer.ElementSpacing;
                l_Duration1.BackGroundType = BackGroundTypeEnum.opaque;
                l_Duration1.TextAlign = TextAlign.Center;
                l_Duration1.Visible = VisiblityEnum.invisible;
                l_Duration1.FontStyle = FontStyleEnum.normal;
                l_Duration1.Caption = "Duration : ";
                l_Duration1.AddAttribute("Caption", "Duration");
                l_Duration1.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Duration1);

                TalledorLabel l_Status1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Status1.RecordSet = i_recordset;
                l_Status1.Id = (i+101).ToString();
                l_Status1.Zorder =l_BaseZorder+2;
                // Status sits one spacing below the bottom of Duration, so the two labels do not
                // overlap in height.
                l_Status1.Top= l_Duration1.Bottom + i_Designer.ElementSpacing;
                l_Status1.Width = l_Colonne2.Width -(i_Designer.ElementSpacing*2); 
                l_Status1.Left = l_Colonne2.Left + i_Designer.ElementSpacing;
                l_Status1.BackGroundType = BackGroundTypeEnum.opaque;
                l_Status1.TextAlign = TextAlign.Center;
                l_Status1.Visible = VisiblityEnum.invisible;
                l_Status1.FontStyle = FontStyleEnum.normal;
                l_Status1.Caption = "Status : ";
                l_Status1.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Status1);

                TalledorLabel l_Year2 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Year2.Zorder =l_BaseZorder+3;
                l_Year2.Top= l_Status1.Bottom  + i_Designer.MinimalMargin;
                // The status value stretches to the row's bottom less MinimalMargin, computed the
                // same way as the title in the tag column.
                l_Year2.Height = l_iHeight - (l_Year2.Top - l_iTop) - i_Designer.MinimalMargin;
                l_Year2.Width = l_Colonne2.Width -(i_Designer.ElementSpacing*2); 
                l_Year2.Left = l_Colonne2.Left + i_Designer.ElementSpacing;
                l_Year2.Visible = VisiblityEnum.invisible;
                l_Year2.FontStyle = FontStyleEnum.normal;
                l_Year2.TextAlign = TextAlign.Center;
                l_Year2.Caption = "Validated..";
                l_Year2.RecordSet = i_recordset;
                l_Year2.Id = (i+101).ToString();
                l_Year2.AddAttribute("Caption", "Status");
                l_Year2.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(l_Year2);


		       // The next row starts two CommonMargins below this frame's Bottom. All frames share
		       // l_iTop and l_iHeight, so with row height 160 and margin 10 the rows are 180
		       // apart.
		       l_iTop = l_Colonne2.Bottom + (2*i_Designer.CommonMargin);
            }
        }

        /// <summary>
        /// Ajoute une bordure derrière le label
        /// </summary>
        public static void addBordure(Template i_service, DeviceDesigner i_Designer, TalledorLabel i_label)
        {
            // Copies RecordSet, Id and Index as well as the rectangle, so the frame follows the
            // same record entry as the label. The values are read once, so changing the label
            // afterwards does not move the frame.
            TalledorLabel l_Border = new TalledorLabel();
            l_Border.RecordSet = i_label.RecordSet;
            l_Border.Id = i_label.Id;
            // Zorder is one below the label's, so a label at Zorder 0 gives a frame at -1.
            l_Border.Zorder = i_label.Zorder - 1;
            l_Border.Index = i_label.Index;
            l_Border.Top = i_label.Top;
            l_Border.Left = i_label.Left;
            l_Border.Width = i_label.Width;
            l_Border.Height = i_label.Height;
            l_Border.BackGroundType = BackGroundTypeEnum.opaque;
            l_Border.BackColor = color.Color_tab;
            l_Border.TextAlign = TextAlign.Center;
            // Visibility here is fixed rather than bound, so the frame stays shown whatever the
            // label's own Visible does later.
            l_Border.Visible = VisiblityEnum.visible;
            // The rounded flag is added to the bold and border flags used by the assignment
            // frames, and the Caption is empty, so only the filled frame shows.
            l_Border.FontStyle = FontStyleEnum.bold | FontStyleEnum.border | FontStyleEnum.rounded;
            l_Border.Caption = "";
            l_Border.ForeColor = color.Color_Borders;
            i_service.AddObject(l_Border);
        }

        /// <summary>
        /// Ajoute une bordure derrière le label, visibilité liée à un attribut
        /// </summary>
        public static void addBordure(Template i_service, DeviceDesigner i_Designer, TalledorLabel i_label, string attrvisible)
        {
            // Matches the first overload, except that Visible starts invisible and is bound to the
            // record field named by attrvisible, so the frame can hide along with a label bound to
            // the same field.
            TalledorLabel l_Border = new TalledorLabel();
            l_Border.RecordSet = i_label.RecordSet;
            l_Border.Id = i_label.Id;
            l_Border.Zorder = i_label.Zorder - 1;
            l_Border.Index = i_label.Index;
            l_Border.Top = i_label.Top;
            l_Border.Left = i_label.Left;
            l_Border.Width = i_label.Width;
            l_Border.Height = i_label.Height;
            l_Border.BackGroundType = BackGroundTypeEnum.opaque;
            l_Border.BackColor = color.Color_tab;
            l_Border.TextAlign = TextAlign.Center;
            l_Border.Visible = VisiblityEnum.invisible;
            l_Border.AddAttribute("Visible", attrvisible);
            l_Border.FontStyle = FontStyleEnum.bold | FontStyleEnum.border | FontStyleEnum.rounded;
            l_Border.Caption = "";
            l_Border.ForeColor = color.Color_Borders;
            i_service.AddObject(l_Border);
        }

        /// <summary>
        /// Ajoute une bordure derrière le label, visibilité, position et hauteur liées à des attributs
        /// </summary>
        public static void addBordure(Template i_service, DeviceDesigner i_Designer, TalledorLabel i_label, string attrvisible, string attrtop, string attrheight)
        {
            // Also binds Top and Height to the fields named by attrtop and attrheight, so the
            // record can move and resize the frame; Left and Width stay at the label's values.
            TalledorLabel l_Border = new TalledorLabel();
            l_Border.RecordSet = i_label.RecordSet;
            l_Border.Id = i_label.Id;
            l_Border.Zorder = i_label.Zorder - 1;
            l_Border.Index = i_label.Index;
            l_Border.Top = i_label.Top;
            l_Border.Left = i_label.Left;
            l_Border.Width = i_label.Width;
            l_Border.Height = i_label.Height;
            l_Border.BackGroundType = BackGroundTypeEnum.opaque;
            l_Border.BackColor = color.Color_tab;
            l_Border.TextAlign = TextAlign.Center;
            l_Border.Visible = VisiblityEnum.invisible;
            l_Border.AddAttribute("Visible", attrvisible);
            l_Border.AddAttribute("Top", attrtop);
            l_Border.AddAttribute("Height", attrheight);
            l_Border.FontStyle = FontStyleEnum.bold | FontStyleEnum.border | FontStyleEnum.rounded;
            l_Border.Caption = "";
            l_Border.ForeColor = color.Color_Borders;
            i_service.AddObject(l_Border);
        }
  
    }
}
