/*
 * Builds and saves one screen template, page number 31, that shows a job card report for editing:
 * a header with the job card's fields, a list of task rows, a panel of comment entries and an
 * action bar. Create declares six record sets up front and a seventh, MASTER_PAGE, near the end.
 * It then creates each visual object and sets its pixel geometry from the DeviceDesigner's
 * measures and from the Bottom or Right of objects made earlier, so the order of the blocks
 * matters. It links each object to a record set and an Id string and hands it to the template with
 * AddObject; AddAttribute calls pair a property such as Caption, Visible, Top or Height with a
 * field name of that record set. The task rows and comment entries are built in loops with one Id
 * per pass, and a single Save into ServicesBuilder.OutPutFolder ends the method.
 */
using System;
using ServiceBoot;
using System.Collections.Generic;
using ServiceBoot;

namespace ServiceBoot
{
    /// <summary>
    /// Holds only the static Create method and no instance state, so every template value comes
    /// from the DeviceDesigner argument or from constants in the body.
    /// </summary>
    class ServiceReportJobcardEdit
    {
        /// <summary>
        /// Uses i_Designer through property reads (sizes, margins, spacings, heights, colors) and
        /// through its factories GetTitlebig1, GetContentjobreport, GetLabel and UnitToPixels;
        /// returns nothing, its output being what Save writes.
        /// </summary>
        public static  void Create(DeviceDesigner i_Designer)
        {
         
            // Every record set and object below is handed to this one template, which is written
            // out only by the Save at the end of Create.
            Template l_template = new Template();
            l_template.PageNbr = 31; //List

            // Read once because the title, header and background widths all derive from it; the
            // centering of l_LeftRecord below reads i_Designer.Width again directly, the same
            // property.
            int l_GlobalWidth = i_Designer.Width;
            // Each record set is built the same way: a table name, READWRITE mode and "id" as
            // record key. Objects below link to one of them through RecordSet and carry an Id
            // string alongside it.
            TalledorRecordSet RS_JOB_CARDS = new TalledorRecordSet();
            RS_JOB_CARDS.Name = "JOB_CARDS";
            RS_JOB_CARDS.Mode = (int)rsModes.READWRITE;
            RS_JOB_CARDS.RecordKey = "id";

            // Record sets are registered before any object that refers to them is added; the later
            // MASTER_PAGE record set follows the same order with its load.
            l_template.AddRecordset(RS_JOB_CARDS);

            // Header labels and the task list title stay on JOB_CARDS, while every task row object
            // and its signature strip link to this record set.
            TalledorRecordSet RS_JOB_CARDS_REPORTS = new TalledorRecordSet();
            RS_JOB_CARDS_REPORTS.Name = "JOB_CARDS_REPORTS";
            RS_JOB_CARDS_REPORTS.Mode = (int)rsModes.READWRITE;
            RS_JOB_CARDS_REPORTS.RecordKey = "id";
            l_template.AddRecordset(RS_JOB_CARDS_REPORTS);

            TalledorRecordSet RS_JOB_CARDS_COMMENTS = new TalledorRecordSet();
            // The table name is JOB_CARDS_COMMENT in the singular; every object of the comments
            // loop further down links to this record set.
            RS_JOB_CARDS_COMMENTS.Name = "JOB_CARDS_COMMENT";
            RS_JOB_CARDS_COMMENTS.Mode = (int)rsModes.READWRITE;
            RS_JOB_CARDS_COMMENTS.RecordKey = "id";
            l_template.AddRecordset(RS_JOB_CARDS_COMMENTS);

            TalledorRecordSet RS_IHM_RECORD = new TalledorRecordSet();
            // Linked only by the caption labels under the action bar buttons, whose Caption fields
            // are named after the first menu strings.
            RS_IHM_RECORD.Name = "IHM_Record";
            RS_IHM_RECORD.Mode = (int)rsModes.READWRITE;
            RS_IHM_RECORD.RecordKey = "id";
            l_template.AddRecordset(RS_IHM_RECORD);


            // Feeds the two hidden loads near the end, one whose File is bound to pdf and one
            // bound to aprint.
            TalledorRecordSet RS_PDF_VIEW = new TalledorRecordSet();
            RS_PDF_VIEW.Name = "PDF_VIEW";
            RS_PDF_VIEW.Mode = (int)rsModes.READWRITE;
            RS_PDF_VIEW.RecordKey = "id";
            l_template.AddRecordset(RS_PDF_VIEW);



            // No visual object links to LOADS directly; only the related text pads of the
            // background load and of the pdf load point at it, using its index and transition
            // fields.
            TalledorRecordSet RS_LOAD = new TalledorRecordSet();
            RS_LOAD.Name = "LOADS";
            RS_LOAD.Mode = (int)rsModes.READWRITE;
            RS_LOAD.RecordKey = "id";
            l_template.AddRecordset(RS_LOAD);


            TalledorLoad l_BackLoad;
            //Dialog Background Back
            l_BackLoad = new TalledorLoad();
            // Zorder 20 is the same value as l_Zorder below, the level of the header frames;
            // labels, values and titles sit one to five steps higher.
            l_BackLoad.Zorder = 20;
            l_BackLoad.Range = 50;
            l_BackLoad.Left = 0;
            l_BackLoad.Top = 0;
            l_BackLoad.Width = l_GlobalWidth;
            // Stops at the top of the action bar: with a designer height of 800 and an action bar
            // of 60, the background is 740 tall from Top 0.
            l_BackLoad.Height = i_Designer.Height - i_Designer.ActionBarHeight;
            l_BackLoad.ScrollBarColor = color.Color_ScrollBar;
            l_BackLoad.Type = (int)LoadTypeEnum.RECTANGLE; //draw any rectangle 
            l_BackLoad.Visible = VisiblityEnum.visible;
            l_BackLoad.ScrollBarHeight = "1";
            // The related text pad maps its Index to the index field and its Caption to the
            // transition field of LOADS; the pdf load further down repeats this exact binding.
            l_BackLoad.RelatedTextPad.RecordSet = RS_LOAD;
            l_BackLoad.RelatedTextPad.AddAttribute("Index", "index");
            l_BackLoad.RelatedTextPad.AddAttribute("Caption", "transition");
            l_template.AddObject(l_BackLoad);


            // Content width is the designer width less one CommonMargin on each side, e.g. a width
            // of 1200 with a margin of 20 gives 1160.
            int l_OverallRecordWidth = l_GlobalWidth - (2 * i_Designer.CommonMargin);
            // Centers that width: 1200 / 2 - 1160 / 2 = 600 - 580 = 20. Both halves are truncated
            // by integer division, so an odd width such as 1201 still gives 600 - 580 = 20.
            int l_LeftRecord = (i_Designer.Width / 2) - (l_OverallRecordWidth / 2);



            TalledorLabel l_Title1;
            // Base stacking level of the page: bordered frames use it, plain labels + 1, value
            // boxes and titles + 2, the status value and comments title + 3, the comment text + 5,
            // so each label's Zorder is above the frame it sits in.
            int l_Zorder = 20;
            // GetTitlebig1 returns a preset title label in the given color; the assignments below
            // replace its position, width and alignment, while its preset Height is kept and
            // multiplied.
            l_Title1 = i_Designer.GetTitlebig1(color.Color_Text1);
            l_Title1.RecordSet = RS_JOB_CARDS;
            l_Title1.Id = "100";
            l_Title1.Zorder = l_Zorder + 2;
            l_Title1.Index = 1;
            l_Title1.Top = i_Designer.HeaderHeight;
            l_Title1.Left = l_LeftRecord;
            l_Title1.Width = l_OverallRecordWidth;
            l_Title1.BackGroundType = BackGroundTypeEnum.transparent;
            l_Title1.TextAlign = TextAlign.VCenter;
            l_Title1.Visible = VisiblityEnum.visible;
            // Five times the preset height; l_Title2 copies this value and the comments title
            // takes half of it, so changing the factor resizes all three titles.
            l_Title1.Height = l_Title1.Height * 5;
            l_Title1.Caption = "148490_12A000-01-1-001   ----  CLEANING - AIRPLANE INTERIOR 148490_12A000-01-1-001   ----  CLEANING - AIRPLANE INTERIOR 148490_12A000-01-1-001   ----  CLEANING - AIRPLANE INTERIOR";
            // Caption is bound to the bigtitle field of JOB_CARDS; the long literal caption is the
            // text the label carries in the template itself.
            l_Title1.AddAttribute("Caption", "bigtitle");
            // Called after the title's geometry is final and before the title itself is added, so
            // whatever addBordure reads from the label already has its final Top, Left, Width and
            // Height.
            JobCardSelector.addBordure(l_template, i_Designer, l_Title1);
            l_template.AddObject(l_Title1);

            // Width of one of the three header boxes. The division is integer and happens before
            // the cast, so Floor receives an exact value: 1160 / 3 = 386.
            int l_RecordStep = (int)System.Math.Floor((double)(l_OverallRecordWidth / 3));
            // Reads l_Title1.Bottom, so it depends on the multiplied height above; the header
            // boxes start one CommonMargin under the title.
            int l_RecordTop =  l_Title1.Bottom + i_Designer.CommonMargin;
            // Each header box is seven content lines tall; the task rows below use the same
            // seven-line height.
            int l_RecordHeight = i_Designer.ContentjobreportHeight * 7;
            int l_RecordLeft = l_LeftRecord;
            // First of three header boxes, an outline with no text; its two lines are separate
            // labels placed on top at l_Zorder + 1.
            TalledorLabel l_FrameLabelBack;
            l_FrameLabelBack = new TalledorLabel();
            l_FrameLabelBack.Zorder = l_Zorder;
            l_FrameLabelBack.Height = l_RecordHeight;
            l_FrameLabelBack.Top = l_RecordTop;
            l_FrameLabelBack.Width = l_RecordStep;
            l_FrameLabelBack.Left = l_RecordLeft;
            l_FrameLabelBack.Visible = VisiblityEnum.visible;
            l_FrameLabelBack.ForeColor = i_Designer.Color_Borders;
            // Line plus all four side flags, with ForeColor as the border color; every framed box
            // in this template uses this same combination.
            l_FrameLabelBack.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
            l_template.AddObject(l_FrameLabelBack);

            // GetContentjobreport gives a one-line content label in the given color; all header
            // labels on JOB_CARDS carry the same Id "100".
            TalledorLabel l_LabelJobNumber;
            l_LabelJobNumber = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelJobNumber.RecordSet = RS_JOB_CARDS;
            l_LabelJobNumber.Id = "100";
            l_LabelJobNumber.Zorder = l_Zorder + 1;
            // The first line inside a box starts one content-line height below the box top,
            // leaving one line of padding.
            l_LabelJobNumber.Top = l_RecordTop + i_Designer.ContentjobreportHeight;
            l_LabelJobNumber.Left = l_RecordLeft + i_Designer.ElementSpacing;
            // Inset by ElementSpacing on both sides: with a step of 386 and a spacing of 5, the
            // label is 376 wide and starts 5 pixels in.
            l_LabelJobNumber.Width = l_RecordStep - i_Designer.ElementSpacing * 2; ;
            l_LabelJobNumber.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelJobNumber.TextAlign = TextAlign.LeftAligned;
            l_LabelJobNumber.Visible = VisiblityEnum.visible;
            l_LabelJobNumber.FontStyle = FontStyleEnum.normal;
            l_LabelJobNumber.Caption = "Job Number : 12A000-01-1-001";
            l_LabelJobNumber.AddAttribute("Caption", "jobnumber");
            l_template.AddObject(l_LabelJobNumber);
            
            TalledorLabel l_LabelWorkOrder;
            l_LabelWorkOrder = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelWorkOrder.RecordSet = RS_JOB_CARDS;
            l_LabelWorkOrder.Id = "100";
            l_LabelWorkOrder.Zorder = l_Zorder + 1;
            // Stacks under the job number with one blank content line between them, because it
            // reads the Bottom of that label; every box's lines follow this pattern.
            l_LabelWorkOrder.Top = l_LabelJobNumber.Bottom + i_Designer.ContentjobreportHeight;
            l_LabelWorkOrder.Left = l_RecordLeft + i_Designer.ElementSpacing;
            l_LabelWorkOrder.Width = l_RecordStep - i_Designer.ElementSpacing * 2; ;
            l_LabelWorkOrder.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelWorkOrder.TextAlign = TextAlign.LeftAligned;
            l_LabelWorkOrder.Visible = VisiblityEnum.visible; 
            l_LabelWorkOrder.FontStyle = FontStyleEnum.normal;
            l_LabelWorkOrder.Caption = "Workorder : 148490";
            l_LabelWorkOrder.AddAttribute("Caption", "workorder");
            l_template.AddObject(l_LabelWorkOrder);

            // The second box starts at the first box's right edge.
            int l_LeftRecords = l_FrameLabelBack.Right;
            TalledorLabel l_FrameLabelBack2;
            l_FrameLabelBack2 = new TalledorLabel();
            l_FrameLabelBack2.Zorder = l_Zorder;
            l_FrameLabelBack2.Height = l_RecordHeight;
            l_FrameLabelBack2.Top = l_RecordTop;
            // Two pixels wider and shifted one pixel left, so adjacent outlines overlap instead of
            // standing side by side: with the sample figures it spans from 405 to Right 793.
            l_FrameLabelBack2.Width = l_RecordStep + 2;
            l_FrameLabelBack2.Left = l_LeftRecords - 1;
            l_FrameLabelBack2.Visible = VisiblityEnum.visible;
            l_FrameLabelBack2.ForeColor = i_Designer.Color_Borders;
            l_FrameLabelBack2.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
            l_template.AddObject(l_FrameLabelBack2);

            // Left is l_LeftRecords, not l_RecordLeft, so this label and the two below it sit
            // inside the second box.
            TalledorLabel l_LabelStartDate;
            l_LabelStartDate = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelStartDate.RecordSet = RS_JOB_CARDS;
            l_LabelStartDate.Id = "100";
            l_LabelStartDate.Zorder = l_Zorder + 1;
            l_LabelStartDate.Top = l_RecordTop + i_Designer.ContentjobreportHeight;
            l_LabelStartDate.Left = l_LeftRecords + i_Designer.ElementSpacing;
            l_LabelStartDate.Width = l_RecordStep - i_Designer.ElementSpacing * 2; ;
            l_LabelStartDate.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelStartDate.TextAlign = TextAlign.LeftAligned; 
            l_LabelStartDate.Visible = VisiblityEnum.visible;
            l_LabelStartDate.FontStyle = FontStyleEnum.normal;
            l_LabelStartDate.Caption = "Start Date : 2014/01/27";
            l_LabelStartDate.AddAttribute("Caption", "startdate_rep");
            l_template.AddObject(l_LabelStartDate);
            
            // Despite its variable name this label shows the rev date: its caption reads Rev Date
            // and it is bound to revdate_rep.
            TalledorLabel l_LabelDeadLine;
            l_LabelDeadLine = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelDeadLine.RecordSet = RS_JOB_CARDS;
            l_LabelDeadLine.Id = "100";
            l_LabelDeadLine.Zorder = l_Zorder + 1;
            l_LabelDeadLine.Top = l_LabelStartDate.Bottom + i_Designer.ContentjobreportHeight;
            l_LabelDeadLine.Left = l_LeftRecords + i_Designer.ElementSpacing;
            l_LabelDeadLine.Width = l_RecordStep - i_Designer.ElementSpacing * 2; ;
            l_LabelDeadLine.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelDeadLine.TextAlign = TextAlign.LeftAligned;
            l_LabelDeadLine.Visible = VisiblityEnum.visible;
            l_LabelDeadLine.FontStyle = FontStyleEnum.normal;
            l_LabelDeadLine.Caption = "Rev Date : 2014/01/27";
            l_LabelDeadLine.AddAttribute("Caption", "revdate_rep");
            l_template.AddObject(l_LabelDeadLine);

            // This variable holds the deadline line: its caption reads DeadLine, it is bound to
            // enddate_rep and it stacks under the rev date line.
            TalledorLabel l_LabelRevDate;
            l_LabelRevDate = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelRevDate.RecordSet = RS_JOB_CARDS;
            l_LabelRevDate.Id = "100";
            l_LabelRevDate.Zorder = l_Zorder + 1;
            l_LabelRevDate.Top = l_LabelDeadLine.Bottom + i_Designer.ContentjobreportHeight;
            l_LabelRevDate.Left = l_LeftRecords + i_Designer.ElementSpacing;
            l_LabelRevDate.Width = l_RecordStep - i_Designer.ElementSpacing * 2; ;
            l_LabelRevDate.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelRevDate.TextAlign = TextAlign.LeftAligned;
            l_LabelRevDate.Visible = VisiblityEnum.visible;
            l_LabelRevDate.FontStyle = FontStyleEnum.normal;
            l_LabelRevDate.Caption = "DeadLine : 2014/01/27";
            l_LabelRevDate.AddAttribute("Caption", "enddate_rep");
            l_template.AddObject(l_LabelRevDate);

            // Third box's left edge, taken from the second box's Right, which already includes its
            // two extra pixels.
            int l_LeftSkill = l_FrameLabelBack2.Right;
            
            TalledorLabel l_FrameLabelBack3;
            l_FrameLabelBack3 = new TalledorLabel();
            l_FrameLabelBack3.Zorder = l_Zorder;
            l_FrameLabelBack3.Height = l_RecordHeight;
            l_FrameLabelBack3.Top = l_RecordTop;
            l_FrameLabelBack3.Width = l_RecordStep;
            // One pixel left of the second box's Right so their borders overlap; with the plain
            // step width it ends at 792 + 386 = 1178.
            l_FrameLabelBack3.Left = l_LeftSkill - 1;
            l_FrameLabelBack3.Visible = VisiblityEnum.visible;
            l_FrameLabelBack3.ForeColor = i_Designer.Color_Borders;
            l_FrameLabelBack3.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
            l_template.AddObject(l_FrameLabelBack3);


            // First line of the third box, bound to the field Base of JOB_CARDS; the box's three
            // lines use the same inset and stacking as the other two boxes.
            TalledorLabel l_LabelPublication;
            l_LabelPublication = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelPublication.RecordSet = RS_JOB_CARDS;
            l_LabelPublication.Id = "100";
            l_LabelPublication.Zorder = l_Zorder + 1;
            l_LabelPublication.Top = l_RecordTop + i_Designer.ContentjobreportHeight;
            l_LabelPublication.Left = l_LeftSkill + i_Designer.ElementSpacing;
            l_LabelPublication.Width = l_RecordStep - i_Designer.ElementSpacing * 2; ;
            l_LabelPublication.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelPublication.TextAlign = TextAlign.LeftAligned;
            l_LabelPublication.Visible = VisiblityEnum.visible;
            l_LabelPublication.FontStyle = FontStyleEnum.normal;
            l_LabelPublication.Caption = "Publication : A318/A319/A320/A321";
            l_LabelPublication.AddAttribute("Caption", "Base");
            l_template.AddObject(l_LabelPublication);
            
            TalledorLabel l_LabelCategory;
            l_LabelCategory = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelCategory.RecordSet = RS_JOB_CARDS;
            l_LabelCategory.Id = "100";
            l_LabelCategory.Zorder = l_Zorder + 1;
            l_LabelCategory.Top = l_LabelPublication.Bottom + i_Designer.ContentjobreportHeight;
            l_LabelCategory.Left = l_LeftSkill + i_Designer.ElementSpacing;
            l_LabelCategory.Width = l_RecordStep - i_Designer.ElementSpacing * 2; ;
            l_LabelCategory.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelCategory.TextAlign = TextAlign.LeftAligned;
            l_LabelCategory.Visible = VisiblityEnum.visible;
            l_LabelCategory.FontStyle = FontStyleEnum.normal;
            l_LabelCategory.Caption = "Category : TC";
            l_LabelCategory.AddAttribute("Caption", "category_rep");
            l_template.AddObject(l_LabelCategory);

            TalledorLabel l_LabelType;
            l_LabelType = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelType.RecordSet = RS_JOB_CARDS;
            l_LabelType.Id = "100";
            l_LabelType.Zorder = l_Zorder + 1;
            l_LabelType.Top = l_LabelCategory.Bottom + i_Designer.ContentjobreportHeight;
            l_LabelType.Left = l_LeftSkill + i_Designer.ElementSpacing;
            l_LabelType.Width = l_RecordStep - i_Designer.ElementSpacing * 2; ;
            l_LabelType.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelType.TextAlign = TextAlign.LeftAligned;
            l_LabelType.Visible = VisiblityEnum.visible;
            l_LabelType.FontStyle = FontStyleEnum.normal;
            l_LabelType.Caption = "Type : TC-RST";
            l_LabelType.AddAttribute("Caption", "type_rep");
            l_template.AddObject(l_LabelType);

            // The second header row has two boxes, each half the content width, instead of three.
            TalledorLabel l_FrameLabelBack4;
            l_FrameLabelBack4 = new TalledorLabel();
            l_FrameLabelBack4.Zorder = l_Zorder;
            l_FrameLabelBack4.Height = l_RecordHeight;
            // Starts two pixels above the first row's bottom so the two rows share one border
            // line.
            l_FrameLabelBack4.Top = l_FrameLabelBack.Bottom - 2;
            // Integer division before the cast again: 1160 / 2 = 580, which Floor receives
            // exactly.
            l_FrameLabelBack4.Width = (int)System.Math.Floor((double)(l_OverallRecordWidth / 2));
            l_FrameLabelBack4.Left = l_LeftRecord;
            l_FrameLabelBack4.Visible = VisiblityEnum.visible;
            l_FrameLabelBack4.ForeColor = i_Designer.Color_Borders;
            l_FrameLabelBack4.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
            l_template.AddObject(l_FrameLabelBack4);
            
            // Workarea, Skill and Nb Men headings sit side by side in this left box, each one
            // third of its width (580 / 3 = 193), centered and with no bound field; their values
            // are separate boxes under them.
            TalledorLabel l_LabelWorkarea;
            l_LabelWorkarea = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelWorkarea.RecordSet = RS_JOB_CARDS;
            l_LabelWorkarea.Id = "100";
            l_LabelWorkarea.Zorder = l_Zorder + 1;
            l_LabelWorkarea.Top = l_FrameLabelBack4.Top + i_Designer.ContentjobreportHeight;
            l_LabelWorkarea.Width = (int)l_FrameLabelBack4.Width / 3;
            // Two margins in, less one spacing; the workarea value box starts at two full margins,
            // so the heading starts ElementSpacing left of it.
            l_LabelWorkarea.Left = l_LeftRecord + i_Designer.CommonMargin * 2 - i_Designer.ElementSpacing;
            l_LabelWorkarea.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelWorkarea.TextAlign = TextAlign.Center;
            l_LabelWorkarea.Visible = VisiblityEnum.visible;
            l_LabelWorkarea.FontStyle = FontStyleEnum.normal;
            l_LabelWorkarea.Caption = "Workarea : ";
            l_template.AddObject(l_LabelWorkarea);

           
            // Value box under the Workarea heading, bound to workarea at l_Zorder + 2, one level
            // above the headings.
            TalledorLabel l_LabelTaskTittle_workarea;
            l_LabelTaskTittle_workarea = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelTaskTittle_workarea.Zorder = l_Zorder + 2;
            l_LabelTaskTittle_workarea.Top = l_LabelWorkarea.Bottom + i_Designer.ContentjobreportHeight;
            // One content line plus MinimalMargin; the Nb Men, Time and Frequency value boxes use
            // a plain content line instead.
            l_LabelTaskTittle_workarea.Height = i_Designer.ContentjobreportHeight + i_Designer.MinimalMargin;
            // Narrower than its heading by two margins: 193 - 40 = 153 with the sample figures.
            l_LabelTaskTittle_workarea.Width = l_LabelWorkarea.Width - (2 * i_Designer.CommonMargin);
            l_LabelTaskTittle_workarea.Left = l_LeftRecord + i_Designer.CommonMargin * 2;
            l_LabelTaskTittle_workarea.Visible = VisiblityEnum.visible;
            l_LabelTaskTittle_workarea.TextAlign = TextAlign.VCenter;
            l_LabelTaskTittle_workarea.FontStyle = FontStyleEnum.normal;
            l_LabelTaskTittle_workarea.Caption = "CABIN INTERIOR";
            l_LabelTaskTittle_workarea.RecordSet = RS_JOB_CARDS;
            l_LabelTaskTittle_workarea.Id = "100";
            l_LabelTaskTittle_workarea.AddAttribute("Caption", "workarea");
            l_template.AddObject(l_LabelTaskTittle_workarea);
            TalledorLabel l_VisualFrame;
            l_VisualFrame = new TalledorLabel();
            l_VisualFrame.Zorder = l_LabelTaskTittle_workarea.Zorder - 1;
            l_VisualFrame.Height = l_LabelTaskTittle_workarea.Height + 2;
            l_VisualFrame.Top = l_LabelTaskTittle_workarea.Top - 1;
            l_VisualFrame.Width = l_LabelTaskTittle_workarea.Width + 2;
            l_VisualFrame.Left = l_LabelTaskTittle_workarea.Left - 1;
            l_VisualFrame.Visible = VisiblityEnum.visible;
            l_VisualFrame.BackColor = i_Designer.Color_Borders;

            // Shares the Workarea heading's Top so the three headings line up; its Left comes from
            // the Right of the workarea value box, so that box's Left and Width must be set first.
            TalledorLabel l_LabelSkill;
            l_LabelSkill = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelSkill.RecordSet = RS_JOB_CARDS;
            l_LabelSkill.Id = "100";
            l_LabelSkill.Zorder = l_Zorder + 1;
            l_LabelSkill.Top = l_LabelWorkarea.Top;
            l_LabelSkill.Width = (int)l_FrameLabelBack4.Width / 3;
            l_LabelSkill.Left = l_LabelTaskTittle_workarea.Right + i_Designer.CommonMargin - i_Designer.ElementSpacing;
            l_LabelSkill.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelSkill.TextAlign = TextAlign.Center;
            l_LabelSkill.Visible = VisiblityEnum.visible;
            l_LabelSkill.FontStyle = FontStyleEnum.normal;
            l_LabelSkill.Caption = "Skill : ";
            l_template.AddObject(l_LabelSkill);


            TalledorLabel l_LabelTaskTittle_Skill;
            l_LabelTaskTittle_Skill = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelTaskTittle_Skill.Zorder = l_Zorder + 2;
            l_LabelTaskTittle_Skill.Top = l_LabelWorkarea.Bottom + i_Designer.ContentjobreportHeight;
            l_LabelTaskTittle_Skill.Height = i_Designer.ContentjobreportHeight + i_Designer.MinimalMargin;
            l_LabelTaskTittle_Skill.Width = l_LabelWorkarea.Width - (2 * i_Designer.CommonMargin);
            // One margin plus one spacing right of the workarea value box, which puts it 2 *
            // ElementSpacing right of the Skill heading's Left.
            l_LabelTaskTittle_Skill.Left = l_LabelTaskTittle_workarea.Right + i_Designer.CommonMargin +i_Designer.ElementSpacing;
            l_LabelTaskTittle_Skill.Visible = VisiblityEnum.visible;
            l_LabelTaskTittle_Skill.TextAlign = TextAlign.VCenter;
            l_LabelTaskTittle_Skill.FontStyle = FontStyleEnum.normal;
            l_LabelTaskTittle_Skill.Caption = "GEM";
            l_LabelTaskTittle_Skill.RecordSet = RS_JOB_CARDS;
            l_LabelTaskTittle_Skill.Id = "100";
            l_LabelTaskTittle_Skill.AddAttribute("Caption", "skill");
            l_template.AddObject(l_LabelTaskTittle_Skill);
            TalledorLabel l_VisualFrame_Skill;
            l_VisualFrame_Skill = new TalledorLabel();
            l_VisualFrame_Skill.Zorder = l_LabelTaskTittle_Skill.Zorder - 1;
            l_VisualFrame_Skill.Height = l_LabelTaskTittle_Skill.Height + 2;
            l_VisualFrame_Skill.Top = l_LabelTaskTittle_Skill.Top - 1;
            l_VisualFrame_Skill.Width = l_LabelTaskTittle_Skill.Width + 2;
            l_VisualFrame_Skill.Left = l_LabelTaskTittle_Skill.Left - 1;
            l_VisualFrame_Skill.Visible = VisiblityEnum.visible;
            l_VisualFrame_Skill.BackColor = i_Designer.Color_Borders;

            // Unlike the other headings, this one links to JOB_CARDS_REPORTS with Id "0"; it has
            // no bound attribute, so its text stays Nb Men : .
            TalledorLabel l_LabelnbMen;
            l_LabelnbMen = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelnbMen.RecordSet = RS_JOB_CARDS_REPORTS;
            l_LabelnbMen.Id = "0";
            l_LabelnbMen.Zorder = l_Zorder + 1;
            l_LabelnbMen.Top = l_LabelWorkarea.Top;
            l_LabelnbMen.Width = (int)l_FrameLabelBack4.Width / 3;
            l_LabelnbMen.Left = l_LabelTaskTittle_Skill.Right + i_Designer.CommonMargin - i_Designer.ElementSpacing;
            l_LabelnbMen.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelnbMen.TextAlign = TextAlign.Center;
            l_LabelnbMen.Visible = VisiblityEnum.visible;
            l_LabelnbMen.FontStyle = FontStyleEnum.normal;
            l_LabelnbMen.Caption = "Nb Men : ";
            l_template.AddObject(l_LabelnbMen);


            TalledorLabel l_LabelTaskTittle_TextPadNbMen;
            l_LabelTaskTittle_TextPadNbMen = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelTaskTittle_TextPadNbMen.Zorder = l_Zorder + 2;
            l_LabelTaskTittle_TextPadNbMen.Top = l_LabelWorkarea.Bottom + i_Designer.ContentjobreportHeight;
            l_LabelTaskTittle_TextPadNbMen.Height = i_Designer.ContentjobreportHeight;
            // Narrower than the other value boxes: 193 - 5 * 20 = 93, starting two margins right
            // of its heading's Left.
            l_LabelTaskTittle_TextPadNbMen.Width = l_LabelWorkarea.Width -(5*i_Designer.CommonMargin);
            l_LabelTaskTittle_TextPadNbMen.Left = l_LabelnbMen.Left + 2*i_Designer.CommonMargin;
            l_LabelTaskTittle_TextPadNbMen.Visible = VisiblityEnum.visible;
            l_LabelTaskTittle_TextPadNbMen.TextAlign = TextAlign.VCenter;
            l_LabelTaskTittle_TextPadNbMen.FontStyle = FontStyleEnum.normal;
            l_LabelTaskTittle_TextPadNbMen.Caption = "5";
            // The value box itself is on JOB_CARDS with Id "100", not on its heading's record set,
            // and reads the nbmen field.
            l_LabelTaskTittle_TextPadNbMen.RecordSet = RS_JOB_CARDS;
            l_LabelTaskTittle_TextPadNbMen.Id = "100";
            l_LabelTaskTittle_TextPadNbMen.AddAttribute("Caption", "nbmen");
            
            l_template.AddObject(l_LabelTaskTittle_TextPadNbMen);
            TalledorLabel l_VisualFrame_NbMen;
            l_VisualFrame_NbMen = new TalledorLabel();
            l_VisualFrame_NbMen.Zorder = l_LabelTaskTittle_TextPadNbMen.Zorder - 1;
            l_VisualFrame_NbMen.Height = l_LabelTaskTittle_TextPadNbMen.Height + 2;
            l_VisualFrame_NbMen.Top = l_LabelTaskTittle_TextPadNbMen.Top - 1;
            l_VisualFrame_NbMen.Width = l_LabelTaskTittle_TextPadNbMen.Width + 2;
            l_VisualFrame_NbMen.Left = l_LabelTaskTittle_TextPadNbMen.Left - 1;
            l_VisualFrame_NbMen.Visible = VisiblityEnum.visible;
            l_VisualFrame_NbMen.BackColor = i_Designer.Color_Borders;

            // The right-hand box of the second row starts at the left box's Right.
            int l_LeftHour = l_FrameLabelBack4.Right;
            TalledorLabel l_FrameLabelBack6;
            l_FrameLabelBack6 = new TalledorLabel();
            l_FrameLabelBack6.Zorder = l_Zorder;
            l_FrameLabelBack6.Height = l_RecordHeight;
            l_FrameLabelBack6.Top = l_FrameLabelBack.Bottom - 2;
            l_FrameLabelBack6.Width = (int)l_FrameLabelBack4.Width ;
            // Same width as the left box and two pixels further left, so the shared vertical
            // border overlaps; with the sample figures it spans 598 to 1178, ending where the
            // third header box ends.
            l_FrameLabelBack6.Left = l_LeftHour - 2;
            l_FrameLabelBack6.Visible = VisiblityEnum.visible;
            l_FrameLabelBack6.ForeColor = i_Designer.Color_Borders;
            l_FrameLabelBack6.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
            l_template.AddObject(l_FrameLabelBack6);

            TalledorLabel l_LabelHour;
            l_LabelHour = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelHour.RecordSet = RS_JOB_CARDS;
            l_LabelHour.Id = "100";
            l_LabelHour.Zorder = l_Zorder + 1;
            l_LabelHour.Top = l_LabelWorkarea.Top;
            l_LabelHour.Width = (int)l_FrameLabelBack4.Width / 3;
            // Centers the heading on the first quarter of the right box: a quarter of 580 is 145
            // and half of the 193-wide heading is 96, so it starts 49 pixels after l_LeftHour.
            l_LabelHour.Left = l_LeftHour + ((int)l_FrameLabelBack6.Width/4 -((int)l_FrameLabelBack4.Width / 3)/2);
            l_LabelHour.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelHour.TextAlign = TextAlign.Center;
            l_LabelHour.Visible = VisiblityEnum.visible;
            l_LabelHour.FontStyle = FontStyleEnum.normal;
            l_LabelHour.Caption = "Time (H): ";
            l_template.AddObject(l_LabelHour);

            TalledorLabel l_LabelTaskTittle_Hour;
            l_LabelTaskTittle_Hour = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelTaskTittle_Hour.Zorder = l_Zorder + 2;
            l_LabelTaskTittle_Hour.Top = l_LabelWorkarea.Bottom + i_Designer.ContentjobreportHeight;
            l_LabelTaskTittle_Hour.Height = i_Designer.ContentjobreportHeight;
            l_LabelTaskTittle_Hour.Width = l_LabelWorkarea.Width - (2 * i_Designer.CommonMargin);
            // Same centering using the value box's own width, which must therefore be set before
            // this line: with width 153 the box starts 145 - 76 = 69 pixels after l_LeftHour.
            l_LabelTaskTittle_Hour.Left = l_LeftHour + ((int)l_FrameLabelBack6.Width/4 - l_LabelTaskTittle_Hour.Width/2);
            l_LabelTaskTittle_Hour.Visible = VisiblityEnum.visible;
            l_LabelTaskTittle_Hour.TextAlign = TextAlign.VCenter;
            l_LabelTaskTittle_Hour.FontStyle = FontStyleEnum.normal;
            l_LabelTaskTittle_Hour.Caption = "3.00";
            l_LabelTaskTittle_Hour.RecordSet = RS_JOB_CARDS;
            l_LabelTaskTittle_Hour.Id = "100";
            l_LabelTaskTittle_Hour.AddAttribute("Caption", "hour");
          
            l_template.AddObject(l_LabelTaskTittle_Hour);
            TalledorLabel l_VisualFrame_Hour;
            l_VisualFrame_Hour = new TalledorLabel();
            l_VisualFrame_Hour.Zorder = l_LabelTaskTittle_Hour.Zorder - 1;
            l_VisualFrame_Hour.Height = l_LabelTaskTittle_Hour.Height + 2;
            l_VisualFrame_Hour.Top = l_LabelTaskTittle_Hour.Top - 1;
            l_VisualFrame_Hour.Width = l_LabelTaskTittle_Hour.Width + 2;
            l_VisualFrame_Hour.Left = l_LabelTaskTittle_Hour.Left - 1;
            l_VisualFrame_Hour.Visible = VisiblityEnum.visible;
            l_VisualFrame_Hour.BackColor = i_Designer.Color_Borders;
            l_VisualFrame_Hour.RecordSet = RS_JOB_CARDS_REPORTS;
            l_VisualFrame_Hour.Id = "0";

            TalledorLabel l_LabelFrequency;
            l_LabelFrequency = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelFrequency.RecordSet = RS_JOB_CARDS_REPORTS;
            l_LabelFrequency.Id = "0";
            l_LabelFrequency.Zorder = l_Zorder + 1;
            l_LabelFrequency.Top = l_LabelWorkarea.Top;
            l_LabelFrequency.Width =((int)l_FrameLabelBack4.Width )/ 3;
            // Adds half the box width to the Time formula, centering the Frequency heading on the
            // third quarter: 290 + 49 = 339 pixels after l_LeftHour.
            l_LabelFrequency.Left = l_LeftHour+l_FrameLabelBack6.Width/2 + ((int)l_FrameLabelBack6.Width/4 -((int)l_FrameLabelBack4.Width / 3)/2);
            l_LabelFrequency.BackGroundType = BackGroundTypeEnum.transparent;
            l_LabelFrequency.TextAlign = TextAlign.Center;
            l_LabelFrequency.Visible = VisiblityEnum.visible;
            l_LabelFrequency.FontStyle = FontStyleEnum.normal;
            l_LabelFrequency.Caption = "Frequency : ";
            l_template.AddObject(l_LabelFrequency);

            TalledorLabel l_LabelTaskTittle_Frequency;
            l_LabelTaskTittle_Frequency = i_Designer.GetContentjobreport(color.Color_Text1);
            l_LabelTaskTittle_Frequency.Zorder = l_Zorder + 2;
            l_LabelTaskTittle_Frequency.Top = l_LabelWorkarea.Bottom + i_Designer.ContentjobreportHeight;
            l_LabelTaskTittle_Frequency.Height = i_Designer.ContentjobreportHeight;
            l_LabelTaskTittle_Frequency.Width = l_LabelWorkarea.Width - (2 * i_Designer.CommonMargin);
            // Uses the Time value box's width for the centering term; both value boxes have the
            // same width expression, so the box starts 290 + 69 = 359 pixels after l_LeftHour.
            l_LabelTaskTittle_Frequency.Left = l_LeftHour + l_FrameLabelBack6.Width/2 + ((int)l_FrameLabelBack6.Width/4 - l_LabelTaskTittle_Hour.Width/2);
            l_LabelTaskTittle_Frequency.Visible = VisiblityEnum.visible;
            l_LabelTaskTittle_Frequency.TextAlign = TextAlign.VCenter;
            l_LabelTaskTittle_Frequency.FontStyle = FontStyleEnum.normal;
            l_LabelTaskTittle_Frequency.Caption = "90 DY";
            l_LabelTaskTittle_Frequency.RecordSet = RS_JOB_CARDS;
            l_LabelTaskTittle_Frequency.Id = "100";
            l_LabelTaskTittle_Frequency.AddAttribute("Caption", "frequency");
            
            l_template.AddObject(l_LabelTaskTittle_Frequency);
            TalledorLabel l_VisualFrame_Frequency;
            l_VisualFrame_Frequency = new TalledorLabel();
            l_VisualFrame_Frequency.Zorder = l_LabelTaskTittle_Frequency.Zorder - 1;
            l_VisualFrame_Frequency.Height = l_LabelTaskTittle_Frequency.Height + 2;
            l_VisualFrame_Frequency.Top = l_LabelTaskTittle_Frequency.Top - 1;
            l_VisualFrame_Frequency.Width = l_LabelTaskTittle_Frequency.Width + 2;
            l_VisualFrame_Frequency.Left = l_LabelTaskTittle_Frequency.Left - 1;
            l_VisualFrame_Frequency.Visible = VisiblityEnum.visible;
            l_VisualFrame_Frequency.BackColor = i_Designer.Color_Borders;
            l_VisualFrame_Frequency.RecordSet = RS_JOB_CARDS_REPORTS;
            l_VisualFrame_Frequency.Id = "0";
            // Geometry shared by every task row: full content width, left-aligned with the header
            // and seven content lines tall; the top value is read only by the TASK List title.
            int l_FrameLabelBack_TaskListWidth = l_OverallRecordWidth;
            int l_FrameLabelBack_TaskListTop = l_FrameLabelBack6.Bottom + i_Designer.CommonMargin;
            int l_FrameLabelBack_TaskListLeft = l_RecordLeft;
            int l_FrameLabelBack_TaskListHeight = i_Designer.ContentjobreportHeight * 7;

            // Section title over the task rows, on JOB_CARDS_REPORTS with Id "100"; it has no
            // bound caption, so it shows TASK List.
            TalledorLabel l_Title2;
            l_Title2 = i_Designer.GetTitlebig1(color.Color_Text1);
            l_Title2.RecordSet = RS_JOB_CARDS_REPORTS;
            l_Title2.Id = "100";
            l_Title2.Zorder = l_Zorder + 2;
            l_Title2.Index = 1;
            l_Title2.Top = l_FrameLabelBack_TaskListTop ;
            l_Title2.Left = l_RecordLeft ;
            l_Title2.Width = l_OverallRecordWidth;
            l_Title2.BackGroundType = BackGroundTypeEnum.transparent;
            l_Title2.TextAlign = TextAlign.VCenter;
            l_Title2.Visible = VisiblityEnum.visible;
            // Copies the already multiplied height of the first title rather than scaling its own
            // preset height.
            l_Title2.Height = l_Title1.Height;
            l_Title2.Caption = "TASK List";
            JobCardSelector.addBordure(l_template, i_Designer, l_Title2);
            l_template.AddObject(l_Title2);
            // Running top of the rows: every object of a row reads it, and the loop moves it down
            // once per row.
            int l_TaskListTop = l_Title2.Bottom + i_Designer.CommonMargin;
            

            // Every row gets an editable worker text pad, as it gets the airline and company ones:
            // the signature rows follow the task rows, so row 0 is never a signature row.
            bool l_bool = true;
            // Builds 20 rows, i from 0 to 19, each linked to JOB_CARDS_REPORTS with Id
            // i.ToString(). A row holds two layouts over the same rectangle: five task columns
            // whose Visible is bound to visible, and a signature strip bound to sign_visible. All
            // of them are created invisible.
            for (int i = 0; i < 20; i++)
            {
                // Left edge of the first column; each following column takes its left from the
                // Right of the frame before it.
                int l_FrameLabelBack_TaskListLeft5 = l_FrameLabelBack_TaskListLeft;

                TalledorLabel l_Frame_TaskList_Task;


                l_Frame_TaskList_Task = new TalledorLabel();
                l_Frame_TaskList_Task.Zorder = l_Zorder;
                l_Frame_TaskList_Task.Height = l_FrameLabelBack_TaskListHeight;
                l_Frame_TaskList_Task.Top = l_TaskListTop;
                // One fifth of the width plus ElementSpacing: 1160 / 5 + 5 = 237. The five columns
                // are W/5 + ES, W/7, W/5, W/5 and W/4, i.e. 237 + 165 + 232 + 232 + 290 = 1156
                // with the sample figures.
                l_Frame_TaskList_Task.Width = l_FrameLabelBack_TaskListWidth / 5 + i_Designer.ElementSpacing;
                l_Frame_TaskList_Task.Left = l_FrameLabelBack_TaskListLeft5;
                l_Frame_TaskList_Task.Visible = VisiblityEnum.invisible;
                l_Frame_TaskList_Task.ForeColor = i_Designer.Color_Borders;
                l_Frame_TaskList_Task.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
                // Only this first column frame gets Color_tab as its fill; the other task column
                // frames set no BackColor.
                l_Frame_TaskList_Task.BackColor = color.Color_tab;
                l_Frame_TaskList_Task.RecordSet = RS_JOB_CARDS_REPORTS;
                // Id is the loop index as text, "0" to "19", and every object of this row uses the
                // same Id.
                l_Frame_TaskList_Task.Id = i.ToString();
                l_Frame_TaskList_Task.AddAttribute("Visible", "visible");
                l_template.AddObject(l_Frame_TaskList_Task);
                TalledorLabel l_LabelTask_TaskList_1;
                // Tag ID line bound to TagID; the comment entries further down also bind a TagID
                // field, on the comments record set.
                l_LabelTask_TaskList_1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelTask_TaskList_1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelTask_TaskList_1.Id = i.ToString();
                l_LabelTask_TaskList_1.Zorder = l_Zorder + 1;
                l_LabelTask_TaskList_1.Top = l_TaskListTop + i_Designer.ContentjobreportHeight;
                l_LabelTask_TaskList_1.Left = l_FrameLabelBack_TaskListLeft5 + i_Designer.ElementSpacing ;
                l_LabelTask_TaskList_1.Width = l_Frame_TaskList_Task.Width - i_Designer.ElementSpacing * 2; ;
                l_LabelTask_TaskList_1.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelTask_TaskList_1.TextAlign = TextAlign.LeftAligned;
                l_LabelTask_TaskList_1.Visible = VisiblityEnum.invisible;
                l_LabelTask_TaskList_1.FontStyle = FontStyleEnum.normal;
                l_LabelTask_TaskList_1.Caption = "Tag ID : TASK 291444-600-803";
                l_LabelTask_TaskList_1.AddAttribute("Caption", "TagID");
                l_LabelTask_TaskList_1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelTask_TaskList_1);

                TalledorLabel l_LabelTask_TaskList_1bis;
                l_LabelTask_TaskList_1bis = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelTask_TaskList_1bis.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelTask_TaskList_1bis.Id = i.ToString();
                l_LabelTask_TaskList_1bis.Zorder = l_Zorder + 1;
                l_LabelTask_TaskList_1bis.Top = l_LabelTask_TaskList_1.Bottom + i_Designer.ContentjobreportHeight;
                l_LabelTask_TaskList_1bis.Left = l_FrameLabelBack_TaskListLeft5 + i_Designer.ElementSpacing;
                l_LabelTask_TaskList_1bis.Width = l_Frame_TaskList_Task.Width - i_Designer.ElementSpacing * 2; ;
                // Three times the factory's one-line height, read before the reassignment, giving
                // the task title three content lines of room.
                l_LabelTask_TaskList_1bis.Height = l_LabelTask_TaskList_1bis.Height * 3;
                l_LabelTask_TaskList_1bis.BackColor = "225222000";
                l_LabelTask_TaskList_1bis.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelTask_TaskList_1bis.TextAlign = TextAlign.LeftAligned;
                l_LabelTask_TaskList_1bis.Visible = VisiblityEnum.invisible;
                l_LabelTask_TaskList_1bis.FontStyle = FontStyleEnum.normal;
                l_LabelTask_TaskList_1bis.Caption = "Operational Test of the Green Hydraulic System";
                l_LabelTask_TaskList_1bis.AddAttribute("Caption", "detailstitle");
                l_LabelTask_TaskList_1bis.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelTask_TaskList_1bis);
                // The next column starts at this column's Right, so this frame's Left and Width
                // must be set before this line.
                int l_FrameLabelBack_TaskListLeft51 = l_Frame_TaskList_Task.Right;

