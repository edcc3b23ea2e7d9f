/*
 * Lays out the controls of a three-column screen as TalledorLabel and TalledorPicture objects and
 * adds each one to a Template. AddUser and AddJobcard each build one list row at a given top and
 * return how tall it is, so a caller can stack rows by adding that height to the next top. Each
 * row layers its controls on one z-order base: background, then text, then an edge strip, then a
 * transparent click zone that runs a process. AddDetails registers a second record set, then
 * builds the detail panel. The panel has a big title, three titled sections of key, colon and
 * value rows, and ten attachment blocks stacked one under another. Captions and visibility are
 * bound to record-set attributes through AddAttribute, and every control starts invisible unless
 * the code sets it visible.
 */
using System.IO;
using System.Collections.Generic;


namespace ServiceBoot
{
    /// <summary>
    /// Builds the three columns of the screen out of TalledorLabel and TalledorPicture objects. The first
    /// quarter of the width holds technician rows, the second quarter holds job card rows, and the
    /// right half holds the detail panel. Each control is bound to a record set and an attribute
    /// name, so its caption and visibility come from data; the literal captions set here are only
    /// placeholders.
    /// </summary>
    class JobCardLeaderSelector
    {
        /// <summary>
        /// Builds one technician row in the left quarter, starting at i_Top. Every control gets the
        /// same Id (i_ObjectID as text) and the same i_Recordset, and is bound to that set's
        /// attributes. The return value is the distance from i_Top to the Bottom of the row
        /// background. The caller passes it on as the offset for the next row, so rows sit flush
        /// with no gap.
        /// </summary>
        public static int AddUser(DeviceDesigner i_Designer, Template i_service, TalledorRecordSet i_Recordset, int i_ObjectID, int i_BaseZorder, int i_Top, string i_ProcessName, bool ColorAlt)
        {
            string couleurALT;

            // Text starts one CommonMargin in from the screen's left edge. It is CommonMargin
            // narrower on each side than the quarter-width column. With a designer width of 1024
            // and a CommonMargin of 10, Width is 256 - 20 = 236.
            int LeftMargin = i_Designer.CommonMargin;
            int Width = i_Designer.Width / 4 - (i_Designer.CommonMargin * 2);

            // The first line sits MinimalMargin below the row top. The Caption and Visible
            // attributes replace the placeholder text and the invisible state once the record set
            // supplies userName and visible.
            TalledorLabel identifier = i_Designer.GetContent2(i_Designer.Color_Text_Contrast);
            identifier.Id = i_ObjectID.ToString();
            identifier.Zorder = i_BaseZorder + 2;
            identifier.Index = 0;
            identifier.Top = i_Top + i_Designer.MinimalMargin;
            identifier.Left = LeftMargin;
            identifier.Width = Width;
            identifier.TextAlign = TextAlign.LeftAligned;
            identifier.Visible = VisiblityEnum.invisible;
            identifier.Caption = "User Name : Sample.U";
            identifier.RecordSet = i_Recordset;

            identifier.AddAttribute("Caption", "userName");
            identifier.AddAttribute("Visible", "visible");
            i_service.AddObject(identifier);

            TalledorLabel deviceName = i_Designer.GetContent2(i_Designer.Color_Text_Contrast);
            deviceName.Id = i_ObjectID.ToString();
            deviceName.Zorder = i_BaseZorder + 2;
            deviceName.Index = 1;
            // Each following line is placed from the Bottom of the one above plus ElementSpacing,
            // so the lines stack in the order they are built. Moving a line means updating the Top
            // of every line chained to it.
            deviceName.Top = identifier.Bottom + i_Designer.ElementSpacing;
            deviceName.Left = LeftMargin;
            // The device line is CommonMargin plus ElementSpacing narrower than the others. Its
            // height is four times the identifier's height, so it can hold several wrapped lines.
            deviceName.Width = Width - i_Designer.CommonMargin - i_Designer.ElementSpacing;
            deviceName.Height = identifier.Height * 4;
            deviceName.TextAlign = TextAlign.LeftAligned;
            deviceName.Visible = VisiblityEnum.invisible;
            deviceName.Caption = "Device Name : FMD-CLT-103";
            deviceName.RecordSet = i_Recordset;

            deviceName.AddAttribute("Caption", "deviceName");
            deviceName.AddAttribute("Visible", "visible");
            i_service.AddObject(deviceName);

            // The aircraft and group labels share the same Top, Left and Width. Only their
            // alignment differs: aircraft sits on the left, group on the right, and both share one
            // line of the row.
            TalledorLabel aircraft = i_Designer.GetContent3(i_Designer.Color_Accent);
            aircraft.Id = i_ObjectID.ToString();
            aircraft.Zorder = i_BaseZorder + 2;
            aircraft.Index = 1;
            aircraft.Top = deviceName.Bottom + i_Designer.ElementSpacing;
            aircraft.Left = LeftMargin;
            aircraft.Width = Width;
            aircraft.TextAlign = TextAlign.LeftAligned;
            aircraft.Visible = VisiblityEnum.invisible;
            aircraft.Caption = "Aircraft : JA8392";
            aircraft.RecordSet = i_Recordset;

            aircraft.AddAttribute("Caption", "aircraft");
            aircraft.AddAttribute("Visible", "visible");
            i_service.AddObject(aircraft);


            TalledorLabel group = i_Designer.GetContent3(i_Designer.Color_Accent);
            group.Id = i_ObjectID.ToString();
            group.Zorder = i_BaseZorder + 2;
            group.Index = 1;
            group.Top = deviceName.Bottom + i_Designer.ElementSpacing;
            group.Left = LeftMargin;
            group.Width = Width;
            group.TextAlign = TextAlign.RightAligned;
            group.Visible = VisiblityEnum.invisible;
            group.Caption = "Group : 0";
            group.RecordSet = i_Recordset;

            group.AddAttribute("Caption", "group");
            group.AddAttribute("Visible", "visible");
            i_service.AddObject(group);


            // The skill, men and hour labels also share one line, aligned left, center and right.
            // The Bottom of the skill label is what sets the height of the row background below.
            TalledorLabel skill = i_Designer.GetContent2(i_Designer.Color_Text_Contrast2);
            skill.RecordSet = i_Recordset;
            skill.Id = i_ObjectID.ToString();
            skill.Zorder = i_BaseZorder + 2;
            skill.Index = 2;
            skill.Top = aircraft.Bottom + i_Designer.ElementSpacing;
            skill.Left = LeftMargin;
            skill.Width = Width;
            skill.TextAlign = TextAlign.LeftAligned;
            skill.Visible = VisiblityEnum.invisible;
            skill.Caption = "Skill : 'GEM'";

            TalledorLabel nbMen = i_Designer.GetContent2(i_Designer.Color_Text_Contrast2);
            nbMen.RecordSet = i_Recordset;
            nbMen.Id = i_ObjectID.ToString();
            nbMen.Zorder = i_BaseZorder + 2;
            nbMen.Index = 2;
            nbMen.Top = aircraft.Bottom + i_Designer.ElementSpacing;
            nbMen.Left = LeftMargin;
            nbMen.Width = Width;
            nbMen.TextAlign = TextAlign.Center;
            nbMen.Visible = VisiblityEnum.invisible;
            nbMen.Caption = "Men : '5'";

            TalledorLabel Hour = i_Designer.GetContent2(i_Designer.Color_Text_Contrast2);
            Hour.RecordSet = i_Recordset;
            Hour.Id = i_ObjectID.ToString();
            Hour.Zorder = i_BaseZorder + 2;
            Hour.Index = 2;
            Hour.Top = aircraft.Bottom + i_Designer.ElementSpacing;
            Hour.Left = LeftMargin;
            Hour.Width = Width;
            Hour.TextAlign = TextAlign.RightAligned;
            Hour.Visible = VisiblityEnum.invisible;
            Hour.Caption = "Hour : '3.00'";

            // ColorAlt picks between the designer's two alternate colours for the row background.
            // A caller that flips ColorAlt from one row to the next gets alternating row colours.
            if (ColorAlt)
                couleurALT = i_Designer.Coloralt1;
            else
                couleurALT = i_Designer.Coloralt2;

            //Fond label

            TalledorLabel fonddetaille = new TalledorLabel();
            // The background sits at the base z-order, under the text at +2, the edge strip at +3
            // and the click zone at +4. It spans the full quarter width from x = 0.
            fonddetaille.RecordSet = i_Recordset;
            fonddetaille.Id = i_ObjectID.ToString();
            fonddetaille.Index = 0;
            fonddetaille.Zorder = i_BaseZorder;
            fonddetaille.BackGroundType = BackGroundTypeEnum.opaque;
            fonddetaille.BackColor = couleurALT;
            fonddetaille.Top = i_Top;
            fonddetaille.Left = 0;
            fonddetaille.Width = i_Designer.Width / 4;
            // The height runs from the row top to MinimalMargin below the skill line. Everything
            // placed above the skill line therefore sits inside the background.
            fonddetaille.Height = skill.Bottom + i_Designer.MinimalMargin - i_Top;
            fonddetaille.Visible = VisiblityEnum.invisible;
            fonddetaille.AddAttribute("Visible", "visible");
            i_service.AddObject(fonddetaille);


            //Liste Bordure

            TalledorLabel bordureJC = new TalledorLabel();
            // The strip is MinimalMargin wide and the full row height. It sits inside the
            // background's right edge, because its Left is the background's Right minus its own
            // width.
            bordureJC.RecordSet = i_Recordset;
            bordureJC.Id = i_ObjectID.ToString();
            bordureJC.Index = 0;
            bordureJC.Zorder = i_BaseZorder + 3;
            bordureJC.BackGroundType = BackGroundTypeEnum.opaque;
            bordureJC.BackColor = "240240240";
            bordureJC.Top = fonddetaille.Top;
            bordureJC.Left = fonddetaille.Right - i_Designer.MinimalMargin;
            bordureJC.Width = i_Designer.MinimalMargin;
            bordureJC.Height = fonddetaille.Height;
            bordureJC.Visible = VisiblityEnum.invisible;
            // Both the visibility and the colour of this strip come from the bordVisible and
            // bordColor attributes. The data can therefore show or recolour it for each row
            // without touching the layout.
            bordureJC.AddAttribute("Visible", "bordVisible");
            bordureJC.AddAttribute("BackColor", "bordColor");
            i_service.AddObject(bordureJC);


            //Fond zone button

            TalledorLabel Clickzone = new TalledorLabel();
            // The transparent, caption-free label covers exactly the background rectangle at the
            // highest z-order of the row. A tap anywhere on the row lands on it, and it runs
            // i_ProcessName through an EXECUTE action.
            Clickzone.RecordSet = i_Recordset;
            Clickzone.Id = i_ObjectID.ToString();
            Clickzone.Caption = "";
            Clickzone.Zorder = i_BaseZorder + 4;
            Clickzone.Index = 0;
            Clickzone.BackGroundType = BackGroundTypeEnum.transparent;
            Clickzone.Left = fonddetaille.Left;
            Clickzone.Top = fonddetaille.Top;
            Clickzone.Width = fonddetaille.Width;
            Clickzone.Height = fonddetaille.Height;
            Clickzone.ActionType = ActionNameEnum.EXECUTE;
            Clickzone.ProcessName = i_ProcessName;
            Clickzone.Visible = VisiblityEnum.invisible;
            Clickzone.AddAttribute("Visible", "visible");
            // PageName is bound to the senderID attribute, so the value handed to the process
            // comes from the row's record, not from this code.
            Clickzone.AddAttribute("PageName", "senderID");
            i_service.AddObject(Clickzone);

            // The background's Top is i_Top, so this difference is the height of the background. A
            // caller adds it to i_Top to get the top of the next row.
            return fonddetaille.Bottom - i_Top;
        }