                TalledorLabel l_Frame_TaskList_FSN1;
                l_Frame_TaskList_FSN1 = new TalledorLabel();
                l_Frame_TaskList_FSN1.Zorder = l_Zorder;
                l_Frame_TaskList_FSN1.Height = l_FrameLabelBack_TaskListHeight;
                l_Frame_TaskList_FSN1.Top = l_TaskListTop;
                // FSN, MSN and ACN column, one seventh of the width: 1160 / 7 = 165 after
                // truncation.
                l_Frame_TaskList_FSN1.Width = l_FrameLabelBack_TaskListWidth / 7;
                l_Frame_TaskList_FSN1.Left = l_FrameLabelBack_TaskListLeft51;
                l_Frame_TaskList_FSN1.Visible = VisiblityEnum.invisible;
                l_Frame_TaskList_FSN1.ForeColor = i_Designer.Color_Borders;
                l_Frame_TaskList_FSN1.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
                l_Frame_TaskList_FSN1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_Frame_TaskList_FSN1.Id = i.ToString();
                l_Frame_TaskList_FSN1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_Frame_TaskList_FSN1);
                TalledorLabel l_LabelFSN_TaskList_1;
                l_LabelFSN_TaskList_1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelFSN_TaskList_1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelFSN_TaskList_1.Id = i.ToString();
                l_LabelFSN_TaskList_1.Zorder = l_Zorder + 1;
                l_LabelFSN_TaskList_1.Top = l_TaskListTop + i_Designer.ContentjobreportHeight;
                l_LabelFSN_TaskList_1.Left = l_FrameLabelBack_TaskListLeft51 + i_Designer.ElementSpacing;
                l_LabelFSN_TaskList_1.Width = l_Frame_TaskList_FSN1.Width - i_Designer.ElementSpacing * 2; ;
                l_LabelFSN_TaskList_1.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelFSN_TaskList_1.TextAlign = TextAlign.LeftAligned;
                l_LabelFSN_TaskList_1.Visible = VisiblityEnum.invisible;
                l_LabelFSN_TaskList_1.FontStyle = FontStyleEnum.normal;
                l_LabelFSN_TaskList_1.Caption = "FSN : 001";
                l_LabelFSN_TaskList_1.AddAttribute("Caption", "FSN");
                l_LabelFSN_TaskList_1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelFSN_TaskList_1);
                TalledorLabel l_LabelMSN_TaskList_1bis;
                l_LabelMSN_TaskList_1bis = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelMSN_TaskList_1bis.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelMSN_TaskList_1bis.Id = i.ToString();
                l_LabelMSN_TaskList_1bis.Zorder = l_Zorder + 1;
                l_LabelMSN_TaskList_1bis.Top = l_LabelFSN_TaskList_1.Bottom + i_Designer.ContentjobreportHeight;
                l_LabelMSN_TaskList_1bis.Left = l_FrameLabelBack_TaskListLeft51 + i_Designer.ElementSpacing;
                l_LabelMSN_TaskList_1bis.Width = l_Frame_TaskList_FSN1.Width - i_Designer.ElementSpacing * 2; ;
                l_LabelMSN_TaskList_1bis.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelMSN_TaskList_1bis.TextAlign = TextAlign.LeftAligned;
                l_LabelMSN_TaskList_1bis.Visible = VisiblityEnum.invisible;
                l_LabelMSN_TaskList_1bis.FontStyle = FontStyleEnum.normal;
                l_LabelMSN_TaskList_1bis.Caption = "MSN : 9781";
                l_LabelMSN_TaskList_1bis.AddAttribute("Caption", "MSN");
                l_LabelMSN_TaskList_1bis.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelMSN_TaskList_1bis);
                TalledorLabel l_LabelACN_TaskList_1ter;
                l_LabelACN_TaskList_1ter = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelACN_TaskList_1ter.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelACN_TaskList_1ter.Id = i.ToString();
                l_LabelACN_TaskList_1ter.Zorder = l_Zorder + 1;
                // Third line of the column under MSN, stacked from Bottoms like the header boxes.
                l_LabelACN_TaskList_1ter.Top = l_LabelMSN_TaskList_1bis.Bottom + i_Designer.ContentjobreportHeight;
                l_LabelACN_TaskList_1ter.Left = l_FrameLabelBack_TaskListLeft51 + i_Designer.ElementSpacing;
                l_LabelACN_TaskList_1ter.Width = l_Frame_TaskList_FSN1.Width - i_Designer.ElementSpacing * 2; ;
                l_LabelACN_TaskList_1ter.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelACN_TaskList_1ter.TextAlign = TextAlign.LeftAligned;
                l_LabelACN_TaskList_1ter.Visible = VisiblityEnum.invisible;
                l_LabelACN_TaskList_1ter.FontStyle = FontStyleEnum.normal;
                l_LabelACN_TaskList_1ter.Caption = "ACN : " ;
                l_LabelACN_TaskList_1ter.AddAttribute("Caption", "ACN");
                l_LabelACN_TaskList_1ter.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelACN_TaskList_1ter);
                int l_FrameLabelBack_TaskListLeft52 = l_Frame_TaskList_FSN1.Right;

                TalledorLabel l_Frame_TaskList_Doc1;
                l_Frame_TaskList_Doc1 = new TalledorLabel();
                l_Frame_TaskList_Doc1.Zorder = l_Zorder;
                l_Frame_TaskList_Doc1.Height = l_FrameLabelBack_TaskListHeight;
                l_Frame_TaskList_Doc1.Top = l_TaskListTop;
                // Document column, one fifth of the width, holding the BASE, Doc and Key lines.
                l_Frame_TaskList_Doc1.Width = l_FrameLabelBack_TaskListWidth / 5;
                l_Frame_TaskList_Doc1.Left = l_FrameLabelBack_TaskListLeft52;
                l_Frame_TaskList_Doc1.Visible = VisiblityEnum.invisible;
                l_Frame_TaskList_Doc1.ForeColor = i_Designer.Color_Borders;
                l_Frame_TaskList_Doc1.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
                l_Frame_TaskList_Doc1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_Frame_TaskList_Doc1.Id = i.ToString();
                l_Frame_TaskList_Doc1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_Frame_TaskList_Doc1);
                TalledorLabel l_LabelBASE_TaskList_1;
                l_LabelBASE_TaskList_1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelBASE_TaskList_1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelBASE_TaskList_1.Id = i.ToString();
                l_LabelBASE_TaskList_1.Zorder = l_Zorder + 1;
                l_LabelBASE_TaskList_1.Top = l_TaskListTop + i_Designer.ContentjobreportHeight;
                l_LabelBASE_TaskList_1.Left = l_FrameLabelBack_TaskListLeft52 + i_Designer.ElementSpacing;
                l_LabelBASE_TaskList_1.Width = l_Frame_TaskList_Doc1.Width - i_Designer.ElementSpacing * 2; ;
                l_LabelBASE_TaskList_1.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelBASE_TaskList_1.TextAlign = TextAlign.LeftAligned;
                l_LabelBASE_TaskList_1.Visible = VisiblityEnum.invisible;
                l_LabelBASE_TaskList_1.FontStyle = FontStyleEnum.normal;
                l_LabelBASE_TaskList_1.Caption = "BASE : A318/A319/A320/A321";
                l_LabelBASE_TaskList_1.AddAttribute("Caption", "BASE");
                l_LabelBASE_TaskList_1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelBASE_TaskList_1);


                TalledorLabel l_LabelDoc_TaskList_1bis;
                l_LabelDoc_TaskList_1bis = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelDoc_TaskList_1bis.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelDoc_TaskList_1bis.Id = i.ToString();
                l_LabelDoc_TaskList_1bis.Zorder = l_Zorder + 1;
                l_LabelDoc_TaskList_1bis.Top = l_LabelBASE_TaskList_1.Bottom + i_Designer.ContentjobreportHeight;
                l_LabelDoc_TaskList_1bis.Left = l_FrameLabelBack_TaskListLeft52 + i_Designer.ElementSpacing;
                l_LabelDoc_TaskList_1bis.Width = l_Frame_TaskList_Doc1.Width - i_Designer.ElementSpacing * 2; ;
                l_LabelDoc_TaskList_1bis.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelDoc_TaskList_1bis.TextAlign = TextAlign.LeftAligned;
                l_LabelDoc_TaskList_1bis.Visible = VisiblityEnum.invisible;
                l_LabelDoc_TaskList_1bis.FontStyle = FontStyleEnum.normal;
                l_LabelDoc_TaskList_1bis.Caption = "Doc : AMM";
                l_LabelDoc_TaskList_1bis.AddAttribute("Caption", "Doc");
                l_LabelDoc_TaskList_1bis.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelDoc_TaskList_1bis);
                TalledorLabel l_LabelKey_TaskList_1ter;
                l_LabelKey_TaskList_1ter = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelKey_TaskList_1ter.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelKey_TaskList_1ter.Id = i.ToString();
                l_LabelKey_TaskList_1ter.Zorder = l_Zorder + 1;
                l_LabelKey_TaskList_1ter.Top = l_LabelDoc_TaskList_1bis.Bottom + i_Designer.ContentjobreportHeight;
                l_LabelKey_TaskList_1ter.Left = l_FrameLabelBack_TaskListLeft52 + i_Designer.ElementSpacing;
                l_LabelKey_TaskList_1ter.Width = l_Frame_TaskList_Doc1.Width - i_Designer.ElementSpacing * 2; ;
                l_LabelKey_TaskList_1ter.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelKey_TaskList_1ter.TextAlign = TextAlign.LeftAligned;
                l_LabelKey_TaskList_1ter.Visible = VisiblityEnum.invisible;
                l_LabelKey_TaskList_1ter.FontStyle = FontStyleEnum.normal;
                l_LabelKey_TaskList_1ter.Caption = "Key : EN29110071000100";
                l_LabelKey_TaskList_1ter.AddAttribute("Caption", "Key");
                l_LabelKey_TaskList_1ter.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelKey_TaskList_1ter);
                int l_FrameLabelBack_TaskListLeft53 = l_Frame_TaskList_Doc1.Right;
                // Copies of the running top and row height for this row, read only by the dates
                // and status column frames; they hold the same values as the originals.
                int l_TaskListTop2 = l_TaskListTop;
                int l_FrameLabelBack_TaskListHeight2 = l_FrameLabelBack_TaskListHeight;
               

                TalledorLabel l_Frame_TaskList_StartDate1;
                l_Frame_TaskList_StartDate1 = new TalledorLabel();
                l_Frame_TaskList_StartDate1.Zorder = l_Zorder;
                l_Frame_TaskList_StartDate1.Height = l_FrameLabelBack_TaskListHeight2;
                l_Frame_TaskList_StartDate1.Top = l_TaskListTop2;
                // Dates column, one fifth of the width, with three heading and value pairs: Start
                // Date, End Date and Duration.
                l_Frame_TaskList_StartDate1.Width = l_FrameLabelBack_TaskListWidth/5;
                l_Frame_TaskList_StartDate1.Left = l_FrameLabelBack_TaskListLeft53;
                l_Frame_TaskList_StartDate1.Visible = VisiblityEnum.invisible;
                l_Frame_TaskList_StartDate1.ForeColor = i_Designer.Color_Borders;
                l_Frame_TaskList_StartDate1.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
                l_Frame_TaskList_StartDate1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_Frame_TaskList_StartDate1.Id = i.ToString();
                l_Frame_TaskList_StartDate1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_Frame_TaskList_StartDate1);
                TalledorLabel l_LabelStartDate_TaskList_1;
                l_LabelStartDate_TaskList_1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelStartDate_TaskList_1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelStartDate_TaskList_1.Id = i.ToString();
                l_LabelStartDate_TaskList_1.Zorder = l_Zorder + 1;
                l_LabelStartDate_TaskList_1.Top = l_TaskListTop + i_Designer.ContentjobreportHeight;
                l_LabelStartDate_TaskList_1.Left = l_FrameLabelBack_TaskListLeft53 + i_Designer.ElementSpacing;
                // The heading takes a quarter of the column, 232 / 4 = 58; its value box is placed
                // one CommonMargin to its right.
                l_LabelStartDate_TaskList_1.Width = l_Frame_TaskList_StartDate1.Width / 4;; 
                l_LabelStartDate_TaskList_1.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelStartDate_TaskList_1.TextAlign = TextAlign.LeftAligned;
                l_LabelStartDate_TaskList_1.Visible = VisiblityEnum.invisible;
                l_LabelStartDate_TaskList_1.FontStyle = FontStyleEnum.normal;
                l_LabelStartDate_TaskList_1.Caption = "Start Date : ";
                l_LabelStartDate_TaskList_1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelStartDate_TaskList_1);


                
                // Value box for the task start date, top-aligned with its heading and bound to
                // TaskStartDate; its caption is empty in the template.
                TalledorLabel l_Text_StartDate1;
                l_Text_StartDate1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Text_StartDate1.Zorder = l_Zorder+2;
                // Index 60 + i gives each row's start-date box its own value, 60 to 79; the End
                // Date and Duration boxes set no Index.
                l_Text_StartDate1.Index = 60 + i;
                l_Text_StartDate1.Top = l_LabelStartDate_TaskList_1.Top;
                l_Text_StartDate1.Height = i_Designer.ContentjobreportHeight;
                // Width comes from the header's Workarea heading, not from this column: 193 / 2 +
                // 3 * 5 = 111 with a spacing of 5.
                l_Text_StartDate1.Width = (int)(l_LabelWorkarea.Width / 2) + (i_Designer.ElementSpacing * 3);
                l_Text_StartDate1.Left = l_LabelStartDate_TaskList_1.Right  + i_Designer.CommonMargin;
                l_Text_StartDate1.Visible = VisiblityEnum.invisible;
                l_Text_StartDate1.FontStyle = FontStyleEnum.normal;
                l_Text_StartDate1.TextAlign = TextAlign.Center;
                l_Text_StartDate1.Caption = "";
                l_Text_StartDate1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_Text_StartDate1.Id = i.ToString();
                l_Text_StartDate1.AddAttribute("Caption", "TaskStartDate");
                l_Text_StartDate1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_Text_StartDate1);

                TalledorLabel l_LabelEndDate_TaskList_1bis;
                l_LabelEndDate_TaskList_1bis = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelEndDate_TaskList_1bis.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelEndDate_TaskList_1bis.Id = i.ToString();
                l_LabelEndDate_TaskList_1bis.Zorder = l_Zorder + 1;
                l_LabelEndDate_TaskList_1bis.Top = l_LabelStartDate_TaskList_1.Bottom + i_Designer.ContentjobreportHeight;
                l_LabelEndDate_TaskList_1bis.Left = l_FrameLabelBack_TaskListLeft53 + i_Designer.ElementSpacing;
                l_LabelEndDate_TaskList_1bis.Width = l_Frame_TaskList_StartDate1.Width / 4; 
                l_LabelEndDate_TaskList_1bis.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelEndDate_TaskList_1bis.TextAlign = TextAlign.LeftAligned;
                l_LabelEndDate_TaskList_1bis.Visible = VisiblityEnum.invisible;
                l_LabelEndDate_TaskList_1bis.FontStyle = FontStyleEnum.normal;
                l_LabelEndDate_TaskList_1bis.Caption = "End Date :  ";
                l_LabelEndDate_TaskList_1bis.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelEndDate_TaskList_1bis);



                TalledorLabel l_Text_EndDate1;
                l_Text_EndDate1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Text_EndDate1.Zorder = l_Zorder + 2;
                l_Text_EndDate1.Top = l_LabelEndDate_TaskList_1bis.Top;
                l_Text_EndDate1.Height = i_Designer.ContentjobreportHeight;
                l_Text_EndDate1.Width = (int)(l_LabelWorkarea.Width / 2) + (i_Designer.ElementSpacing * 3);
                // Left is taken from the Start Date heading's Right, so the three value boxes
                // share one left edge; the End Date heading has the same Left and Width anyway.
                l_Text_EndDate1.Left = l_LabelStartDate_TaskList_1.Right + i_Designer.CommonMargin;
                l_Text_EndDate1.Visible = VisiblityEnum.invisible;
                l_Text_EndDate1.FontStyle = FontStyleEnum.normal;
                l_Text_EndDate1.TextAlign = TextAlign.Center;
                l_Text_EndDate1.Caption = "";
                l_Text_EndDate1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_Text_EndDate1.Id = i.ToString();
                l_Text_EndDate1.AddAttribute("Caption", "TaskEndDate");
                l_Text_EndDate1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_Text_EndDate1);


                TalledorLabel l_LabelDuration_TaskList_1bis;
                l_LabelDuration_TaskList_1bis = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelDuration_TaskList_1bis.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelDuration_TaskList_1bis.Id = i.ToString();
                l_LabelDuration_TaskList_1bis.Zorder = l_Zorder + 1;
                l_LabelDuration_TaskList_1bis.Top = l_LabelEndDate_TaskList_1bis.Bottom + i_Designer.ContentjobreportHeight;
                l_LabelDuration_TaskList_1bis.Left = l_FrameLabelBack_TaskListLeft53 + i_Designer.ElementSpacing;
                // The Duration heading is half the column wide, twice the width of the other two
                // headings.
                l_LabelDuration_TaskList_1bis.Width = l_Frame_TaskList_StartDate1.Width / 2; 
                l_LabelDuration_TaskList_1bis.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelDuration_TaskList_1bis.TextAlign = TextAlign.LeftAligned;
                l_LabelDuration_TaskList_1bis.Visible = VisiblityEnum.invisible;
                l_LabelDuration_TaskList_1bis.FontStyle = FontStyleEnum.normal;
                l_LabelDuration_TaskList_1bis.Caption = "Duration :  ";
                l_LabelDuration_TaskList_1bis.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelDuration_TaskList_1bis);


                TalledorLabel l_Text_Duration1;
                l_Text_Duration1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Text_Duration1.Zorder = l_Zorder + 2;
                l_Text_Duration1.Top = l_LabelDuration_TaskList_1bis.Top;
                l_Text_Duration1.Height = i_Designer.ContentjobreportHeight;
                l_Text_Duration1.Width = (int)(l_LabelWorkarea.Width / 2) + (i_Designer.ElementSpacing * 3);
                l_Text_Duration1.Left = l_LabelStartDate_TaskList_1.Right + i_Designer.CommonMargin;
                l_Text_Duration1.Visible = VisiblityEnum.invisible;
                l_Text_Duration1.FontStyle = FontStyleEnum.normal;
                l_Text_Duration1.TextAlign = TextAlign.Center;
                l_Text_Duration1.Caption = "";
                l_Text_Duration1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_Text_Duration1.Id = i.ToString();
                l_Text_Duration1.AddAttribute("Caption", "Duration");
                l_Text_Duration1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_Text_Duration1);
                int l_FrameLabelBack_TaskListLeft54 = l_Frame_TaskList_StartDate1.Right;
               

                TalledorLabel l_Frame_TaskList_EndDate_Real1;
                l_Frame_TaskList_EndDate_Real1 = new TalledorLabel();
                // This column's frame is at l_Zorder + 1, one level above the other task column
                // frames.
                l_Frame_TaskList_EndDate_Real1.Zorder = l_Zorder + 1;
                l_Frame_TaskList_EndDate_Real1.Height = l_FrameLabelBack_TaskListHeight2;
                l_Frame_TaskList_EndDate_Real1.Top = l_TaskListTop2;
                // Status column, a quarter of the width: 1160 / 4 = 290, the last of the task
                // columns.
                l_Frame_TaskList_EndDate_Real1.Width = l_FrameLabelBack_TaskListWidth / 4;
                l_Frame_TaskList_EndDate_Real1.Left = l_FrameLabelBack_TaskListLeft54;
                l_Frame_TaskList_EndDate_Real1.Visible = VisiblityEnum.invisible;
                l_Frame_TaskList_EndDate_Real1.ForeColor = i_Designer.Color_Borders;
                l_Frame_TaskList_EndDate_Real1.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
                l_Frame_TaskList_EndDate_Real1.RecordSet = RS_JOB_CARDS_REPORTS;
                l_Frame_TaskList_EndDate_Real1.Id = i.ToString();
                l_Frame_TaskList_EndDate_Real1.AddAttribute("Visible", "visible");
                l_template.AddObject(l_Frame_TaskList_EndDate_Real1);
                TalledorLabel l_Text_Status_TaskList_1bis;
                l_Text_Status_TaskList_1bis = i_Designer.GetContentjobreport(color.Color_Text1);
                l_Text_Status_TaskList_1bis.RecordSet = RS_JOB_CARDS_REPORTS;
                l_Text_Status_TaskList_1bis.Id = i.ToString();
                l_Text_Status_TaskList_1bis.Zorder = l_Zorder+2;
                l_Text_Status_TaskList_1bis.Top = l_TaskListTop + i_Designer.ContentjobreportHeight;
                // The heading is half the column, 145 wide, and centered in it: its offset is 145
                // - 145 / 2 = 73 from the column's left.
                l_Text_Status_TaskList_1bis.Width = (int)(l_Frame_TaskList_EndDate_Real1.Width / 2);;
                l_Text_Status_TaskList_1bis.Left = l_FrameLabelBack_TaskListLeft54 + ( (int)(l_Frame_TaskList_EndDate_Real1.Width / 2) -
                    (int)l_Text_Status_TaskList_1bis.Width / 2);
                l_Text_Status_TaskList_1bis.BackGroundType = BackGroundTypeEnum.transparent;
                l_Text_Status_TaskList_1bis.TextAlign = TextAlign.Center;
                l_Text_Status_TaskList_1bis.Visible = VisiblityEnum.invisible;
                l_Text_Status_TaskList_1bis.FontStyle = FontStyleEnum.normal;
                l_Text_Status_TaskList_1bis.Caption = "Status : ";
                l_Text_Status_TaskList_1bis.AddAttribute("Visible", "visible");
                l_template.AddObject(l_Text_Status_TaskList_1bis);

                TalledorLabel l_LabelStatus_TaskList_1ter;
                l_LabelStatus_TaskList_1ter = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelStatus_TaskList_1ter.Zorder = l_Zorder + 3;
                // One ElementSpacing under the heading; the heading's Bottom uses its Top set
                // above and the Height the factory gave it.
                l_LabelStatus_TaskList_1ter.Top = l_Text_Status_TaskList_1bis.Bottom +
                    i_Designer.ElementSpacing;
                // Half the row height, giving the TaskValid value the lower part of the column.
                l_LabelStatus_TaskList_1ter.Height = l_FrameLabelBack_TaskListHeight2/2;
                l_LabelStatus_TaskList_1ter.Width = l_Frame_TaskList_EndDate_Real1.Width - i_Designer.ElementSpacing * 2;
                // Centers the value box: with width 290 - 10 = 280 the offset is 145 - 140 = 5, so
                // it starts one ElementSpacing inside the column.
                l_LabelStatus_TaskList_1ter.Left = l_FrameLabelBack_TaskListLeft54 + ((int)(l_Frame_TaskList_EndDate_Real1.Width / 2) -
                    (int)l_LabelStatus_TaskList_1ter.Width / 2);
                l_LabelStatus_TaskList_1ter.Visible = VisiblityEnum.invisible;
                l_LabelStatus_TaskList_1ter.FontStyle = FontStyleEnum.normal;
                l_LabelStatus_TaskList_1ter.TextAlign = TextAlign.Center;
                l_LabelStatus_TaskList_1ter.Caption = "";
                l_LabelStatus_TaskList_1ter.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelStatus_TaskList_1ter.Id = i.ToString();
                l_LabelStatus_TaskList_1ter.AddAttribute("Caption", "TaskValid");
                l_LabelStatus_TaskList_1ter.AddAttribute("Visible", "visible");
                l_template.AddObject(l_LabelStatus_TaskList_1ter);

                /**** MANAGE SIGNATURE PART ON EACH COLUMN ******/

                TalledorLabel l_FrameLabelBack_Sign;
                // The strip's frames share the row's Top and sit at l_Zorder + 2, above the task
                // column frames, with their labels one level higher still.
                l_FrameLabelBack_Sign = new TalledorLabel();
                l_FrameLabelBack_Sign.Zorder = l_Zorder + 2;
                // Uses the header's l_RecordHeight, which is the same seven content lines as the
                // task row height.
                l_FrameLabelBack_Sign.Height = l_RecordHeight;
                l_FrameLabelBack_Sign.Top = l_TaskListTop;
                // Three eighths of the width: 1160 / 4 = 290 plus 290 / 2 = 145 gives 435. The
                // date area adds 145, the signature area 290 and the last frame 291 starting one
                // pixel back, 1160 in all.
                l_FrameLabelBack_Sign.Width = l_OverallRecordWidth / 4 + l_OverallRecordWidth / 4 / 2;
                l_FrameLabelBack_Sign.Left = l_LeftRecord;
                l_FrameLabelBack_Sign.Visible = VisiblityEnum.invisible;
                l_FrameLabelBack_Sign.ForeColor = i_Designer.Color_Borders;
                l_FrameLabelBack_Sign.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
                l_FrameLabelBack_Sign.BackColor = color.Color_tab;
                l_FrameLabelBack_Sign.RecordSet = RS_JOB_CARDS_REPORTS;
                l_FrameLabelBack_Sign.Id = i.ToString();
                // Every strip object binds Visible to sign_visible rather than visible, so the two
                // layouts of a row are switched by different fields of the same record.
                l_FrameLabelBack_Sign.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_FrameLabelBack_Sign);

                TalledorLabel l_LabelCompanyTitle;
                l_LabelCompanyTitle = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelCompanyTitle.Zorder = l_FrameLabelBack_Sign.Zorder + 1;
                l_LabelCompanyTitle.Height = i_Designer.ContentjobreportHeight;
                l_LabelCompanyTitle.Top = l_TaskListTop + i_Designer.ElementSpacing;
                // Titles in this frame take a third of it less a margin, 435 / 3 - 20 = 125, and
                // start three pixels inside it.
                l_LabelCompanyTitle.Width = (int)(l_FrameLabelBack_Sign.Width / 3 - i_Designer.CommonMargin);
                l_LabelCompanyTitle.Left = l_FrameLabelBack_Sign.Left + 3;
                l_LabelCompanyTitle.Visible = VisiblityEnum.invisible;
                l_LabelCompanyTitle.ForeColor = i_Designer.Color_Text1;
                l_LabelCompanyTitle.FontStyle = FontStyleEnum.normal;
                l_LabelCompanyTitle.TextAlign = TextAlign.Center;
                l_LabelCompanyTitle.BackColor = color.Color_tab;
                l_LabelCompanyTitle.Caption = "Airlines : ";
                l_LabelCompanyTitle.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelCompanyTitle.Id = i.ToString();
                l_LabelCompanyTitle.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_LabelCompanyTitle);

                TalledorTextPad l_LabelCompanyValue;
                // Editable pad for the airline, a TalledorTextPad rather than a label; Index 55 is
                // the same in all 20 rows, with the Id keeping each row's pad on its own record.
                l_LabelCompanyValue = new TalledorTextPad();
                l_LabelCompanyValue.Zorder = l_FrameLabelBack_Sign.Zorder + 1;
                l_LabelCompanyValue.Index = 55;
                l_LabelCompanyValue.Height = i_Designer.ContentjobreportHeight;
                l_LabelCompanyValue.Top = l_LabelCompanyTitle.Top;
                // Two thirds of the frame less two spacings, 435 / 3 * 2 - 10 = 280, starting one
                // spacing right of its title.
                l_LabelCompanyValue.Width = (int)(l_FrameLabelBack_Sign.Width / 3 * 2 - 2 * i_Designer.ElementSpacing);
                l_LabelCompanyValue.Left = l_LabelCompanyTitle.Right + i_Designer.ElementSpacing;
                l_LabelCompanyValue.Visible = VisiblityEnum.invisible;
                l_LabelCompanyValue.ForeColor = i_Designer.Color_Text1;
                l_LabelCompanyValue.FontStyle = FontStyleEnum.normal;
                l_LabelCompanyValue.TextAlign = TextAlign.Center;
                // Font size is the sum of two designer measures; the airline, company and worker
                // boxes all use the same sum.
                l_LabelCompanyValue.FontSize = i_Designer.MinimalMargin + i_Designer.ElementSpacing;
                l_LabelCompanyValue.Caption = "";
                l_LabelCompanyValue.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelCompanyValue.Id = i.ToString();
                l_LabelCompanyValue.AddAttribute("Caption", "Airlines");
                l_LabelCompanyValue.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_LabelCompanyValue);



                TalledorLabel l_LabelCompanyNameTitle;
                l_LabelCompanyNameTitle = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelCompanyNameTitle.Zorder = l_FrameLabelBack_Sign.Zorder + 1;
                l_LabelCompanyNameTitle.Height = i_Designer.ContentjobreportHeight;
                // Second line of the strip, one ElementSpacing under the Airlines title.
                l_LabelCompanyNameTitle.Top = l_LabelCompanyTitle.Bottom + i_Designer.ElementSpacing;
                l_LabelCompanyNameTitle.Width = (int)(l_FrameLabelBack_Sign.Width / 3 - i_Designer.CommonMargin);
                l_LabelCompanyNameTitle.Left = l_FrameLabelBack_Sign.Left + 3;
                l_LabelCompanyNameTitle.Visible = VisiblityEnum.invisible;
                l_LabelCompanyNameTitle.ForeColor = i_Designer.Color_Text1;
                l_LabelCompanyNameTitle.FontStyle = FontStyleEnum.normal;
                l_LabelCompanyNameTitle.TextAlign = TextAlign.Center;
                l_LabelCompanyNameTitle.BackColor = color.Color_tab;
                l_LabelCompanyNameTitle.Caption = "Company : ";
                l_LabelCompanyNameTitle.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelCompanyNameTitle.Id = i.ToString();
                l_LabelCompanyNameTitle.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_LabelCompanyNameTitle);

                TalledorTextPad l_LabelCompanyNameValue;
                l_LabelCompanyNameValue = new TalledorTextPad();
                l_LabelCompanyNameValue.Zorder = l_FrameLabelBack_Sign.Zorder + 1;
                // The company pad uses Index 56, between the airline pad's 55 and the worker pad's
                // 57.
                l_LabelCompanyNameValue.Index = 56;
                l_LabelCompanyNameValue.Height = i_Designer.ContentjobreportHeight;
                l_LabelCompanyNameValue.Top = l_LabelCompanyNameTitle.Top;
                l_LabelCompanyNameValue.Width = (int)(l_FrameLabelBack_Sign.Width / 3 * 2 - 2 * i_Designer.ElementSpacing);
                l_LabelCompanyNameValue.Left = l_LabelCompanyNameTitle.Right + i_Designer.ElementSpacing;
                l_LabelCompanyNameValue.Visible = VisiblityEnum.invisible;
                l_LabelCompanyNameValue.ForeColor = i_Designer.Color_Text1;
                l_LabelCompanyNameValue.FontStyle = FontStyleEnum.normal;
                l_LabelCompanyNameValue.TextAlign = TextAlign.Center;
                l_LabelCompanyNameValue.FontSize = i_Designer.MinimalMargin + i_Designer.ElementSpacing;
                l_LabelCompanyNameValue.Caption = "";
                l_LabelCompanyNameValue.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelCompanyNameValue.Id = i.ToString();
                l_LabelCompanyNameValue.AddAttribute("Caption", "Company");
                l_LabelCompanyNameValue.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_LabelCompanyNameValue);


                TalledorLabel l_LabelSignTitle;
                l_LabelSignTitle = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelSignTitle.Zorder = l_FrameLabelBack_Sign.Zorder + 1;
                l_LabelSignTitle.Height = i_Designer.ContentjobreportHeight;
                // Third line of the strip, one ElementSpacing under the Company title.
                l_LabelSignTitle.Top = l_LabelCompanyNameTitle.Bottom + i_Designer.ElementSpacing;
                l_LabelSignTitle.Width = (int)(l_FrameLabelBack_Sign.Width / 3 - i_Designer.CommonMargin);
                l_LabelSignTitle.Left = l_FrameLabelBack_Sign.Left + 3;
                l_LabelSignTitle.Visible = VisiblityEnum.invisible;
                l_LabelSignTitle.ForeColor = i_Designer.Color_Text1;
                l_LabelSignTitle.FontStyle = FontStyleEnum.normal;
                l_LabelSignTitle.TextAlign = TextAlign.Center;
                l_LabelSignTitle.BackColor = color.Color_tab;
                l_LabelSignTitle.Caption = "Worker Name : ";
                l_LabelSignTitle.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelSignTitle.Id = i.ToString();
                l_LabelSignTitle.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_LabelSignTitle);

                // The worker text pad is bound to "Worker" and shown on the signature rows.
                if (l_bool == true)
                {

                    TalledorTextPad l_LabelSignValue;
                    l_LabelSignValue = new TalledorTextPad();
                    l_LabelSignValue.Zorder = l_FrameLabelBack_Sign.Zorder + 1;
                    l_LabelSignValue.Index = 57;
                    l_LabelSignValue.Height = i_Designer.ContentjobreportHeight;
                    l_LabelSignValue.Top = l_LabelSignTitle.Top;
                    l_LabelSignValue.Width = (int)(l_FrameLabelBack_Sign.Width / 3 * 2 - 2 * i_Designer.ElementSpacing);
                    l_LabelSignValue.Left = l_LabelSignTitle.Right + i_Designer.ElementSpacing;
                    l_LabelSignValue.Visible = VisiblityEnum.invisible;
                    l_LabelSignValue.ForeColor = i_Designer.Color_Text1;
                    l_LabelSignValue.FontStyle = FontStyleEnum.normal;
                    l_LabelSignValue.TextAlign = TextAlign.Center;
                    l_LabelSignValue.FontSize = i_Designer.MinimalMargin + i_Designer.ElementSpacing;
                    l_LabelSignValue.Caption = "";
                    l_LabelSignValue.RecordSet = RS_JOB_CARDS_REPORTS;
                    l_LabelSignValue.Id = i.ToString();
                    l_LabelSignValue.AddAttribute("Caption", "Worker");
                    l_LabelSignValue.AddAttribute("Visible", "sign_visible");
                    l_template.AddObject(l_LabelSignValue);
                }
                else
                {
                    TalledorLabel l_LabelSignValue;
                    l_LabelSignValue = new TalledorLabel();
                    l_LabelSignValue.Zorder = l_FrameLabelBack_Sign.Zorder + 1;
                    l_LabelSignValue.Height = i_Designer.ContentjobreportHeight;
                    l_LabelSignValue.Top = l_LabelSignTitle.Top;
                    l_LabelSignValue.Width = (int)(l_FrameLabelBack_Sign.Width / 3 * 2 - 2 * i_Designer.ElementSpacing);
                    l_LabelSignValue.Left = l_LabelSignTitle.Right + i_Designer.ElementSpacing;
                    l_LabelSignValue.Visible = VisiblityEnum.invisible;
                    l_LabelSignValue.ForeColor = i_Designer.Color_Text1;
                    l_LabelSignValue.FontStyle = FontStyleEnum.normal;
                    l_LabelSignValue.TextAlign = TextAlign.Center;
                    l_LabelSignValue.FontSize = i_Designer.MinimalMargin + i_Designer.ElementSpacing;
                    l_LabelSignValue.Caption = "";
                    l_LabelSignValue.RecordSet = RS_JOB_CARDS_REPORTS;
                    l_LabelSignValue.Id = i.ToString();
                    l_LabelSignValue.AddAttribute("Visible", "sign_visible");
                    l_template.AddObject(l_LabelSignValue);
                }

                // Date area of the strip, one eighth of the width (1160 / 4 / 2 = 145), starting
                // at the first frame's Right.
                TalledorLabel l_FrameLabelBack_Date;
                l_FrameLabelBack_Date = new TalledorLabel();
                l_FrameLabelBack_Date.Zorder = l_Zorder + 2;
                l_FrameLabelBack_Date.Height = l_RecordHeight;
                l_FrameLabelBack_Date.Top = l_TaskListTop;
                l_FrameLabelBack_Date.Width = l_OverallRecordWidth / 4 / 2;
                l_FrameLabelBack_Date.Left = l_FrameLabelBack_Sign.Right;
                l_FrameLabelBack_Date.Visible = VisiblityEnum.invisible;
                l_FrameLabelBack_Date.ForeColor = i_Designer.Color_Borders;
                l_FrameLabelBack_Date.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
                l_FrameLabelBack_Date.BackColor = color.Color_tab;
                l_FrameLabelBack_Date.RecordSet = RS_JOB_CARDS_REPORTS;
                l_FrameLabelBack_Date.Id = i.ToString();
                l_FrameLabelBack_Date.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_FrameLabelBack_Date);

                TalledorLabel l_LabelDataFrame_Date;
                l_LabelDataFrame_Date = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelDataFrame_Date.Zorder = l_FrameLabelBack_Date.Zorder + 1;
                // Inset three pixels on every side of its frame, height and width less 6 and top
                // and left plus 3, so the text area lies inside the frame outline.
                l_LabelDataFrame_Date.Height = l_FrameLabelBack_Sign.Height - 6;
                l_LabelDataFrame_Date.Top = l_TaskListTop + 3;
                l_LabelDataFrame_Date.Width = (int)(l_FrameLabelBack_Date.Width - 6);
                l_LabelDataFrame_Date.Left = l_FrameLabelBack_Date.Left + 3;
                l_LabelDataFrame_Date.Visible = VisiblityEnum.invisible;
                l_LabelDataFrame_Date.ForeColor = i_Designer.Color_Text1;
                l_LabelDataFrame_Date.FontStyle = FontStyleEnum.normal;
                l_LabelDataFrame_Date.TextAlign = TextAlign.VCenter;
                l_LabelDataFrame_Date.BackColor = color.Color_tab;
                // The literal \\n is a backslash followed by n, not a line break, and DateTime.Now
                // is read once while Create runs, in the current culture's format, so the saved
                // caption holds that build-time text; Caption is also bound to DateSign.
                l_LabelDataFrame_Date.Caption = "Date : \\n" + System.DateTime.Now.ToString();
                l_LabelDataFrame_Date.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelDataFrame_Date.Id = i.ToString();
                l_LabelDataFrame_Date.AddAttribute("Caption", "DateSign");
                l_LabelDataFrame_Date.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_LabelDataFrame_Date);


                // Signature area, a quarter of the width, starting at the date frame's Right.
                TalledorLabel l_FrameLabelSignature;
                l_FrameLabelSignature = new TalledorLabel();
                l_FrameLabelSignature.Zorder = l_Zorder + 2;
                l_FrameLabelSignature.Height = l_RecordHeight;
                l_FrameLabelSignature.Top = l_TaskListTop;
                l_FrameLabelSignature.Width = l_OverallRecordWidth / 4;
                l_FrameLabelSignature.Left = l_FrameLabelBack_Date.Right;
                l_FrameLabelSignature.Visible = VisiblityEnum.invisible;
                l_FrameLabelSignature.ForeColor = i_Designer.Color_Borders;
                l_FrameLabelSignature.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
                l_FrameLabelSignature.BackColor = color.Color_tab;
                l_FrameLabelSignature.RecordSet = RS_JOB_CARDS_REPORTS;
                l_FrameLabelSignature.Id = i.ToString();
                l_FrameLabelSignature.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_FrameLabelSignature);

                TalledorLabel l_LabelDataFrame_Signature;
                l_LabelDataFrame_Signature = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelDataFrame_Signature.Zorder = l_FrameLabelSignature.Zorder + 1;
                // Uses the first strip frame's height for its inset; that is the same seven-line
                // height as this frame, so the label is 6 pixels shorter.
                l_LabelDataFrame_Signature.Height = l_FrameLabelBack_Sign.Height - 6;
                l_LabelDataFrame_Signature.Top = l_TaskListTop + 3;
                l_LabelDataFrame_Signature.Width = (int)(l_FrameLabelSignature.Width - 6);
                l_LabelDataFrame_Signature.Left = l_FrameLabelSignature.Left + 3;
                l_LabelDataFrame_Signature.Visible = VisiblityEnum.invisible;
                l_LabelDataFrame_Signature.ForeColor = i_Designer.Color_Text1;
                l_LabelDataFrame_Signature.FontStyle = FontStyleEnum.normal;
                l_LabelDataFrame_Signature.TextAlign = TextAlign.VCenter;
                l_LabelDataFrame_Signature.BackColor = color.Color_tab;
                l_LabelDataFrame_Signature.Caption = "Signature : ";
                l_LabelDataFrame_Signature.RecordSet = RS_JOB_CARDS_REPORTS;
                l_LabelDataFrame_Signature.Id = i.ToString();
                l_LabelDataFrame_Signature.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_LabelDataFrame_Signature);

                // Closing frame of the strip, sized from the task row figures: 1160 / 4 + 1 = 291
                // wide, starting one pixel left of the signature area's Right so their borders
                // overlap.
                TalledorLabel l_FrameLabel_TaskList_Signature;
                l_FrameLabel_TaskList_Signature = new TalledorLabel();
                l_FrameLabel_TaskList_Signature.Zorder = l_Zorder + 2;
                l_FrameLabel_TaskList_Signature.Height = l_FrameLabelBack_TaskListHeight;
                l_FrameLabel_TaskList_Signature.Top = l_TaskListTop;
                l_FrameLabel_TaskList_Signature.Width = l_FrameLabelBack_TaskListWidth / 4 + 1;
                l_FrameLabel_TaskList_Signature.Left = l_FrameLabelSignature.Right - 1;
                l_FrameLabel_TaskList_Signature.Visible = VisiblityEnum.invisible;
                l_FrameLabel_TaskList_Signature.ForeColor = i_Designer.Color_Borders;
                l_FrameLabel_TaskList_Signature.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
                l_FrameLabel_TaskList_Signature.RecordSet = RS_JOB_CARDS_REPORTS;
                l_FrameLabel_TaskList_Signature.Id = i.ToString();
                l_FrameLabel_TaskList_Signature.AddAttribute("Visible", "sign_visible");
                l_template.AddObject(l_FrameLabel_TaskList_Signature);
                // Moves the running top under this row's first column frame plus one margin, so
                // each row starts seven content lines plus one margin below the last; with a line
                // of 20 and a margin of 20 that is 160 pixels.
                l_TaskListTop = l_Frame_TaskList_Task.Bottom + i_Designer.CommonMargin;
            }

            // Comments panel title on JOB_CARDS_REPORTS with Id "100", at l_Zorder + 3 and with no
            // bound caption.
            TalledorLabel l_TitleComment;
            l_TitleComment = i_Designer.GetTitlebig1(color.Color_Text1);
            l_TitleComment.RecordSet = RS_JOB_CARDS_REPORTS;
            l_TitleComment.Id = "100";
            l_TitleComment.Zorder = l_Zorder + 3;
            l_TitleComment.Index = 1;
            // Same Top as the first title, so the panel starts level with the header.
            l_TitleComment.Top = i_Designer.HeaderHeight;
            // One margin past the full designer width, to the right of the area the header and
            // task rows use.
            l_TitleComment.Left = i_Designer.Width + i_Designer.CommonMargin;
            l_TitleComment.Width = l_OverallRecordWidth;
            l_TitleComment.BackGroundType = BackGroundTypeEnum.transparent;
            l_TitleComment.TextAlign = TextAlign.VCenter;
            l_TitleComment.Visible = VisiblityEnum.visible;
            // Half of the first title's five-fold height, with integer division: a preset of 30
            // gives 150 / 2 = 75.
            l_TitleComment.Height = (l_Title1.Height/2);
            l_TitleComment.Caption = "Comments";

		    JobCardSelector.addBordure(l_template, i_Designer, l_TitleComment);
            l_template.AddObject(l_TitleComment);
            l_TaskListTop = l_TitleComment.Bottom;
            // Builds 10 comment entries with Ids "1" to "10" on the comments record set, while the
            // task rows use "0" to "19". Each entry is a title, a frame and a text label, created
            // invisible with Visible bound to visible_edit, and with Top and Height bound to
            // fields of the record rather than computed here.
            for (int i =1;i< 11; i++)
            {
                
                TalledorLabel l_Frame_TaskComnt_Task;
                
                TalledorLabel l_LabelTag_Comnt_1;

                TalledorLabel l_Frame_TaskComnt_Task_Tittle;
                // Entry title, three margins in from the panel title and six margins narrower, so
                // it sits centered under it; its caption is bound to TagID.
                l_Frame_TaskComnt_Task_Tittle = i_Designer.GetTitlebig1(color.Color_Text1);
                l_Frame_TaskComnt_Task_Tittle.Zorder = l_Zorder + 3;
                l_Frame_TaskComnt_Task_Tittle.Index = 1;
                l_Frame_TaskComnt_Task_Tittle.Left = l_TitleComment.Left + 3 * i_Designer.CommonMargin;
                l_Frame_TaskComnt_Task_Tittle.Width = l_OverallRecordWidth - 6 * i_Designer.CommonMargin;
                l_Frame_TaskComnt_Task_Tittle.BackGroundType = BackGroundTypeEnum.transparent;
                l_Frame_TaskComnt_Task_Tittle.TextAlign = TextAlign.VCenter;
                l_Frame_TaskComnt_Task_Tittle.FontStyle = FontStyleEnum.bolditalic;
                l_Frame_TaskComnt_Task_Tittle.Visible = VisiblityEnum.invisible;
                l_Frame_TaskComnt_Task_Tittle.Caption = "tag id";
                l_Frame_TaskComnt_Task_Tittle.RecordSet = RS_JOB_CARDS_COMMENTS;
                l_Frame_TaskComnt_Task_Tittle.Id = i.ToString();
		        // Height and Top come from Height_Title and Top_Title; this code never assigns the
		        // title's Top, so its template value is whatever the factory gave it.
		        l_Frame_TaskComnt_Task_Tittle.AddAttribute("Height", "Height_Title");
                l_Frame_TaskComnt_Task_Tittle.AddAttribute("Top", "Top_Title");
                l_Frame_TaskComnt_Task_Tittle.AddAttribute("Visible", "visible_edit");
                l_Frame_TaskComnt_Task_Tittle.AddAttribute("Caption", "TagID");

		        
                 
                // This addBordure overload also receives the names of the title's Visible, Top and
                // Height fields; it runs after those bindings and before the title itself is
                // added.
                JobCardSelector.addBordure(l_template, i_Designer, l_Frame_TaskComnt_Task_Tittle, "visible_edit", "Top_Title", "Height_Title");
                l_template.AddObject(l_Frame_TaskComnt_Task_Tittle);

                // Frame around the comment text: Width and Left match the entry title, while Top
                // and Height are not assigned here and are bound to Top_Comm and Height_Comm.
                l_Frame_TaskComnt_Task = new TalledorLabel();
                l_Frame_TaskComnt_Task.Zorder = l_Zorder + 1;
                l_Frame_TaskComnt_Task.Width = l_OverallRecordWidth - 6 * i_Designer.CommonMargin;
                l_Frame_TaskComnt_Task.Left = l_Frame_TaskComnt_Task_Tittle.Left;
                l_Frame_TaskComnt_Task.Visible = VisiblityEnum.invisible;
                l_Frame_TaskComnt_Task.ForeColor = i_Designer.Color_Borders;
                l_Frame_TaskComnt_Task.FontStyle = FontStyleEnum.line | FontStyleEnum.top | FontStyleEnum.bottom | FontStyleEnum.right | FontStyleEnum.left;
                l_Frame_TaskComnt_Task.RecordSet = RS_JOB_CARDS_COMMENTS;
                l_Frame_TaskComnt_Task.Id = i.ToString();
		        l_Frame_TaskComnt_Task.AddAttribute("Visible", "visible_edit");
                l_Frame_TaskComnt_Task.AddAttribute("Height", "Height_Comm");
                l_Frame_TaskComnt_Task.AddAttribute("Top", "Top_Comm");
                l_template.AddObject(l_Frame_TaskComnt_Task);
                 
                l_LabelTag_Comnt_1 = i_Designer.GetContentjobreport(color.Color_Text1);
                l_LabelTag_Comnt_1.Zorder = l_Zorder + 5;
                // Reads the frame's Top, which this code has not assigned; Top and Height are then
                // bound to Top_Comm_Txt and Height_Comm_Txt, and the text sits at l_Zorder + 5,
                // above the frame at + 1 and the title at + 3.
                l_LabelTag_Comnt_1.Top = l_Frame_TaskComnt_Task.Top + i_Designer.ElementSpacing;
                l_LabelTag_Comnt_1.Width = l_Frame_TaskComnt_Task.Width - i_Designer.CommonMargin * 2;
                l_LabelTag_Comnt_1.Left = l_Frame_TaskComnt_Task.Left + i_Designer.CommonMargin;
                l_LabelTag_Comnt_1.BackGroundType = BackGroundTypeEnum.transparent;
                l_LabelTag_Comnt_1.TextAlign = TextAlign.Center;
                l_LabelTag_Comnt_1.Visible = VisiblityEnum.invisible;
                l_LabelTag_Comnt_1.FontStyle = FontStyleEnum.normal;
                l_LabelTag_Comnt_1.Caption = "Commentaires ";
                l_LabelTag_Comnt_1.RecordSet = RS_JOB_CARDS_COMMENTS;
                l_LabelTag_Comnt_1.Id = i.ToString();
                // The comment body is bound to MessageReport of the comment record.
                l_LabelTag_Comnt_1.AddAttribute("Caption", "MessageReport");
		        l_LabelTag_Comnt_1.AddAttribute("Height", "Height_Comm_Txt");
                l_LabelTag_Comnt_1.AddAttribute("Top", "Top_Comm_Txt");
		        l_LabelTag_Comnt_1.AddAttribute("Visible", "visible_edit");
		        
                l_template.AddObject(l_LabelTag_Comnt_1);

                l_TaskListTop = l_Frame_TaskComnt_Task.Bottom;
            }
            // Action bar at the designer's ActionBarTop and full width; Zorder 80 is above the
            // levels 20 to 25 used by the page content.
            TalledorLabel l_Bottombar = new TalledorLabel();
            l_Bottombar.Height = i_Designer.ActionBarHeight;
            l_Bottombar.Top = i_Designer.ActionBarTop;
            l_Bottombar.Width = i_Designer.Width;
            l_Bottombar.Left = 0;
            l_Bottombar.Zorder = 80;
            l_Bottombar.BackGroundType = BackGroundTypeEnum.opaque;
            l_Bottombar.BackColor = i_Designer.Color_ActionBar;
            l_Bottombar.Visible = VisiblityEnum.visible;
            l_Bottombar.Id = "0";
            l_template.AddObject(l_Bottombar);

            // Each row pairs a caption field name with an icon file name without extension:
            // JobRCancel with go_prev, JobRPrint with go_print and JobRMail with go_mail.
            string[,] l_menuStrings = new string[,] { { "JobRCancel", "go_prev" }, { "JobRPrint", "go_print" }, 
                { "JobRMail", "go_mail" } };

            // Read with the same index as the rows of l_menuStrings, so both must keep three
            // entries in the same order.
            int[] l_senderIds = new int[]{2206, 2204, 999900};

            // Square icon size, 1.5 designer units converted to pixels.
            int l_ImageWidth = i_Designer.UnitToPixels(1.5);
                      
            // Length of a rectangular array counts every cell, 3 rows of 2 strings give 6, so
            // halving it yields the 3 buttons.
            int l_ButtonsNumber = l_menuStrings.Length / 2;
            // Each button takes its icon plus two units of spacing; an icon of 30 and a spacing of
            // 40 give 3 * 70 = 210.
            int g_ActionbarOverallWidth = l_ButtonsNumber * (l_ImageWidth + i_Designer.UnitToPixels(2));

                        // Invisible frame that only fixes the buttons' span; its Left centers that
                        // span in the bar, e.g. 1200 / 2 - 210 / 2 = 495.
                        TalledorLabel l_Framedescr = new TalledorLabel(); ;
                        l_Framedescr.Top = l_Bottombar.Top;
                        l_Framedescr.Height = l_Bottombar.Height;
                        l_Framedescr.Width = g_ActionbarOverallWidth;
                        l_Framedescr.Left = l_Bottombar.Left + (l_Bottombar.Width/2 - l_Framedescr.Width/2);
                        l_Framedescr.Zorder = 1;
                        l_Framedescr.BackGroundType = BackGroundTypeEnum.transparent;
                        l_Framedescr.Visible = VisiblityEnum.invisible;
                        l_Framedescr.BackColor = "255255255";
                        l_template.AddObject(l_Framedescr);
            for (int i = 0; i < l_ButtonsNumber; i++)
            {
                TalledorPicture l_Picture;
                // Picture
                l_Picture = new TalledorPicture();
                l_Picture.Zorder = l_Bottombar.Zorder + 2;
                l_Picture.BackGroundType = BackGroundTypeEnum.transparent;
                // Button i starts (ButtonsNumber - i) slots before the frame's right edge, a slot
                // being a third of the frame less one: with width 210, slots are 69 and the
                // buttons start 3, 72 and 141 pixels into the frame.
                l_Picture.Left = l_Framedescr.Left + l_Framedescr.Width - (l_ButtonsNumber - i) * ((l_Framedescr.Width/l_ButtonsNumber) -1);
                l_Picture.Height = l_ImageWidth;
                l_Picture.Width = l_Picture.Height;
                // Icon path joins Ressources.DevicePath with the second menu string plus .apc,
                // e.g. go_print.apc for the second button.
                l_Picture.FilePath = System.IO.Path.Combine(Ressources.DevicePath, l_menuStrings[i,1] + ".apc");
                l_Picture.Top = l_Bottombar.Top + i_Designer.ElementSpacing;

                // The picture is set to EXECUTE the FUNCTION process with this button's sender id,
                // taken from l_senderIds at the same index.
                l_Picture.ActionType = ActionNameEnum.EXECUTE;
                l_Picture.ProcessName = "FUNCTION";
                l_Picture.SenderId = l_senderIds[i];
                l_Picture.Id = "0";
                l_template.AddObject(l_Picture);
                // Caption label under each icon, 1.5 units wider and starting 0.75 units to its
                // left so it is centered beneath the picture, three label heights tall.
                TalledorLabel l_PictureBis = i_Designer.GetLabel("255255255");
                l_PictureBis.Zorder = l_Picture.Zorder+1;
                l_PictureBis.Left = l_Picture.Left - i_Designer.UnitToPixels(0.75);
                l_PictureBis.Top = l_Picture.Bottom;
                l_PictureBis.Width = l_Picture.Width + i_Designer.UnitToPixels(1.5);
                l_PictureBis.Height = i_Designer.LabelHeight*3;
                l_PictureBis.Caption = "";
                l_PictureBis.RecordSet = RS_IHM_RECORD;
                l_PictureBis.Id = "0";
                // Caption is bound on IHM_Record to the field named by the first menu string, e.g.
                // JobRCancel for the first button.
                l_PictureBis.AddAttribute("Caption", l_menuStrings[i, 0]);
                l_PictureBis.Visible = VisiblityEnum.visible;
                l_template.AddObject(l_PictureBis);

                
            }

            //Load parameter
            TalledorRecordSet RS_CurrentStep = new TalledorRecordSet();
            // The MASTER_PAGE record set is registered after all page objects but before the load
            // that links to it.
            RS_CurrentStep.Name = "MASTER_PAGE";
            RS_CurrentStep.Mode = (int)rsModes.READWRITE;
            RS_CurrentStep.RecordKey = "id";
            l_template.AddRecordset(RS_CurrentStep);

            
            // Hidden load on PDF_VIEW at Zorder 35, with File bound to pdf and Visible to
            // pdfVisile.
            TalledorLoad l_DisplayPdfLoad;
            l_DisplayPdfLoad = new TalledorLoad();
            l_DisplayPdfLoad.Zorder = 35;
            l_DisplayPdfLoad.Range = 1;
            l_DisplayPdfLoad.Left = -1;
            l_DisplayPdfLoad.Top = -1;
            l_DisplayPdfLoad.Width = -1;
            l_DisplayPdfLoad.Height = -1;
            l_DisplayPdfLoad.Type = 256;
            l_DisplayPdfLoad.ScrollBarColor = "127127127";
            l_DisplayPdfLoad.ScrollBarHeight = "1";
            l_DisplayPdfLoad.Visible = VisiblityEnum.invisible;
            l_DisplayPdfLoad.Index = 9;
            l_DisplayPdfLoad.RecordSet = RS_PDF_VIEW;
            l_DisplayPdfLoad.Id = "0";
            l_DisplayPdfLoad.AddAttribute("File", "pdf");
            l_DisplayPdfLoad.AddAttribute("Visible", "pdfVisile");
            // Its related text pad gets the same LOADS binding as the background load.
            l_DisplayPdfLoad.RelatedTextPad.RecordSet = RS_LOAD;
            l_DisplayPdfLoad.RelatedTextPad.AddAttribute("Index", "index");
            l_DisplayPdfLoad.RelatedTextPad.AddAttribute("Caption", "transition");
            l_template.AddObject(l_DisplayPdfLoad);
            


            // Second hidden load on the same PDF_VIEW record, one Zorder above the pdf load, with
            // File bound to aprint and no Visible binding or related text pad.
            TalledorLoad l_DisplayAprintLoad;
            l_DisplayAprintLoad = new TalledorLoad();
            l_DisplayAprintLoad.Zorder = 36;
            l_DisplayAprintLoad.Range = 1;
            l_DisplayAprintLoad.Left = -1;
            l_DisplayAprintLoad.Top = -1;
            l_DisplayAprintLoad.Width = -1;
            l_DisplayAprintLoad.Height = -1;
            l_DisplayAprintLoad.Type = 42 ;
            l_DisplayAprintLoad.ScrollBarColor = color.Color_ScrollBar;
            l_DisplayAprintLoad.ScrollBarHeight = "1";
            l_DisplayAprintLoad.Visible = VisiblityEnum.invisible;
            l_DisplayAprintLoad.Index = 7;
            l_DisplayAprintLoad.RecordSet = RS_PDF_VIEW;
            l_DisplayAprintLoad.Id = "0";
            l_DisplayAprintLoad.AddAttribute("File", "aprint");
            l_template.AddObject(l_DisplayAprintLoad);


            //Current Page Load
            TalledorLoad l_CurrentpageLoad;
            // Load on MASTER_PAGE whose File starts empty and is bound to DisplayFile; unlike the
            // two loads before it, it is created visible.
            l_CurrentpageLoad = new TalledorLoad();
            l_CurrentpageLoad.Top = -1;
            l_CurrentpageLoad.Left = -1;
            l_CurrentpageLoad.Width = -1;
            l_CurrentpageLoad.Height = -1;
            l_CurrentpageLoad.File = "";
            l_CurrentpageLoad.Id = "0";
            l_CurrentpageLoad.ScrollBarColor = "1";
            l_CurrentpageLoad.Visible = VisiblityEnum.visible;
            l_CurrentpageLoad.RecordSet = RS_CurrentStep;
            l_CurrentpageLoad.AddAttribute("File", "DisplayFile");
            l_template.AddObject(l_CurrentpageLoad);







            // Called last, after every record set and object has been added to the template.
            l_template.Save(ServicesBuilder.OutPutFolder);

        }
    }
}