        /// <summary>
        /// Builds one job-card row in the second quarter of the width, following the same pattern
        /// as AddUser. It layers a background, an edge strip and a click zone, and returns the row
        /// height measured from i_Top. Most attribute names here end in List or _visible, so it
        /// reads different record fields from the technician row.
        /// </summary>
        public static int AddJobcard(DeviceDesigner i_Designer, Template i_service, TalledorRecordSet i_Recordset, int i_ObjectID, int i_BaseZorder, int i_Top, string i_ProcessName, bool ColorAlt)
        {
            string couleurALT;
            // The content starts ElementSpacing to the right of the quarter line and is
            // ElementSpacing narrower on each side. With a width of 1024 and a spacing of 5,
            // RightSlot is 261 and Width is 246, so text runs from 261 to 507 inside the 256 to
            // 512 column.
            int RightSlot = i_Designer.Width / 4 + i_Designer.ElementSpacing;
            int Width = i_Designer.Width / 4 - (i_Designer.ElementSpacing * 2);

            // The card name is centered across the content width. It sits MinimalMargin below the
            // row top, and its caption and visibility come from cardnameList and
            // cardnameList_visible.
            TalledorLabel caption = i_Designer.GetContent2(i_Designer.Color_Text_Contrast);
            caption.RecordSet = i_Recordset;
            caption.Id = i_ObjectID.ToString();
            caption.Zorder = i_BaseZorder + 2;
            caption.Index = 0;
            caption.Top = i_Top + i_Designer.MinimalMargin;
            caption.Left = RightSlot;
            caption.Width = Width;
            caption.TextAlign = TextAlign.Center;
            caption.Visible = VisiblityEnum.invisible;
            caption.Caption = "148490_12A000-01-1-001";
            caption.AddAttribute("Caption", "cardnameList");
            caption.AddAttribute("Visible", "cardnameList_visible");
            i_service.AddObject(caption);

            // The status icon shares the caption's z-order and top. It is square, with sides of
            // IconSize.
            TalledorPicture status = new TalledorPicture();
            status.Id = i_ObjectID.ToString();
            status.Zorder = caption.Zorder;
            status.BackGroundType = BackGroundTypeEnum.opaque;
            status.Top = caption.Top;
            // This left edge puts the icon's right side at RightSlot + Width, flush with the right
            // end of the caption area. With Width 246 and IconSize 32, the icon starts 214 pixels
            // into the content area.
            status.Left = RightSlot + (Width - i_Designer.IconSize);
            status.Height = i_Designer.IconSize;
            status.Width = i_Designer.IconSize;
            status.FilePath = Path.Combine(Ressources.DevicePath, "job_noStart.apc");
            status.RecordSet = i_Recordset;
            status.Visible = VisiblityEnum.invisible;
            status.AddAttribute("Visible", "statuticonList_visible");
            // The Picture attribute lets the data replace the default file path with another icon
            // for each row. Visibility is bound separately, to statuticonList_visible.
            status.AddAttribute("Picture", "statuticonList");
            i_service.AddObject(status);


            TalledorPicture i_picNoStart = new TalledorPicture();

            i_picNoStart.Height = i_Designer.IconSize;
            i_picNoStart.Width = i_Designer.IconSize;
            i_picNoStart.FilePath = Path.Combine(Ressources.DevicePath, "job_pending.png");

            TalledorPicture i_picValidation = new TalledorPicture();

            i_picValidation.Height = i_Designer.IconSize;
            i_picValidation.Width = i_Designer.IconSize;
            i_picValidation.FilePath = Path.Combine(Ressources.DevicePath, "job_Validation.png");

            TalledorPicture i_picOnHold = new TalledorPicture();

            i_picOnHold.Height = i_Designer.IconSize;
            i_picOnHold.Width = i_Designer.IconSize;
            i_picOnHold.FilePath = Path.Combine(Ressources.DevicePath, "job_pause.png");

            // The subject label is CommonMargin plus ElementSpacing narrower than the content
            // width. This appears to leave room on the right.
            TalledorLabel element = i_Designer.GetContent2(i_Designer.Color_Text_Contrast);
            element.RecordSet = i_Recordset;
            element.Id = i_ObjectID.ToString();
            element.Zorder = i_BaseZorder + 2;
            element.Index = 1;
            element.Top = caption.Bottom + i_Designer.ElementSpacing;
            element.Left = RightSlot;
            element.Width = Width - i_Designer.CommonMargin - i_Designer.ElementSpacing;
            // The height is four times whatever height GetContent2 gave the label, so the subject
            // can wrap over four lines.
            element.Height = element.Height * 4;
            element.TextAlign = TextAlign.LeftAligned;
            element.Visible = VisiblityEnum.invisible;
            element.Caption = "CLEANING - AIRPLANE INTERIOR (every 3MO item)";
            element.AddAttribute("Caption", "subjectList");
            element.AddAttribute("Visible", "subjectList_visible");
            i_service.AddObject(element);


            // The work-area line sits ElementSpacing below the subject block and is left aligned.
            TalledorLabel element2 = i_Designer.GetContent3(i_Designer.Color_Accent);
            element2.RecordSet = i_Recordset;
            element2.Id = i_ObjectID.ToString();
            element2.Zorder = i_BaseZorder + 2;
            element2.Index = 1;
            element2.Top = element.Bottom + i_Designer.ElementSpacing;
            element2.Left = RightSlot;
            element2.Width = Width;
            element2.TextAlign = TextAlign.LeftAligned;
            element2.Visible = VisiblityEnum.invisible;
            element2.Caption = "workarea : CABIN INTERIOR";
            element2.AddAttribute("Caption", "workareaList");
            element2.AddAttribute("Visible", "workareaList_visible");
            i_service.AddObject(element2);

            TalledorLabel element3 = i_Designer.GetContent3(i_Designer.Color_Accent);
            element3.RecordSet = i_Recordset;
            element3.Id = i_ObjectID.ToString();
            element3.Zorder = i_BaseZorder + 2;
            element3.Index = 1;
            element3.Top = element.Bottom + i_Designer.ElementSpacing;
            element3.Left = RightSlot;
            element3.Width = Width;
            element3.TextAlign = TextAlign.RightAligned;
            element3.Visible = VisiblityEnum.invisible;
            element3.Caption = "Start Date : 2014/01/27";
            element3.AddAttribute("Caption", "startdateList");
            element3.AddAttribute("Visible", "startdateList_visible");

            // The skill, men and hour labels share one line below the work-area line, aligned
            // left, center and right. Each one's caption and visibility come from its own List and
            // List_visible attributes.
            TalledorLabel element4 = i_Designer.GetContent2(i_Designer.Color_Text_Contrast2);
            element4.RecordSet = i_Recordset;
            element4.Id = i_ObjectID.ToString();
            element4.Zorder = i_BaseZorder + 2;
            element4.Index = 2;
            element4.Top = element2.Bottom + i_Designer.ElementSpacing;
            element4.Left = RightSlot;
            element4.Width = Width;
            element4.TextAlign = TextAlign.LeftAligned;
            element4.Visible = VisiblityEnum.invisible;
            element4.Caption = "Skill : 'GEM'";
            element4.AddAttribute("Caption", "skillList");
            element4.AddAttribute("Visible", "skillList_visible");
            i_service.AddObject(element4);

            TalledorLabel element5 = i_Designer.GetContent2(i_Designer.Color_Text_Contrast2);
            element5.RecordSet = i_Recordset;
            element5.Id = i_ObjectID.ToString();
            element5.Zorder = i_BaseZorder + 2;
            element5.Index = 2;
            element5.Top = element2.Bottom + i_Designer.ElementSpacing;
            element5.Left = RightSlot;
            element5.Width = Width;
            element5.TextAlign = TextAlign.Center;
            element5.Visible = VisiblityEnum.invisible;
            element5.Caption = "Men : '5'";
            element5.AddAttribute("Caption", "menList");
            element5.AddAttribute("Visible", "menList_visible");
            i_service.AddObject(element5);

            TalledorLabel element6 = i_Designer.GetContent2(i_Designer.Color_Text_Contrast2);
            element6.RecordSet = i_Recordset;
            element6.Id = i_ObjectID.ToString();
            element6.Zorder = i_BaseZorder + 2;
            element6.Index = 2;
            element6.Top = element2.Bottom + i_Designer.ElementSpacing;
            element6.Left = RightSlot;
            element6.Width = Width;
            element6.TextAlign = TextAlign.RightAligned;
            element6.Visible = VisiblityEnum.invisible;
            element6.Caption = "Hour : '3.00'";
            element6.AddAttribute("Caption", "hourList");
            element6.AddAttribute("Visible", "hourList_visible");
            i_service.AddObject(element6);

            //couleur
            if (ColorAlt)
                couleurALT = i_Designer.Coloralt1;
            else
                couleurALT = i_Designer.Coloralt2;

            //Fond label

            TalledorLabel fonddetaille = new TalledorLabel();
            // The background's left edge sits on the quarter line and it is a quarter of the width
            // wide. It uses the colour picked from ColorAlt. Its height reaches MinimalMargin
            // below the skill line.
            fonddetaille.RecordSet = i_Recordset;
            fonddetaille.Id = i_ObjectID.ToString();
            fonddetaille.Index = 0;
            fonddetaille.Zorder = i_BaseZorder;
            fonddetaille.BackGroundType = BackGroundTypeEnum.opaque;
            fonddetaille.BackColor = couleurALT;
            fonddetaille.Top = i_Top;
            fonddetaille.Left = i_Designer.Width / 4;
            fonddetaille.Width = i_Designer.Width / 4;
            fonddetaille.Height = element4.Bottom + i_Designer.MinimalMargin - i_Top;
            fonddetaille.Visible = VisiblityEnum.invisible;
            // Visibility comes from fondList_visible. The click zone below uses the same
            // attribute, so the background and its clickable area always show or hide together.
            fonddetaille.AddAttribute("Visible", "fondList_visible");
            i_service.AddObject(fonddetaille);


            //Liste Bordure

            TalledorLabel bordureJC = new TalledorLabel();
            // The edge strip sits inside the right edge of the job-card background. Its visibility
            // and colour are bound to bordList_Visible and bordList_color.
            bordureJC.RecordSet = i_Recordset;
            bordureJC.Id = i_ObjectID.ToString();
            bordureJC.Index = 0;
            bordureJC.Zorder = i_BaseZorder + 3;
            bordureJC.BackGroundType = BackGroundTypeEnum.opaque;
            bordureJC.BackColor = "240240240";
            bordureJC.Top = fonddetaille.Top;
            bordureJC.Left = fonddetaille.Right - i_Designer.MinimalMargin;
            bordureJC.Width = i_Designer.MinimalMargin;
            bordureJC.Height = fonddetaille.Height;
            bordureJC.Visible = VisiblityEnum.invisible;
            bordureJC.AddAttribute("Visible", "bordList_Visible");
            bordureJC.AddAttribute("BackColor", "bordList_color");

            i_service.AddObject(bordureJC);


            //Fond zone button

            TalledorLabel Clickzone = new TalledorLabel();
            // The transparent click zone covers the row at base z-order + 4 and runs
            // i_ProcessName. Its PageName is bound to the senderid attribute of the row's record.
            Clickzone.RecordSet = i_Recordset;
            Clickzone.Id = i_ObjectID.ToString();
            Clickzone.Caption = "";
            Clickzone.Zorder = i_BaseZorder + 4;
            Clickzone.Index = 0;
            Clickzone.BackGroundType = BackGroundTypeEnum.transparent;
            Clickzone.Left = fonddetaille.Left;
            Clickzone.Top = fonddetaille.Top;
            Clickzone.Width = fonddetaille.Width;
            Clickzone.Height = fonddetaille.Height;
            Clickzone.ActionType = ActionNameEnum.EXECUTE;
            Clickzone.ProcessName = i_ProcessName;
            Clickzone.Visible = VisiblityEnum.invisible;
            Clickzone.AddAttribute("Visible", "fondList_visible");
            Clickzone.AddAttribute("PageName", "senderid");
            i_service.AddObject(Clickzone);

            // This is the row height from i_Top, which a caller uses to place the next job-card
            // row directly below this one.
            return fonddetaille.Bottom - i_Top;
        }

        /// <summary>
        /// Builds the detail panel in the right half at fixed vertical positions, with no return
        /// value. It first registers the IHM_Record set. The heading, key and colon labels are
        /// drawn from that set, while the big title, values and attachments read from i_recordset.
        /// The sections are chained: each starts from i_TopData, which the rows above it advance.
        /// </summary>
        public static void AddDetails(DeviceDesigner i_Designer, Template i_service, TalledorRecordSet i_recordset, int i_ObjectID, int i_BaseZorder, string i_ProcessName)
        {
            // The new set is added to the template before any control refers to it. It is keyed on
            // the "id" field, and the section headings and row keys below are bound to it with Id
            // "0".
            TalledorRecordSet i_recordsetDetaille = new TalledorRecordSet();

            i_recordsetDetaille.Name = "IHM_Record";
            i_recordsetDetaille.Mode = 0;
            i_recordsetDetaille.RecordKey = "id";
            i_service.AddRecordset(i_recordsetDetaille);
            // The panel starts CommonMargin to the right of the screen's midline and is
            // CommonMargin narrower on each side. With a width of 1024 and a margin of 10, it
            // spans x = 522 to 1014, so Width is 492.
            int RightSlot = i_Designer.Width / 2 + i_Designer.CommonMargin;
            int Width = (i_Designer.Width / 2 - (2 * i_Designer.CommonMargin));

            // The big title sits two CommonMargins below the header. It is five times the default
            // title height and centered. It is bound to i_recordset with Id "100", and its caption
            // comes from bigtitle.
            TalledorLabel bigtitle = i_Designer.GetTitlebig1(color.Color_Text1);
            bigtitle.RecordSet = i_recordset;
            bigtitle.Id = "100";
            bigtitle.Zorder = i_BaseZorder + 2;
            bigtitle.Index = 1;
            bigtitle.Top = i_Designer.HeaderHeight + 2 * i_Designer.CommonMargin;
            bigtitle.Left = RightSlot;
            bigtitle.Width = Width;
            bigtitle.BackGroundType = BackGroundTypeEnum.transparent;
            bigtitle.TextAlign = TextAlign.Center;
            bigtitle.Visible = VisiblityEnum.visible;
            bigtitle.Height = (bigtitle.Height * 5);
            bigtitle.Caption = "148490_12A000-01-1-001   ----  CLEANING - AIRPLANE INTERIOr test";
            bigtitle.AddAttribute("Caption", "bigtitle");
            i_service.AddObject(bigtitle);

            //détails
            //** Général **

            TalledorLabel titleG = i_Designer.GetTitle3(color.Color_Text1);
            titleG.Zorder = i_BaseZorder + 2;
            titleG.Index = 1;
            // The section heading is indented a further CommonMargin on each side. It is bold, and
            // its empty caption is filled from the JobDTitle attribute of IHM_Record.
            titleG.Top = bigtitle.Bottom + 2 * i_Designer.CommonMargin;
            titleG.Left = RightSlot + i_Designer.CommonMargin;
            titleG.Width = Width - i_Designer.CommonMargin * 2;
            titleG.BackGroundType = BackGroundTypeEnum.transparent;
            titleG.TextAlign = TextAlign.Center;
            titleG.Visible = VisiblityEnum.visible;
            titleG.FontStyle = FontStyleEnum.bold;
            titleG.Caption = "";
            titleG.RecordSet = i_recordsetDetaille;
            titleG.Id = "0";
            titleG.AddAttribute("Caption", "JobDTitle");
            // JobCardSelector.addBordure receives the heading after its position and size are set.
            // It runs before the heading itself is added to the template.
            JobCardSelector.addBordure(i_service, i_Designer, titleG);
            i_service.AddObject(titleG);


            // Each Add call passes a key, a placeholder caption, an attribute name and a number.
            // The loops below read Caption, Attribut and, in the Data section, nbLigne from each
            // value.
            JobCardsData detailleG = new JobCardsData();
            detailleG.Add("JobRStartDate", "2014/01/27", "startdate", 1);
            detailleG.Add("JobREndDate", "2014/01/27", "enddate", 1);
            detailleG.Add("JobRRevDate", "2014/01/22", "revdate", 1);
            detailleG.Add("JobRCategory", "TC", "category", 1);
            detailleG.Add("JobRType", "TC-RST", "type", 1);
            detailleG.Add("JobRAta", "25- 00- 00", "ata", 1);
            detailleG.Add("JobRWorkArea", "Cabin Interior", "workarea", 1);

            // i_TopData is the running vertical cursor for the panel. Each row starts
            // ElementSpacing below it and then moves it to that row's Bottom.
            int i_TopData = titleG.Bottom + i_Designer.ElementSpacing;
            foreach (KeyValuePair<string, Job_DataContent> DetailG in detailleG)
            {
                // The key label's caption is the key itself. The key also serves as the attribute
                // name on IHM_Record, so the record can swap in a display text for it.
                TalledorLabel Title = i_Designer.GetContent4(color.Color_Borders);
                Title.RecordSet = i_recordsetDetaille;
                Title.Id = "0";
                Title.Zorder = i_BaseZorder + 2;
                Title.Index = 1;
                Title.Top = i_TopData + i_Designer.ElementSpacing;
                Title.Left = titleG.Left + i_Designer.ElementSpacing;
                Title.Width = titleG.Width - 2 * i_Designer.ElementSpacing;
                Title.BackGroundType = BackGroundTypeEnum.transparent;
                Title.TextAlign = TextAlign.LeftAligned;
                Title.Visible = VisiblityEnum.visible;
                Title.Caption = DetailG.Key;
                Title.AddAttribute("Caption", DetailG.Key);
                i_service.AddObject(Title);

                // The colon label covers the same rectangle as the key label and is centered. It
                // is bound to i_recordset with Id "100", but it has no attribute, so it always
                // shows ":".
                TalledorLabel Title2 = i_Designer.GetContent5(color.Color_Borders);
                Title2.RecordSet = i_recordset;
                Title2.Id = "100";
                Title2.Zorder = i_BaseZorder + 2;
                Title2.Index = 1;
                Title2.Top = i_TopData + i_Designer.ElementSpacing;
                Title2.Left = Title.Left;
                Title2.Width = Title.Width;
                Title2.BackGroundType = BackGroundTypeEnum.transparent;
                Title2.TextAlign = TextAlign.Center;
                Title2.Visible = VisiblityEnum.visible;
                Title2.Caption = ":";
                i_service.AddObject(Title2);

                // The value label also covers the same rectangle but is right aligned. Key, colon
                // and value therefore read left, middle and right on one line without needing
                // their own column positions.
                TalledorLabel Tcaption = i_Designer.GetContent5(color.Color_Borders);
                Tcaption.RecordSet = i_recordset;
                Tcaption.Id = "100";
                Tcaption.Zorder = i_BaseZorder + 2;
                Tcaption.Index = 1;
                Tcaption.Top = i_TopData + i_Designer.ElementSpacing;
                Tcaption.Left = Title.Left;
                Tcaption.Width = Title.Width;
                Tcaption.BackGroundType = BackGroundTypeEnum.transparent;
                Tcaption.TextAlign = TextAlign.RightAligned;
                Tcaption.Visible = VisiblityEnum.visible;
                Tcaption.Caption = DetailG.Value.Caption;
                Tcaption.AddAttribute("Caption", DetailG.Value.Attribut);
                i_service.AddObject(Tcaption);

                // The next row begins ElementSpacing below this key label. Every row therefore
                // takes one key-label height plus ElementSpacing.
                i_TopData = Title.Bottom;
            }

            //** Requirements **

            TalledorLabel titleR = i_Designer.GetTitle3(color.Color_Text1);
            // The Requirements heading starts two CommonMargins below the last General row. It has
            // the same left edge and width as the General heading, and its caption comes from
            // JobDRequirement.
            titleR.Zorder = i_BaseZorder + 2;
            titleR.Index = 1;
            titleR.Top = i_TopData + 2 * i_Designer.CommonMargin;
            titleR.Left = RightSlot + i_Designer.CommonMargin;
            titleR.Width = Width - i_Designer.CommonMargin * 2;
            titleR.BackGroundType = BackGroundTypeEnum.transparent;
            titleR.TextAlign = TextAlign.Center;
            titleR.Visible = VisiblityEnum.visible;
            titleR.FontStyle = FontStyleEnum.bold;
            titleR.Caption = "";
            titleR.RecordSet = i_recordsetDetaille;
            titleR.Id = "0";
            titleR.AddAttribute("Caption", "JobDRequirement");

            JobCardSelector.addBordure(i_service, i_Designer, titleR);

            i_service.AddObject(titleR);


            JobCardsData detailleR = new JobCardsData();
            detailleR.Add("JobRSkill", "GEM", "skill", 1);
            detailleR.Add("JobRMen", "5", "nbmen", 1);
            detailleR.Add("JobRHour", "3.00", "hour", 1);
            detailleR.Add("JobRFreq", "90 DY", "frequency", 1);

            i_TopData = titleR.Bottom + i_Designer.ElementSpacing;
            foreach (KeyValuePair<string, Job_DataContent> DetailR in detailleR)
            {
                TalledorLabel Title = i_Designer.GetContent4(color.Color_Borders);
                Title.RecordSet = i_recordsetDetaille;
                Title.Id = "0";
                Title.Zorder = i_BaseZorder + 2;
                Title.Index = 1;
                Title.Top = i_TopData + i_Designer.ElementSpacing;
                // The rows are positioned from titleG, the General heading. Its Left and Width
                // match titleR, so both sections line up in the same columns.
                Title.Left = titleG.Left + i_Designer.ElementSpacing;
                Title.Width = titleG.Width - 2 * i_Designer.ElementSpacing;
                Title.BackGroundType = BackGroundTypeEnum.transparent;
                Title.TextAlign = TextAlign.LeftAligned;
                Title.Visible = VisiblityEnum.visible;
                Title.Caption = DetailR.Key;
                Title.AddAttribute("Caption", DetailR.Key);
                i_service.AddObject(Title);

                TalledorLabel Title2 = i_Designer.GetContent5(color.Color_Borders);
                Title2.RecordSet = i_recordset;
                Title2.Id = "100";
                Title2.Zorder = i_BaseZorder + 2;
                Title2.Index = 1;
                Title2.Top = i_TopData + i_Designer.ElementSpacing;
                Title2.Left = Title.Left;
                Title2.Width = Title.Width;
                Title2.BackGroundType = BackGroundTypeEnum.transparent;
                Title2.TextAlign = TextAlign.Center;
                Title2.Visible = VisiblityEnum.visible;
                Title2.Caption = ":";
                i_service.AddObject(Title2);

                TalledorLabel Tcaption = i_Designer.GetContent5(color.Color_Borders);
                Tcaption.RecordSet = i_recordset;
                Tcaption.Id = "100";
                Tcaption.Zorder = i_BaseZorder + 2;
                Tcaption.Index = 1;
                Tcaption.Top = i_TopData + i_Designer.ElementSpacing;
                Tcaption.Left = Title.Left;
                Tcaption.Width = Title.Width;
                Tcaption.BackGroundType = BackGroundTypeEnum.transparent;
                Tcaption.TextAlign = TextAlign.RightAligned;
                Tcaption.Visible = VisiblityEnum.visible;
                Tcaption.Caption = DetailR.Value.Caption;
                Tcaption.AddAttribute("Caption", DetailR.Value.Attribut);
                i_service.AddObject(Tcaption);

                i_TopData = Title.Bottom;
            }

            //** Data **

            TalledorLabel titleD = i_Designer.GetTitle3(color.Color_Text1);
            // The Data heading follows the Requirements rows and takes its caption from JobDData.
            // Its rows use a column layout instead of overlapping labels.
            titleD.Zorder = i_BaseZorder + 2;
            titleD.Index = 1;
            titleD.Top = i_TopData + 2 * i_Designer.CommonMargin;
            titleD.Left = RightSlot + i_Designer.CommonMargin;
            titleD.Width = Width - i_Designer.CommonMargin * 2;
            titleD.BackGroundType = BackGroundTypeEnum.transparent;
            titleD.TextAlign = TextAlign.Center;
            titleD.Visible = VisiblityEnum.visible;
            titleD.FontStyle = FontStyleEnum.bold;
            titleD.Caption = "";
            titleD.RecordSet = i_recordsetDetaille;
            titleD.Id = "0";
            titleD.AddAttribute("Caption", "JobDData");
            JobCardSelector.addBordure(i_service, i_Designer, titleD);
            i_service.AddObject(titleD);


            // The number passed here is read back as nbLigne. The loop below multiplies the
            // key-label height by it, so each of these values gets a box four lines tall.
            JobCardsData detailleD = new JobCardsData();
            detailleD.Add("JobRSource", "Type : ORG - Ref : MRB-A330-25-ME001 - Title : MRM Bulletin", "source", 4);
            detailleD.Add("JobRZoneItem", "200", "zoneitem", 4);
            detailleD.Add("JobRAccItem", "blabla", "accesitem", 4);
            detailleD.Add("JobDComments", "NOTE: When this Task ... TEST", "comments", 4);

            i_TopData = titleD.Bottom + i_Designer.ElementSpacing;
            foreach (KeyValuePair<string, Job_DataContent> DetailD in detailleD)
            {
                TalledorLabel Title = i_Designer.GetContent4(color.Color_Borders);
                Title.RecordSet = i_recordsetDetaille;
                Title.Id = "0";
                Title.Zorder = i_BaseZorder + 2;
                Title.Index = 1;
                Title.Top = i_TopData + i_Designer.ElementSpacing;
                Title.Left = titleG.Left + i_Designer.ElementSpacing;
                // In this section the key takes a sixth of the heading width, and the colon label
                // of equal width sits CommonMargin to its right. The value then starts
                // CommonMargin after the colon.
                Title.Width = titleG.Width / 6;
                Title.BackGroundType = BackGroundTypeEnum.transparent;
                Title.TextAlign = TextAlign.LeftAligned;
                Title.Visible = VisiblityEnum.visible;
                Title.Caption = DetailD.Key;
                Title.AddAttribute("Caption", DetailD.Key);
                i_service.AddObject(Title);

                TalledorLabel Title2 = i_Designer.GetContent5(color.Color_Borders);
                Title2.RecordSet = i_recordset;
                Title2.Id = "100";
                Title2.Zorder = i_BaseZorder + 2;
                Title2.Index = 1;
                Title2.Top = i_TopData + i_Designer.ElementSpacing;
                Title2.Left = Title.Right + i_Designer.CommonMargin;
                Title2.Width = Title.Width;
                Title2.BackGroundType = BackGroundTypeEnum.transparent;
                Title2.TextAlign = TextAlign.Center;
                Title2.Visible = VisiblityEnum.visible;
                Title2.Caption = ":";
                i_service.AddObject(Title2);

                TalledorLabel Tcaption = i_Designer.GetContent5(color.Color_Borders);
                Tcaption.RecordSet = i_recordset;
                Tcaption.Id = "100";
                Tcaption.Zorder = i_BaseZorder + 2;
                Tcaption.Index = 1;
                Tcaption.Top = Title.Top;
                Tcaption.Left = Title2.Right + i_Designer.CommonMargin ;
                // The value width is whatever is left of the row. Taking Right as Left plus Width,
                // with a heading width of 480, a spacing of 5 and a margin of 10: the key and
                // colon are 80 each, so Title2.Right - Title.Left is 170, and the value gets 480 -
                // 10 - 170 = 300.
                Tcaption.Width = titleG.Width - 2 * i_Designer.ElementSpacing - (Title2.Right - Title.Left);
                // The value box is nbLigne key-heights tall and aligned to its top-left corner, so
                // multi-line text starts at the key's line.
                Tcaption.Height = Title.Height * DetailD.Value.nbLigne;
                Tcaption.BackGroundType = BackGroundTypeEnum.transparent;
                Tcaption.TextAlign = TextAlign.LeftAligned | TextAlign.TopAligned;
                Tcaption.Visible = VisiblityEnum.visible;
                Tcaption.Caption = DetailD.Value.Caption;
                Tcaption.AddAttribute("Caption", DetailD.Value.Attribut);
                i_service.AddObject(Tcaption);

                // The cursor moves to the Bottom of the tall value box, not the key, so the next
                // row clears all of its lines.
                i_TopData = Tcaption.Bottom;
            }

            //Attachements
            int i_topattach = i_TopData + i_Designer.CommonMargin;
            // Each attachment block is eight report-text heights tall. Its left edge is the same
            // as the panel's RightSlot.
            int i_heightattach = i_Designer.ContentjobreportHeight * 8;
            int i_leftattach = i_Designer.Width / 2 + i_Designer.CommonMargin;

            // Ten fixed blocks are built. Each controls Id is i + 101, giving "101" to "110",
            // which keeps them apart from the "100" and "0" Ids used above. Every control starts
            // invisible and is tied to Attach_visible, so only blocks whose records turn it on are
            // shown.
            for (int i = 0; i < 10; i++)
            {
                // The transparent label covers the whole block, with a full panel Width and the
                // block's height. It runs the JOBCARD process with SenderId set to the block's
                // index i, from 0 to 9.
                TalledorLabel iboutonAtt = new TalledorLabel();
                iboutonAtt.Zorder = i_BaseZorder + 3;
                iboutonAtt.Top = i_topattach;
                iboutonAtt.Height = i_heightattach;
                iboutonAtt.Left = i_leftattach;
                iboutonAtt.Width = Width;
                iboutonAtt.BackGroundType = BackGroundTypeEnum.transparent;
                iboutonAtt.ActionType = ActionNameEnum.EXECUTE;
                iboutonAtt.ProcessName = "JOBCARD";
                iboutonAtt.SenderId = i;
                iboutonAtt.Visible = VisiblityEnum.invisible;
                iboutonAtt.Id = (i + 101).ToString();
                iboutonAtt.RecordSet = i_recordset;
                iboutonAtt.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iboutonAtt);


                // The block is split into four bordered cells of Width/4, Width/4, Width/6 and
                // Width/3. Each cell's Left is the previous cell's Right. These fractions add up
                // to one, so with Width 480 the cells are 120, 120, 80 and 160 and fill the block
                // exactly, less any remainder lost to integer division.
                TalledorLabel iFondAttach = new TalledorLabel();
                iFondAttach.Zorder = i_BaseZorder;
                iFondAttach.Height = i_heightattach;
                iFondAttach.Top = i_topattach;
                iFondAttach.Width = Width / 4;
                iFondAttach.Left = i_leftattach;
                iFondAttach.Visible = VisiblityEnum.invisible;
                iFondAttach.ForeColor = i_Designer.Color_Borders;
                // The line, rectangle and opaque flags together draw each cell as a filled
                // rectangle with a border in Color_Borders. The first cell uses the Color_tab
                // fill.
                iFondAttach.FontStyle = FontStyleEnum.line | FontStyleEnum.rectangle | FontStyleEnum.opaque;
                iFondAttach.BackColor = color.Color_tab;
                iFondAttach.RecordSet = i_recordset;
                iFondAttach.Id = (i + 101).ToString();
                iFondAttach.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iFondAttach);


                // The first cell holds the tag line, inset ElementSpacing from the top and sides.
                TalledorLabel iTagID = i_Designer.GetContentjobreport(color.Color_Text1);
                iTagID.RecordSet = i_recordset;
                iTagID.Id = (i + 101).ToString();
                iTagID.Zorder = i_BaseZorder + 1;
                iTagID.Top = iFondAttach.Top + i_Designer.ElementSpacing;
                iTagID.Left = i_leftattach + i_Designer.ElementSpacing;
                iTagID.Width = iFondAttach.Width - i_Designer.ElementSpacing * 2;
                iTagID.BackGroundType = BackGroundTypeEnum.transparent;
                iTagID.TextAlign = TextAlign.LeftAligned;
                iTagID.Visible = VisiblityEnum.invisible;
                iTagID.FontStyle = FontStyleEnum.normal;
                iTagID.Caption = "Tag ID : TASK 291444-600-803";
                iTagID.AddAttribute("Caption", "TagID");
                iTagID.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iTagID);

                TalledorLabel iNameTask = i_Designer.GetContentjobreport(color.Color_Text1);
                iNameTask.RecordSet = i_recordset;
                iNameTask.Id = (i + 101).ToString();
                iNameTask.Zorder = i_BaseZorder + 1;
                iNameTask.Top = iTagID.Bottom + i_Designer.ContentjobreportHeight;
                iNameTask.Left = i_leftattach + i_Designer.ElementSpacing;
                iNameTask.Width = iFondAttach.Width - i_Designer.ElementSpacing * 2;
                // The task name fills the rest of the cell. Its height is the block height minus
                // its offset from the block top and minus MinimalMargin. With a block height of
                // 160, an offset of 40 and a MinimalMargin of 2, it is 118.
                iNameTask.Height = i_heightattach - (iNameTask.Top - i_topattach) - i_Designer.MinimalMargin;
                iNameTask.BackGroundType = BackGroundTypeEnum.transparent;
                iNameTask.TextAlign = TextAlign.LeftAligned;
                iNameTask.Visible = VisiblityEnum.invisible;
                iNameTask.FontStyle = FontStyleEnum.normal;
                iNameTask.Caption = "Operational Test of the Green Hydraulic System";
                iNameTask.AddAttribute("Caption", "Title");
                iNameTask.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iNameTask);

                // The second cell starts at the first cell's Right and holds the base, document
                // and key lines. Each line is placed one report-text height below the Bottom of
                // the line above.
                TalledorLabel iFondAttach2 = new TalledorLabel();
                iFondAttach2.Zorder = i_BaseZorder;
                iFondAttach2.Height = i_heightattach;
                iFondAttach2.Top = i_topattach;
                iFondAttach2.Width = Width / 4;
                iFondAttach2.Left = iFondAttach.Right;
                iFondAttach2.Visible = VisiblityEnum.invisible;
                iFondAttach2.ForeColor = i_Designer.Color_Borders;
                iFondAttach2.FontStyle = FontStyleEnum.line | FontStyleEnum.rectangle | FontStyleEnum.opaque;
                iFondAttach2.BackColor = "255255255";
                iFondAttach2.RecordSet = i_recordset;
                iFondAttach2.Id = (i + 101).ToString();
                iFondAttach2.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iFondAttach2);

                //BaseOrK
                TalledorLabel iBaseOrKAtt = i_Designer.GetContentjobreport(color.Color_Text1);
                iBaseOrKAtt.RecordSet = i_recordset;
                iBaseOrKAtt.Id = (i + 101).ToString();
                iBaseOrKAtt.Zorder = i_BaseZorder + 1;
                iBaseOrKAtt.Top = iFondAttach2.Top + i_Designer.ElementSpacing;
                iBaseOrKAtt.Left = iFondAttach2.Left + i_Designer.ElementSpacing;
                iBaseOrKAtt.Width = iFondAttach2.Width - i_Designer.ElementSpacing * 2;
                iBaseOrKAtt.BackGroundType = BackGroundTypeEnum.opaque;
                iBaseOrKAtt.BackColor = "255255255";
                iBaseOrKAtt.TextAlign = TextAlign.LeftAligned;
                iBaseOrKAtt.Visible = VisiblityEnum.invisible;
                iBaseOrKAtt.FontStyle = FontStyleEnum.normal;
                iBaseOrKAtt.Caption = "BASE : A318/A319/A320/A321";
                iBaseOrKAtt.AddAttribute("Caption", "Base");
                // The base line is opaque, and its background colour is bound to BaseBackColor, so
                // the data can colour this one line differently for each attachment.
                iBaseOrKAtt.AddAttribute("BackColor", "BaseBackColor");
                iBaseOrKAtt.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iBaseOrKAtt);

                //Document
                TalledorLabel iDocument = i_Designer.GetContentjobreport(color.Color_Text1);
                iDocument.RecordSet = i_recordset;
                iDocument.Id = (i + 101).ToString();
                iDocument.Zorder = i_BaseZorder + 1;
                iDocument.Top = iBaseOrKAtt.Bottom + i_Designer.ContentjobreportHeight;
                iDocument.Left = iFondAttach2.Left + i_Designer.ElementSpacing;
                iDocument.Width = iFondAttach2.Width - i_Designer.ElementSpacing * 2;
                iDocument.BackGroundType = BackGroundTypeEnum.transparent;
                iDocument.TextAlign = TextAlign.LeftAligned;
                iDocument.Visible = VisiblityEnum.invisible;
                iDocument.FontStyle = FontStyleEnum.normal;
                iDocument.Caption = "Doc : AMM";
                iDocument.AddAttribute("Caption", "Doc");
                iDocument.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iDocument);

                TalledorLabel iKeyOrRev = i_Designer.GetContentjobreport(color.Color_Text1);
                iKeyOrRev.RecordSet = i_recordset;
                iKeyOrRev.Id = (i + 101).ToString();
                iKeyOrRev.Zorder = i_BaseZorder + 1;
                iKeyOrRev.Top = iDocument.Bottom + i_Designer.ContentjobreportHeight;
                iKeyOrRev.Left = iFondAttach2.Left + i_Designer.ElementSpacing;
                iKeyOrRev.Width = iFondAttach2.Width - i_Designer.ElementSpacing * 2;
                iKeyOrRev.BackGroundType = BackGroundTypeEnum.transparent;
                iKeyOrRev.TextAlign = TextAlign.LeftAligned;
                iKeyOrRev.Visible = VisiblityEnum.invisible;
                iKeyOrRev.FontStyle = FontStyleEnum.normal;
                iKeyOrRev.Caption = "Key : EN29110071000100";
                iKeyOrRev.AddAttribute("Caption", "Key");
                iKeyOrRev.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iKeyOrRev);

                // The third cell is a sixth of the Width and holds start and end dates. Each date
                // has a fixed label with no caption attribute, followed by a value bound to STdate
                // or ENDdate.
                TalledorLabel iFondAttach3 = new TalledorLabel();
                iFondAttach3.Zorder = i_BaseZorder;
                iFondAttach3.Height = i_heightattach;
                iFondAttach3.Top = i_topattach;
                iFondAttach3.Width = Width / 6;
                iFondAttach3.Left = iFondAttach2.Right;
                iFondAttach3.Visible = VisiblityEnum.invisible;
                iFondAttach3.ForeColor = i_Designer.Color_Borders;
                iFondAttach3.FontStyle = FontStyleEnum.line | FontStyleEnum.rectangle | FontStyleEnum.opaque;
                iFondAttach3.BackColor = "255255255";
                iFondAttach3.RecordSet = i_recordset;
                iFondAttach3.Id = (i + 101).ToString();
                iFondAttach3.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iFondAttach3);

                //StartDate
                TalledorLabel iStartDateName = i_Designer.GetContentjobreport(color.Color_Text1);
                iStartDateName.RecordSet = i_recordset;
                iStartDateName.Id = (i + 101).ToString();
                iStartDateName.Zorder = i_BaseZorder + 2;
                iStartDateName.Top = iFondAttach3.Top + i_Designer.ElementSpacing;
                iStartDateName.Width = iFondAttach3.Width - i_Designer.ElementSpacing * 2;
                iStartDateName.Left = iFondAttach3.Left + i_Designer.ElementSpacing;
                iStartDateName.BackGroundType = BackGroundTypeEnum.opaque;
                iStartDateName.TextAlign = TextAlign.Center;
                iStartDateName.Visible = VisiblityEnum.invisible;
                iStartDateName.FontStyle = FontStyleEnum.normal;
                iStartDateName.Caption = "Start date : ";
                iStartDateName.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iStartDateName);

                // Each value sits MinimalMargin below its fixed label at base z-order + 3, above
                // the label and cell. The next label starts ElementSpacing below the value's
                // Bottom.
                TalledorLabel iStartDateValue = i_Designer.GetContentjobreport(color.Color_Text1);
                iStartDateValue.Zorder = i_BaseZorder + 3;
                iStartDateValue.Top = iStartDateName.Bottom + i_Designer.MinimalMargin;
                iStartDateValue.Width = iFondAttach3.Width - i_Designer.ElementSpacing * 2;
                iStartDateValue.Left = iFondAttach3.Left + i_Designer.ElementSpacing;
                iStartDateValue.Visible = VisiblityEnum.invisible;
                iStartDateValue.FontStyle = FontStyleEnum.normal;
                iStartDateValue.TextAlign = TextAlign.Center;
                iStartDateValue.Caption = "Date début..";
                iStartDateValue.RecordSet = i_recordset;
                iStartDateValue.Id = (i + 101).ToString();
                iStartDateValue.AddAttribute("Caption", "STdate");
                iStartDateValue.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iStartDateValue);

                //EndDate
                TalledorLabel iEndateName = i_Designer.GetContentjobreport(color.Color_Text1);
                iEndateName.RecordSet = i_recordset;
                iEndateName.Id = (i + 101).ToString();
                iEndateName.Zorder = i_BaseZorder + 2;
                iEndateName.Top = iStartDateValue.Bottom + i_Designer.ElementSpacing;
                iEndateName.Width = iFondAttach3.Width - i_Designer.ElementSpacing * 2;
                iEndateName.Left = iFondAttach3.Left + i_Designer.ElementSpacing;
                iEndateName.BackGroundType = BackGroundTypeEnum.opaque;
                iEndateName.TextAlign = TextAlign.Center;
                iEndateName.Visible = VisiblityEnum.invisible;
                iEndateName.FontStyle = FontStyleEnum.normal;
                iEndateName.Caption = "End date : ";
                iEndateName.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iEndateName);

                TalledorLabel iEndDateValue = i_Designer.GetContentjobreport(color.Color_Text1);
                iEndDateValue.Zorder = i_BaseZorder + 3;
                iEndDateValue.Top = iEndateName.Bottom + i_Designer.MinimalMargin;
                iEndDateValue.Width = iFondAttach3.Width - i_Designer.ElementSpacing * 2;
                iEndDateValue.Left = iFondAttach3.Left + i_Designer.ElementSpacing;
                iEndDateValue.Visible = VisiblityEnum.invisible;
                iEndDateValue.FontStyle = FontStyleEnum.normal;
                iEndDateValue.TextAlign = TextAlign.Center;
                iEndDateValue.Caption = "Date fin..";
                iEndDateValue.RecordSet = i_recordset;
                iEndDateValue.Id = (i + 101).ToString();
                iEndDateValue.AddAttribute("Caption", "ENDdate");
                iEndDateValue.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iEndDateValue);

                //Status
                TalledorLabel iFondAttach4 = new TalledorLabel();
                // The fourth cell is a third of the Width and closes the row of cells. It holds
                // the duration line, a fixed "Status : " label and the status value.
                iFondAttach4.Zorder = i_BaseZorder;
                iFondAttach4.Height = i_heightattach;
                iFondAttach4.Top = i_topattach;
                iFondAttach4.Width = Width / 3;
                iFondAttach4.Left = iFondAttach3.Right;
                iFondAttach4.Visible = VisiblityEnum.invisible;
                iFondAttach4.ForeColor = i_Designer.Color_Borders;
                iFondAttach4.FontStyle = FontStyleEnum.line | FontStyleEnum.rectangle | FontStyleEnum.opaque;
                iFondAttach4.BackColor = "255255255";
                iFondAttach4.RecordSet = i_recordset;
                iFondAttach4.Id = (i + 101).ToString();
                iFondAttach4.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iFondAttach4);

                // Unlike the date labels, the duration label's caption is bound to the Duration
                // attribute, so the data replaces the whole line text.
                TalledorLabel iDuration = i_Designer.GetContentjobreport(color.Color_Text1);
                iDuration.RecordSet = i_recordset;
                iDuration.Id = (i + 101).ToString();
                iDuration.Zorder = i_BaseZorder + 2;
                iDuration.Top = iFondAttach4.Top + i_Designer.ElementSpacing;
                iDuration.Width = iFondAttach4.Width - i_Designer.ElementSpacing * 2;
                iDuration.Left = iFondAttach4.Left + i_Designer.ElementSpacing;
                iDuration.BackGroundType = BackGroundTypeEnum.opaque;
                iDuration.TextAlign = TextAlign.Center;
                iDuration.Visible = VisiblityEnum.invisible;
                iDuration.FontStyle = FontStyleEnum.normal;
                iDuration.Caption = "Duration : ";
                iDuration.AddAttribute("Caption", "Duration");
                iDuration.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iDuration);
                TalledorLabel iStatus = i_Designer.GetContentjobreport(color.Color_Text1);
                iStatus.RecordSet = i_recordset;
                iStatus.Id = (i + 101).ToString();
                iStatus.Zorder = i_BaseZorder + 2;
                // The status line starts ElementSpacing*2 below the Bottom of the duration line.
                iStatus.Top = iDuration.Bottom + i_Designer.ElementSpacing * 2;
                iStatus.Width = iFondAttach4.Width - i_Designer.ElementSpacing * 2;
                iStatus.Left = iFondAttach4.Left + i_Designer.ElementSpacing;
                iStatus.BackGroundType = BackGroundTypeEnum.opaque;
                iStatus.TextAlign = TextAlign.Center;
                iStatus.Visible = VisiblityEnum.invisible;
                iStatus.FontStyle = FontStyleEnum.normal;
                iStatus.Caption = "Status : ";
                iStatus.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iStatus);

                TalledorLabel iStatusValue = i_Designer.GetContentjobreport(color.Color_Text1);
                iStatusValue.Zorder = i_BaseZorder + 3;
                iStatusValue.Top = iStatus.Bottom + i_Designer.MinimalMargin;
                // The status value stretches down to MinimalMargin above the block bottom,
                // computed the same way as the task name's height in the first cell.
                iStatusValue.Height = i_heightattach - (iStatusValue.Top - i_topattach) - i_Designer.MinimalMargin;
                iStatusValue.Width = iFondAttach4.Width - i_Designer.ElementSpacing * 2;
                iStatusValue.Left = iFondAttach4.Left + i_Designer.ElementSpacing;
                iStatusValue.Visible = VisiblityEnum.invisible;
                iStatusValue.FontStyle = FontStyleEnum.normal;
                iStatusValue.TextAlign = TextAlign.Center;
                iStatusValue.Caption = "Validated..";
                iStatusValue.RecordSet = i_recordset;
                iStatusValue.Id = (i + 101).ToString();
                iStatusValue.AddAttribute("Caption", "Status");
                iStatusValue.AddAttribute("Visible", "Attach_visible");
                i_service.AddObject(iStatusValue);

                // The next block starts two CommonMargins below this block. Each of the ten blocks
                // therefore takes eight report heights plus two margins, stacked below the Data
                // section.
                i_topattach = iFondAttach4.Bottom + i_Designer.CommonMargin * 2;
            }
        }
    }
}
