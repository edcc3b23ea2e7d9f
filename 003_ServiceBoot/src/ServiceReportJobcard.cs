/*
 * Builds and saves the job card report template. It registers three record sets, then lays out a
 * framed header block, twenty repeated task rows, a page break and ten comment blocks, and saves
 * the result as a multi-page template. Each label is placed from the canvas width and the
 * DeviceDesigner spacing values. Each new block takes its top from the bottom of the block above
 * it, so geometry flows downward through shared locals such as TempLeft, TempWidth and
 * input_order. Labels are tied to a record set and an Id string, and AddAttribute pairs a label
 * property with a record field name.
 */
using System;

namespace ServiceBoot
{
    /// <summary>
    /// Holds one static entry point and keeps no fields, so each call to Create builds and saves a
    /// new template from scratch with nothing carried over between calls.
    /// </summary>
    internal class ServiceReportJobcard
    {
        /// <summary>
        /// Does all the work in one pass, from top to bottom of the page. Layout metrics come from
        /// a DeviceDesigner created inside the method for a 1240 by 1753 canvas. The finished
        /// template is written through SaveMultiPage to ServicesBuilder.OutPutFolder rather than
        /// returned, so callers get no result object.
        /// </summary>
        public static void Create(DeviceDesigner i_Desi)
        {
            #region template

            // The template gathers record sets, labels and page breaks in the order they are
            // added. PageNbr is fixed at 30 here, and nothing later in the method changes it.
            Template CurrentTemplate = new Template();
            CurrentTemplate.PageNbr = 30;

            // Canvas size in pixels. Every horizontal position below derives from CurrentWidth.
            // CurrentHeight is only passed to the DeviceDesigner and is not used directly for any
            // vertical placement.
            int CurrentWidth = 1240;
            int CurrentHeight = 1753;

            // Desi supplies the shared metrics the layout relies on: CommonMargin, ElementSpacing,
            // MinimalMargin, HeaderHeight and ContentjobreportHeight. It also supplies the border
            // color and the GetTitlebig1 and GetContentjobreport label factories. Changing any of
            // these metrics shifts or resizes the whole layout, because no position below is
            // hard-coded except a few one-to-six pixel border adjustments.
            DeviceDesigner Desi = new DeviceDesigner(CurrentWidth, CurrentHeight);


            // First of three record sets, all in record mode and keyed on id. JOB_CARDS feeds most
            // header labels, JOB_CARDS_REPORTS the task rows and their title, and
            // JOB_CARDS_COMMENT the comment blocks. A label points into one of them through its
            // RecordSet and Id properties. Each set is registered with the template before any
            // label refers to it.
            TalledorRecordSet WRS_JOB_CARD_REP = new TalledorRecordSet();
            WRS_JOB_CARD_REP.Name = "JOB_CARDS";
            WRS_JOB_CARD_REP.Mode = RecordSetModeEnum.record;
            WRS_JOB_CARD_REP.RecordKey = "id";
            CurrentTemplate.AddRecordset(WRS_JOB_CARD_REP);

            // Record set for the task rows. The loop below gives its labels Ids "0" to "19". The
            // task title and two labels in the header also point to it.
            TalledorRecordSet WRS_JOB_CARD_TASK_REP = new TalledorRecordSet();
            WRS_JOB_CARD_TASK_REP.Name = "JOB_CARDS_REPORTS";
            WRS_JOB_CARD_TASK_REP.Mode = RecordSetModeEnum.record;
            WRS_JOB_CARD_TASK_REP.RecordKey = "id";
            CurrentTemplate.AddRecordset(WRS_JOB_CARD_TASK_REP);

            // Record set for the comment blocks. The comment loop below gives its labels Ids "1"
            // to "10".
            TalledorRecordSet WRS_JOB_CARD_COMM_REP = new TalledorRecordSet();
            WRS_JOB_CARD_COMM_REP.Name = "JOB_CARDS_COMMENT";
            WRS_JOB_CARD_COMM_REP.Mode = RecordSetModeEnum.record;
            WRS_JOB_CARD_COMM_REP.RecordKey = "id";
            CurrentTemplate.AddRecordset(WRS_JOB_CARD_COMM_REP);



            // The printable width is the canvas minus one CommonMargin on each side, and TempLeft
            // centers it. With CommonMargin 20, TempWidth = 1240 - 40 = 1200 and TempLeft = 620 -
            // 600 = 20, which equals the margin again. Because 1240 is even, TempWidth is even for
            // any whole margin, so the halving never truncates.
            int TempWidth = CurrentWidth - 2 * Desi.CommonMargin;
            int TempLeft = CurrentWidth / 2 - TempWidth / 2;

            #endregion

            // Base layer for drawing order. Frames use input_order, the text inside them uses +1,
            // and titles and value boxes use +2. Inner signature boxes use +3 and comment text
            // uses +5. Higher values sit over the borders that enclose them.
            int input_order = 20;
            // Large title spanning the full printable width, starting at HeaderHeight just below
            // the page header. It is tied to JOB_CARDS with Id 100, the Id shared by the bound
            // header fields.
            TalledorLabel title1 = Desi.GetTitlebig1(color.Color_Text1);
            title1.RecordSet = WRS_JOB_CARD_REP;
            title1.Id = "100";
            title1.Zorder = input_order + 2;
            title1.Index = 1;
            title1.Top = Desi.HeaderHeight;
            title1.Left = TempLeft;
            title1.Width = TempWidth;
            title1.BackGroundType = BackGroundTypeEnum.transparent;
            title1.TextAlign = TextAlign.VCenter;
            title1.Visible = VisiblityEnum.visible;
            // The factory height is multiplied by five, which leaves room for a caption longer
            // than one line. Later titles read this enlarged height: title2 copies it and title3
            // halves it.
            title1.Height = title1.Height * 5;
            title1.Caption = "148490_12A000-01-1-001   ----  CLEANING - AIRPLANE INTERIOR 148490_12A000-01-1-001   ----  CLEANING - AIRPLANE INTERIOR 148490_12A000-01-1-001   ----  CLEANING - AIRPLANE INTERIOR";
            // The Caption attribute pairs this label's Caption with the bigtitle field. The bound
            // header labels below follow the same AddAttribute pattern, each naming its own field.
            title1.AddAttribute("Caption", "bigtitle");
            // Border drawing is handed to JobCardSelector.addBordure. It receives the template,
            // the designer and the title before the title itself is passed to AddObject.
            JobCardSelector.addBordure(CurrentTemplate, Desi, title1);
            CurrentTemplate.AddObject(title1);

            

            // Width of each of the three equal header columns. TempWidth / 3 is integer division
            // done before the cast, so Math.Floor receives a value that is already whole: 1200 / 3
            // = 400, and 1201 / 3 would also give 400.
            int ColumnWidth = (int)Math.Floor((double)(TempWidth / 3));
            // The first header row starts one CommonMargin below the title and is seven content
            // rows tall. If each text cell is one row high, three cells spaced one row apart sit
            // at rows 1, 3 and 5 and end at row 6, inside the frame.
            int ColumnTop = title1.Bottom + Desi.CommonMargin;
            int ColumnHeigth = Desi.ContentjobreportHeight * 7;
            int ColumnLeft = TempLeft;


            // Rect_1 is only a frame: FontStyle border in the designer's border color, with no
            // caption or record binding. It sits at input_order, under the text cells drawn inside
            // it.
            TalledorLabel Rect_1 = new TalledorLabel();
            Rect_1.Zorder = input_order;
            Rect_1.Height = ColumnHeigth;
            Rect_1.Top = ColumnTop;
            Rect_1.Width = ColumnWidth;
            Rect_1.Left = ColumnLeft;
            Rect_1.Visible = VisiblityEnum.visible;
            Rect_1.ForeColor = Desi.Color_Borders;
            Rect_1.FontStyle = FontStyleEnum.border;
            CurrentTemplate.AddObject(Rect_1);

            // Text cells are inset by ElementSpacing on each side, so their width is the column
            // width minus two spacings. With ColumnWidth 400 and ElementSpacing 5, the cell is 390
            // wide and starts 5 pixels right of the frame's left edge.
            TalledorLabel Cell_1_1 = Desi.GetContentjobreport(color.Color_Text1);
            Cell_1_1.RecordSet = WRS_JOB_CARD_REP;
            Cell_1_1.Id = "100";
            Cell_1_1.Zorder = input_order + 1;
            // The first cell starts one row height below the frame top. Each later cell starts one
            // row height below the previous cell's Bottom, so the gaps stay equal even if a
            // factory cell height changes.
            Cell_1_1.Top = ColumnTop + Desi.ContentjobreportHeight;
            Cell_1_1.Left = ColumnLeft + Desi.ElementSpacing;
            Cell_1_1.Width = ColumnWidth - Desi.ElementSpacing * 2;
            Cell_1_1.BackGroundType = BackGroundTypeEnum.transparent;
            Cell_1_1.TextAlign = TextAlign.LeftAligned;
            Cell_1_1.Visible = VisiblityEnum.visible;
            Cell_1_1.FontStyle = FontStyleEnum.normal;
            Cell_1_1.Caption = "Job Number : 12A000-01-1-001";
            Cell_1_1.AddAttribute("Caption", "jobnumber");
            CurrentTemplate.AddObject(Cell_1_1);

            TalledorLabel Cell_1_2 = Desi.GetContentjobreport(color.Color_Text1);
            Cell_1_2.RecordSet = WRS_JOB_CARD_REP;
            Cell_1_2.Id = "100";
            Cell_1_2.Zorder = input_order + 1;
            // Chained from Cell_1_1.Bottom, so moving or resizing the job number cell moves the
            // workorder cell with it.
            Cell_1_2.Top = Cell_1_1.Bottom + Desi.ContentjobreportHeight;
            Cell_1_2.Left = ColumnLeft + Desi.ElementSpacing;
            Cell_1_2.Width = ColumnWidth - Desi.ElementSpacing * 2;
            Cell_1_2.BackGroundType = BackGroundTypeEnum.transparent;
            Cell_1_2.TextAlign = TextAlign.LeftAligned;
            Cell_1_2.Visible = VisiblityEnum.visible;
            Cell_1_2.FontStyle = FontStyleEnum.normal;
            Cell_1_2.Caption = "Workorder : 148490";
            Cell_1_2.AddAttribute("Caption", "workorder");
            CurrentTemplate.AddObject(Cell_1_2);

            // The second column starts at Rect_1's right edge. Its text cells use ColumnLeft2 as
            // their base, not Rect_2.Left, so the one-pixel frame shift below does not move the
            // text.
            int ColumnLeft2 = Rect_1.Right;

            TalledorLabel Rect_2 = new TalledorLabel();
            Rect_2.Zorder = input_order;
            Rect_2.Height = ColumnHeigth;
            Rect_2.Top = ColumnTop;
            // Rect_2 is two pixels wider than a plain column and starts one pixel left of Rect_1's
            // right edge. It overlaps Rect_1 by one pixel, and its right edge ends one pixel
            // further out than a plain column would. Rect_3 is then shifted back by one so it
            // overlaps Rect_2 as well.
            Rect_2.Width = ColumnWidth + 2;
            Rect_2.Left = ColumnLeft2 - 1;
            Rect_2.Visible = VisiblityEnum.visible;
            Rect_2.ForeColor = Desi.Color_Borders;
            Rect_2.FontStyle = FontStyleEnum.border;
            CurrentTemplate.AddObject(Rect_2);

            TalledorLabel Cell_2_1 = Desi.GetContentjobreport(color.Color_Text1);
            Cell_2_1.RecordSet = WRS_JOB_CARD_REP;
            Cell_2_1.Id = "100";
            Cell_2_1.Zorder = input_order + 1;
            Cell_2_1.Top = ColumnTop + Desi.ContentjobreportHeight;
            Cell_2_1.Left = ColumnLeft2 + Desi.ElementSpacing;
            Cell_2_1.Width = ColumnWidth - Desi.ElementSpacing * 2;
            Cell_2_1.BackGroundType = BackGroundTypeEnum.transparent;
            Cell_2_1.TextAlign = TextAlign.LeftAligned;
            Cell_2_1.Visible = VisiblityEnum.visible;
            Cell_2_1.FontStyle = FontStyleEnum.normal;
            Cell_2_1.Caption = "Start Date : 2014/01/27";
            Cell_2_1.AddAttribute("Caption", "startdate_rep");
            CurrentTemplate.AddObject(Cell_2_1);

            TalledorLabel Cell_2_2 = Desi.GetContentjobreport(color.Color_Text1);
            Cell_2_2.RecordSet = WRS_JOB_CARD_REP;
            Cell_2_2.Id = "100";
            Cell_2_2.Zorder = input_order + 1;
            // The three cells of this column chain downward in the same way as the first column,
            // and their captions bind to the startdate_rep, revdate_rep and enddate_rep fields.
            Cell_2_2.Top = Cell_2_1.Bottom + Desi.ContentjobreportHeight;
            Cell_2_2.Left = ColumnLeft2 + Desi.ElementSpacing;
            Cell_2_2.Width = ColumnWidth - Desi.ElementSpacing * 2;
            Cell_2_2.BackGroundType = BackGroundTypeEnum.transparent;
            Cell_2_2.TextAlign = TextAlign.LeftAligned;
            Cell_2_2.Visible = VisiblityEnum.visible;
            Cell_2_2.FontStyle = FontStyleEnum.normal;
            Cell_2_2.Caption = "Rev Date : 2014/01/27";
            Cell_2_2.AddAttribute("Caption", "revdate_rep");
            CurrentTemplate.AddObject(Cell_2_2);

            TalledorLabel Cell_2_3 = Desi.GetContentjobreport(color.Color_Text1);
            Cell_2_3.RecordSet = WRS_JOB_CARD_REP;
            Cell_2_3.Id = "100";
            Cell_2_3.Zorder = input_order + 1;
            Cell_2_3.Top = Cell_2_2.Bottom + Desi.ContentjobreportHeight;
            Cell_2_3.Left = ColumnLeft2 + Desi.ElementSpacing;
            Cell_2_3.Width = ColumnWidth - Desi.ElementSpacing * 2;
            Cell_2_3.BackGroundType = BackGroundTypeEnum.transparent;
            Cell_2_3.TextAlign = TextAlign.LeftAligned;
            Cell_2_3.Visible = VisiblityEnum.visible;
            Cell_2_3.FontStyle = FontStyleEnum.normal;
            Cell_2_3.Caption = "DeadLine : 2014/01/27";
            Cell_2_3.AddAttribute("Caption", "enddate_rep");
            CurrentTemplate.AddObject(Cell_2_3);


            // The third column starts at Rect_2's right edge. Its frame is drawn one pixel further
            // left to overlap that edge, while its text cells start from ColumnLeft3 itself.
            int ColumnLeft3 = Rect_2.Right;

            TalledorLabel Rect_3 = new TalledorLabel();
            Rect_3.Zorder = input_order;
            Rect_3.Height = ColumnHeigth;
            Rect_3.Top = ColumnTop;
            Rect_3.Width = ColumnWidth;
            Rect_3.Left = ColumnLeft3 - 1;
            Rect_3.Visible = VisiblityEnum.visible;
            Rect_3.ForeColor = Desi.Color_Borders;
            Rect_3.FontStyle = FontStyleEnum.border;
            CurrentTemplate.AddObject(Rect_3);

            TalledorLabel Cell_3_1 = Desi.GetContentjobreport(color.Color_Text1);
            Cell_3_1.RecordSet = WRS_JOB_CARD_REP;
            Cell_3_1.Id = "100";
            Cell_3_1.Zorder = input_order + 1;
            Cell_3_1.Top = ColumnTop + Desi.ContentjobreportHeight;
            Cell_3_1.Left = ColumnLeft3 + Desi.ElementSpacing;
            Cell_3_1.Width = ColumnWidth - Desi.ElementSpacing * 2;
            Cell_3_1.BackGroundType = BackGroundTypeEnum.transparent;
            Cell_3_1.TextAlign = TextAlign.LeftAligned;
            Cell_3_1.Visible = VisiblityEnum.visible;
            Cell_3_1.FontStyle = FontStyleEnum.normal;
            Cell_3_1.Caption = "Publication : A318/A319/A320/A321";
            // This cell binds its Caption to the field named Base, which is capitalized unlike the
            // other header field names. A field name change elsewhere must match this exact
            // spelling.
            Cell_3_1.AddAttribute("Caption", "Base");
            CurrentTemplate.AddObject(Cell_3_1);

            TalledorLabel Cell_3_2 = Desi.GetContentjobreport(color.Color_Text1);
            Cell_3_2.RecordSet = WRS_JOB_CARD_REP;
            Cell_3_2.Id = "100";
            Cell_3_2.Zorder = input_order + 1;
            Cell_3_2.Top = Cell_3_1.Bottom + Desi.ContentjobreportHeight;
            Cell_3_2.Left = ColumnLeft3 + Desi.ElementSpacing;
            Cell_3_2.Width = ColumnWidth - Desi.ElementSpacing * 2;
            Cell_3_2.BackGroundType = BackGroundTypeEnum.transparent;
            Cell_3_2.TextAlign = TextAlign.LeftAligned;
            Cell_3_2.Visible = VisiblityEnum.visible;
            Cell_3_2.FontStyle = FontStyleEnum.normal;
            Cell_3_2.Caption = "Category : TC";
            Cell_3_2.AddAttribute("Caption", "category_rep");
            CurrentTemplate.AddObject(Cell_3_2);

            TalledorLabel Cell_3_3 = Desi.GetContentjobreport(color.Color_Text1);
            Cell_3_3.RecordSet = WRS_JOB_CARD_REP;
            Cell_3_3.Id = "100";
            Cell_3_3.Zorder = input_order + 1;
            Cell_3_3.Top = Cell_3_2.Bottom + Desi.ContentjobreportHeight;
            Cell_3_3.Left = ColumnLeft3 + Desi.ElementSpacing;
            Cell_3_3.Width = ColumnWidth - Desi.ElementSpacing * 2;
            Cell_3_3.BackGroundType = BackGroundTypeEnum.transparent;
            Cell_3_3.TextAlign = TextAlign.LeftAligned;
            Cell_3_3.Visible = VisiblityEnum.visible;
            Cell_3_3.FontStyle = FontStyleEnum.normal;
            Cell_3_3.Caption = "Type : TC-RST";
            Cell_3_3.AddAttribute("Caption", "type_rep");
            CurrentTemplate.AddObject(Cell_3_3);

            // The second header row has two columns, each half the printable width. The integer
            // division happens before Math.Floor, so 1200 gives 600.
            int ColumnWidth2 = (int)Math.Floor((double)(TempWidth / 2));

            // Column2Top is two pixels above Rect_1's bottom, so the top border of the second row
            // overlaps the bottom border of the first. The second row has the same seven-row
            // height as the first.
            int Column2Top = Rect_1.Bottom - 2;
            int Column2Heigth = Desi.ContentjobreportHeight * 7;
            int Column2Left = TempLeft;


            TalledorLabel Rect_4 = new TalledorLabel();
            Rect_4.Zorder = input_order;
            Rect_4.Height = Column2Heigth;
            Rect_4.Top = Column2Top;
            Rect_4.Width = ColumnWidth2;
            Rect_4.Left = Column2Left;
            Rect_4.Visible = VisiblityEnum.visible;
            Rect_4.ForeColor = Desi.Color_Borders;
            Rect_4.FontStyle = FontStyleEnum.border;
            CurrentTemplate.AddObject(Rect_4);

            // Heading label for the work area, one third of the half-width column (600 / 3 = 200).
            // It has no attribute, so its text stays as written in the template. Its Width is
            // reused further down, inside the task loop, to size the value boxes of the fourth
            // task column.
            TalledorLabel Rect_4_1_1 = Desi.GetContentjobreport(color.Color_Text1);
            Rect_4_1_1.RecordSet = WRS_JOB_CARD_REP;
            Rect_4_1_1.Id = "100";
            Rect_4_1_1.Zorder = input_order + 1;
            Rect_4_1_1.Top = Column2Top + Desi.ContentjobreportHeight;
            Rect_4_1_1.Width = ColumnWidth2 / 3;
            // The left edge is ElementSpacing left of Rect4_2's left edge, since both start two
            // CommonMargins in from the column edge and only this label subtracts the spacing.
            Rect_4_1_1.Left = (Column2Left + Desi.CommonMargin * 2) - Desi.ElementSpacing;
            Rect_4_1_1.BackGroundType = BackGroundTypeEnum.transparent;
            Rect_4_1_1.TextAlign = TextAlign.Center;
            Rect_4_1_1.Visible = VisiblityEnum.visible;
            Rect_4_1_1.FontStyle = FontStyleEnum.normal;
            Rect_4_1_1.Caption = "Workarea : ";
            CurrentTemplate.AddObject(Rect_4_1_1);

            // Value box under the work area heading. It starts one row below the heading's bottom
            // and is two rows tall, unlike the one-row value boxes next to it. Its width,
            // Rect_4_1_1.Width - 2 × CommonMargin (160 with a margin of 20), is the formula shared
            // by every value box in this header row.
            TalledorLabel Rect4_2 = new TalledorLabel();
            Rect4_2.Zorder = input_order + 2;
            Rect4_2.Top = Rect_4_1_1.Bottom + Desi.ContentjobreportHeight;
            Rect4_2.Height = Desi.ContentjobreportHeight * 2;
            Rect4_2.Width = Rect_4_1_1.Width - 2 * Desi.CommonMargin;
            Rect4_2.Left = Column2Left + Desi.CommonMargin * 2;
            Rect4_2.Visible = VisiblityEnum.visible;
            Rect4_2.FontStyle = FontStyleEnum.normal;
            Rect4_2.TextAlign = TextAlign.Center;
            Rect4_2.Caption = "CABIN INTERIOR";
            Rect4_2.RecordSet = WRS_JOB_CARD_REP;
            Rect4_2.Id = "100";
            Rect4_2.AddAttribute("Caption", "workarea");
            CurrentTemplate.AddObject(Rect4_2);

            TalledorLabel Rect_4_1_2 = Desi.GetContentjobreport(color.Color_Text1);
            Rect_4_1_2.RecordSet = WRS_JOB_CARD_REP;
            Rect_4_1_2.Id = "100";
            Rect_4_1_2.Zorder = input_order + 1;
            Rect_4_1_2.Top = Column2Top + Desi.ContentjobreportHeight;
            Rect_4_1_2.Width = ColumnWidth2 / 3;
            // The row reads heading, box, heading, box, heading, box. With TempLeft 20,
            // CommonMargin 20 and ElementSpacing 5: Rect4_2 spans 60 to 220, this heading starts
            // at 235, Rect4_3 spans 245 to 405, Rect_4_1_3 starts at 420 and Rect4_4 at 425. The
            // three boxes sit 5, 10 and 5 pixels right of their headings.
            Rect_4_1_2.Left = Rect4_2.Right + Desi.CommonMargin - Desi.ElementSpacing;
            Rect_4_1_2.BackGroundType = BackGroundTypeEnum.transparent;
            Rect_4_1_2.TextAlign = TextAlign.Center;
            Rect_4_1_2.Visible = VisiblityEnum.visible;
            Rect_4_1_2.FontStyle = FontStyleEnum.normal;
            Rect_4_1_2.Caption = "Skill : ";
            CurrentTemplate.AddObject(Rect_4_1_2);

            TalledorLabel Rect4_3 = new TalledorLabel();
            Rect4_3.Zorder = input_order + 2;
            Rect4_3.Top = Rect_4_1_1.Bottom + Desi.ContentjobreportHeight;
            Rect4_3.Height = Desi.ContentjobreportHeight;
            Rect4_3.Width = Rect_4_1_1.Width - 2 * Desi.CommonMargin;
            Rect4_3.Left = Rect4_2.Right + Desi.CommonMargin + Desi.ElementSpacing;
            Rect4_3.Visible = VisiblityEnum.visible;
            Rect4_3.FontStyle = FontStyleEnum.normal;
            Rect4_3.TextAlign = TextAlign.Center;
            Rect4_3.Caption = "GEM";
            Rect4_3.RecordSet = WRS_JOB_CARD_REP;
            Rect4_3.Id = "100";
            Rect4_3.AddAttribute("Caption", "skill");
            CurrentTemplate.AddObject(Rect4_3);

            // Unlike its neighbours, this heading points to JOB_CARDS_REPORTS with Id "0", the Id
            // the first task row also uses, instead of JOB_CARDS with Id 100. It carries no
            // attribute.
            TalledorLabel Rect_4_1_3 = Desi.GetContentjobreport(color.Color_Text1);
            Rect_4_1_3.RecordSet = WRS_JOB_CARD_TASK_REP;
            Rect_4_1_3.Id = "0";
            Rect_4_1_3.Zorder = input_order + 1;
            Rect_4_1_3.Top = Column2Top + Desi.ContentjobreportHeight;
            Rect_4_1_3.Width = ColumnWidth2 / 3;
            Rect_4_1_3.Left = Rect4_3.Right + Desi.CommonMargin - Desi.ElementSpacing;
            Rect_4_1_3.BackGroundType = BackGroundTypeEnum.transparent;
            Rect_4_1_3.TextAlign = TextAlign.Center;
            Rect_4_1_3.Visible = VisiblityEnum.visible;
            Rect_4_1_3.FontStyle = FontStyleEnum.normal;
            Rect_4_1_3.Caption = "Nb Men : ";
            CurrentTemplate.AddObject(Rect_4_1_3);

            TalledorLabel Rect4_4 = new TalledorLabel();
            Rect4_4.Zorder = input_order + 2;
            Rect4_4.Top = Rect_4_1_1.Bottom + Desi.ContentjobreportHeight;
            Rect4_4.Height = Desi.ContentjobreportHeight;
            Rect4_4.Width = Rect_4_1_1.Width - 2 * Desi.CommonMargin;
            Rect4_4.Left = Rect4_3.Right + Desi.CommonMargin;
            Rect4_4.Visible = VisiblityEnum.visible;
            Rect4_4.FontStyle = FontStyleEnum.normal;
            Rect4_4.TextAlign = TextAlign.Center;
            // Binds to the nbmen field of JOB_CARDS record 100, even though the heading above it
            // points to the task record set.
            Rect4_4.Caption = "5";
            Rect4_4.RecordSet = WRS_JOB_CARD_REP;
            Rect4_4.Id = "100";
            Rect4_4.AddAttribute("Caption", "nbmen");
            CurrentTemplate.AddObject(Rect4_4);


            // The right half starts at Rect_4's right edge, and Rect_5 is drawn two pixels further
            // left so the frames overlap.
            int Column2Left2 = Rect_4.Right;

            TalledorLabel Rect_5 = new TalledorLabel();
            Rect_5.Zorder = input_order;
            Rect_5.Height = Column2Heigth;
            Rect_5.Top = Column2Top;
            Rect_5.Width = ColumnWidth2;
            Rect_5.Left = Column2Left2 - 2;
            Rect_5.Visible = VisiblityEnum.visible;
            Rect_5.ForeColor = Desi.Color_Borders;
            Rect_5.FontStyle = FontStyleEnum.border;
            CurrentTemplate.AddObject(Rect_5);

            TalledorLabel Rect_5_1_1 = Desi.GetContentjobreport(color.Color_Text1);
            Rect_5_1_1.RecordSet = WRS_JOB_CARD_REP;
            Rect_5_1_1.Id = "100";
            Rect_5_1_1.Zorder = input_order + 1;
            Rect_5_1_1.Top = Column2Top + Desi.ContentjobreportHeight;
            Rect_5_1_1.Width = ColumnWidth2 / 3;
            // Centers the heading on the first quarter of the right half. With ColumnWidth2 600
            // the heading is 200 wide and the offset is 600 / 4 - 200 / 2 = 150 - 100 = 50, so it
            // spans 50 to 250 from Column2Left2 and its center sits at 150.
            Rect_5_1_1.Left = Column2Left2 + (ColumnWidth2 / 4 - Rect_5_1_1.Width / 2);
            Rect_5_1_1.BackGroundType = BackGroundTypeEnum.transparent;
            Rect_5_1_1.TextAlign = TextAlign.Center;
            Rect_5_1_1.Visible = VisiblityEnum.visible;
            Rect_5_1_1.FontStyle = FontStyleEnum.normal;
            Rect_5_1_1.Caption = "Time (H): ";
            CurrentTemplate.AddObject(Rect_5_1_1);

            TalledorLabel Rect5_2 = new TalledorLabel();
            Rect5_2.Zorder = input_order + 2;
            // The top is taken from the work area heading's bottom, not from Rect_5_1_1, so the
            // value boxes on both halves of the row line up on one baseline.
            Rect5_2.Top = Rect_4_1_1.Bottom + Desi.ContentjobreportHeight;
            Rect5_2.Height = Desi.ContentjobreportHeight;
            Rect5_2.Width = Rect_4_1_1.Width - 2 * Desi.CommonMargin;
            // Centered with the same quarter formula, using this box's own width. With a 160-wide
            // box: 150 - 80 = 70 from Column2Left2.
            Rect5_2.Left = Column2Left2 + (ColumnWidth2 / 4 - Rect5_2.Width / 2);
            Rect5_2.Visible = VisiblityEnum.visible;
            Rect5_2.FontStyle = FontStyleEnum.normal;
            Rect5_2.TextAlign = TextAlign.Center;
            Rect5_2.Caption = "3.00";
            Rect5_2.RecordSet = WRS_JOB_CARD_REP;
            Rect5_2.Id = "100";
            Rect5_2.AddAttribute("Caption", "hour");
            CurrentTemplate.AddObject(Rect5_2);

            TalledorLabel Rect_5_1_2 = Desi.GetContentjobreport(color.Color_Text1);
            Rect_5_1_2.RecordSet = WRS_JOB_CARD_TASK_REP;
            Rect_5_1_2.Id = "0";
            Rect_5_1_2.Zorder = input_order + 1;
            Rect_5_1_2.Top = Column2Top + Desi.ContentjobreportHeight;
            Rect_5_1_2.Width = ColumnWidth2 / 3;
            // The same centering formula shifted by half the column puts this heading on the
            // three-quarter point: 300 + 50 = 350 from Column2Left2, so a 200-wide heading is
            // centered at 450. It reuses Rect_5_1_1.Width, which has the same value as this
            // label's width.
            Rect_5_1_2.Left = Column2Left2 + ColumnWidth2 / 2 + (ColumnWidth2 / 4 - Rect_5_1_1.Width / 2);
            Rect_5_1_2.BackGroundType = BackGroundTypeEnum.transparent;
            Rect_5_1_2.TextAlign = TextAlign.Center;
            Rect_5_1_2.Visible = VisiblityEnum.visible;
            Rect_5_1_2.FontStyle = FontStyleEnum.normal;
            Rect_5_1_2.Caption = "Frequency : ";
            CurrentTemplate.AddObject(Rect_5_1_2);

            TalledorLabel Rect5_3 = new TalledorLabel();
            Rect5_3.Zorder = input_order + 2;
            Rect5_3.Top = Rect_4_1_1.Bottom + Desi.ContentjobreportHeight;
            Rect5_3.Height = Desi.ContentjobreportHeight;
            Rect5_3.Width = Rect_4_1_1.Width - 2 * Desi.CommonMargin;
            // Mirrors Rect5_2 shifted by half the column width: 300 + 70 = 370 from Column2Left2
            // with the example numbers.
            Rect5_3.Left = Column2Left2 + ColumnWidth2 / 2 + (ColumnWidth2 / 4 - Rect5_2.Width / 2);
            Rect5_3.Visible = VisiblityEnum.visible;
            Rect5_3.FontStyle = FontStyleEnum.normal;
            Rect5_3.TextAlign = TextAlign.Center;
            Rect5_3.Caption = "90 DY";
            Rect5_3.RecordSet = WRS_JOB_CARD_REP;
            Rect5_3.Id = "100";
            Rect5_3.AddAttribute("Caption", "frequency");
            CurrentTemplate.AddObject(Rect5_3);

            #region task

            // Task row column widths are fractions of this copy of TempWidth. With 1200 the first
            // four columns are 300, 120, 200 and 300, and the fifth is 300 - 3 × MinimalMargin.
            int TempWidthAviTask = TempWidth;

            // The task section starts one CommonMargin below the second header row. Column3Heigth
            // sets the seven-row height shared by every frame in a task row.
            int Column3Top = Rect_5.Bottom + Desi.CommonMargin;
            int Column3Heigth = Desi.ContentjobreportHeight * 7;

            TalledorLabel title2 = Desi.GetTitlebig1(color.Color_Text1);
            title2.RecordSet = WRS_JOB_CARD_TASK_REP;
            title2.Id = "100";
            title2.Zorder = input_order + 2;
            title2.Index = 1;
            title2.Top = Column3Top;
            title2.Left = TempLeft;
            title2.Width = TempWidth;
            title2.BackGroundType = BackGroundTypeEnum.transparent;
            title2.TextAlign = TextAlign.VCenter;
            title2.Visible = VisiblityEnum.visible;
            // title1.Height has already been multiplied by five, so the task title copies that
            // enlarged height rather than the factory height.
            title2.Height = title1.Height;
            title2.Caption = "TASK List";
            JobCardSelector.addBordure(CurrentTemplate, Desi, title2);
            CurrentTemplate.AddObject(title2);

            // Top of the first task row. The loop moves this value down at the end of each
            // iteration, so each row's position depends on the row before it.
            int task_table_Top = title2.Bottom + Desi.CommonMargin;

            // Twenty task rows with Ids "0" to "19". Each row has three layers at the same top and
            // height: task details tied to the visible field, a worker signature strip tied to
            // sign_visible and a supervisor strip tied to signSuper_visible. Every label in the
            // loop starts invisible and carries a Visible attribute naming its controlling field.
            for (int task_table_num = 0; task_table_num < 20; task_table_num++)
            {
                int ColumnTop3 = task_table_Top;
                int ColumnHeigth3 = Column3Heigth;

                int ColumnLeft_1 = TempLeft;

                TalledorLabel Rect_1_1 = new TalledorLabel();
                Rect_1_1.Zorder = input_order  ;
                Rect_1_1.Height = ColumnHeigth3;
                Rect_1_1.Top = ColumnTop3;
                // First column frame, a quarter of the printable width (300 of 1200), filled with
                // Color_tab. Its Id is the loop index as a string, which ties the whole row to the
                // task record with that Id.
                Rect_1_1.Width = TempWidthAviTask / 4;
                Rect_1_1.Left = ColumnLeft_1;
                Rect_1_1.Visible = VisiblityEnum.invisible;
                Rect_1_1.ForeColor = Desi.Color_Borders;
                Rect_1_1.FontStyle = FontStyleEnum.border;
                Rect_1_1.BackColor = color.Color_tab;
                Rect_1_1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_1_1.Id = task_table_num.ToString();
                
                Rect_1_1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Rect_1_1);


                // Task tag cell in the first column, inset by ElementSpacing on both sides like
                // the header cells. Its caption binds to TagID.
                TalledorLabel Column1_Cell1_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column1_Cell1_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column1_Cell1_Rect1.Id = task_table_num.ToString();
                Column1_Cell1_Rect1.Zorder = input_order + 1;
                Column1_Cell1_Rect1.Top = ColumnTop3 + Desi.ContentjobreportHeight;
                Column1_Cell1_Rect1.Left = ColumnLeft_1 + Desi.ElementSpacing;
                Column1_Cell1_Rect1.Width = Rect_1_1.Width - Desi.ElementSpacing * 2;
                Column1_Cell1_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column1_Cell1_Rect1.TextAlign = TextAlign.LeftAligned;
                Column1_Cell1_Rect1.Visible = VisiblityEnum.invisible;
                Column1_Cell1_Rect1.FontStyle = FontStyleEnum.normal;
                Column1_Cell1_Rect1.Caption = "Tag ID : TASK 291444-600-803";
                Column1_Cell1_Rect1.AddAttribute("Caption", "TagID");
                Column1_Cell1_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column1_Cell1_Rect1);

                TalledorLabel Column1_Cell2_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column1_Cell2_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column1_Cell2_Rect1.Id = task_table_num.ToString();
                Column1_Cell2_Rect1.Zorder = input_order + 1;
                Column1_Cell2_Rect1.Top = Column1_Cell1_Rect1.Bottom  + Desi.ContentjobreportHeight;
                Column1_Cell2_Rect1.Left = ColumnLeft_1 + Desi.ElementSpacing;
                Column1_Cell2_Rect1.Width = Rect_1_1.Width - Desi.ElementSpacing * 2;
                // The details title cell is three factory heights tall. If the factory height is
                // one row, it spans rows 3 to 6 below the tag cell and stays inside the seven-row
                // frame.
                Column1_Cell2_Rect1.Height = Column1_Cell2_Rect1.Height *3;
                Column1_Cell2_Rect1.BackColor = "225222000" ;
                Column1_Cell2_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column1_Cell2_Rect1.TextAlign = TextAlign.LeftAligned;
                Column1_Cell2_Rect1.Visible = VisiblityEnum.invisible;
                Column1_Cell2_Rect1.FontStyle = FontStyleEnum.normal;
                Column1_Cell2_Rect1.Caption = "Operational Test of the Green Hydraulic System";
                Column1_Cell2_Rect1.AddAttribute("Caption", "detailstitle");
                Column1_Cell2_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column1_Cell2_Rect1);

                int ColumnLeft_2 = Rect_1_1.Right;

                TalledorLabel Rect_2_1 = new TalledorLabel();
                Rect_2_1.Zorder = input_order;
                Rect_2_1.Height = ColumnHeigth3;
                Rect_2_1.Top = ColumnTop3;
                // Second column frame, one tenth of the printable width (120 of 1200), starting
                // where the first frame ends.
                Rect_2_1.Width = TempWidthAviTask / 10;
                Rect_2_1.Left = ColumnLeft_2;
                Rect_2_1.Visible = VisiblityEnum.invisible;
                Rect_2_1.ForeColor = Desi.Color_Borders;
                Rect_2_1.FontStyle = FontStyleEnum.border;
                Rect_2_1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_2_1.Id = task_table_num.ToString();
                Rect_2_1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Rect_2_1);

                TalledorLabel Column2_Cell1_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column2_Cell1_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column2_Cell1_Rect1.Id = task_table_num.ToString();
                Column2_Cell1_Rect1.Zorder = input_order + 1;
                Column2_Cell1_Rect1.Top = ColumnTop3 + Desi.ContentjobreportHeight;
                Column2_Cell1_Rect1.Left = ColumnLeft_2 + Desi.ElementSpacing;
                // Cells here subtract one CommonMargin from the frame width instead of two
                // ElementSpacings. With a 120 frame and a margin of 20 they are 100 wide, starting
                // ElementSpacing in from the frame.
                Column2_Cell1_Rect1.Width = Rect_2_1.Width - Desi.CommonMargin;
                Column2_Cell1_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column2_Cell1_Rect1.TextAlign = TextAlign.LeftAligned;
                Column2_Cell1_Rect1.Visible = VisiblityEnum.invisible;
                Column2_Cell1_Rect1.FontStyle = FontStyleEnum.normal;
                Column2_Cell1_Rect1.Caption = "FSN : 001";
                Column2_Cell1_Rect1.AddAttribute("Caption", "FSN");
                Column2_Cell1_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column2_Cell1_Rect1);

                TalledorLabel Column2_Cell2_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column2_Cell2_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column2_Cell2_Rect1.Id = task_table_num.ToString();
                Column2_Cell2_Rect1.Zorder = input_order + 1;
                Column2_Cell2_Rect1.Top = Column2_Cell1_Rect1.Bottom + Desi.ContentjobreportHeight;
                Column2_Cell2_Rect1.Left = ColumnLeft_2 + Desi.ElementSpacing;
                Column2_Cell2_Rect1.Width = Rect_2_1.Width - Desi.CommonMargin;
                Column2_Cell2_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column2_Cell2_Rect1.TextAlign = TextAlign.LeftAligned;
                Column2_Cell2_Rect1.Visible = VisiblityEnum.invisible;
                Column2_Cell2_Rect1.FontStyle = FontStyleEnum.normal;
                Column2_Cell2_Rect1.Caption = "MSN : 978512";
                Column2_Cell2_Rect1.AddAttribute("Caption", "MSN");
                Column2_Cell2_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column2_Cell2_Rect1);

                TalledorLabel Column2_Cell3_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column2_Cell3_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column2_Cell3_Rect1.Id = task_table_num.ToString();
                Column2_Cell3_Rect1.Zorder = input_order + 1;
                Column2_Cell3_Rect1.Top = Column2_Cell2_Rect1.Bottom + Desi.ContentjobreportHeight;
                Column2_Cell3_Rect1.Left = ColumnLeft_2 + Desi.ElementSpacing;
                Column2_Cell3_Rect1.Width = Rect_2_1.Width - Desi.CommonMargin;
                Column2_Cell3_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column2_Cell3_Rect1.TextAlign = TextAlign.LeftAligned;
                Column2_Cell3_Rect1.Visible = VisiblityEnum.invisible;
                Column2_Cell3_Rect1.FontStyle = FontStyleEnum.normal;
                Column2_Cell3_Rect1.Caption = "ACN : ";
                Column2_Cell3_Rect1.AddAttribute("Caption", "ACN");
                Column2_Cell3_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column2_Cell3_Rect1);

                int ColumnLeft_3 = Rect_2_1.Right;

                TalledorLabel Rect_3_1 = new TalledorLabel();
                Rect_3_1.Zorder = input_order;
                Rect_3_1.Height = ColumnHeigth3;
                Rect_3_1.Top = ColumnTop3;
                // Third column frame, one sixth of the printable width (200 of 1200). Its three
                // cells bind to BASE, Doc and Key and chain downward like the other columns.
                Rect_3_1.Width = TempWidthAviTask / 6;
                Rect_3_1.Left = ColumnLeft_3;
                Rect_3_1.Visible = VisiblityEnum.invisible;
                Rect_3_1.ForeColor = Desi.Color_Borders;
                Rect_3_1.FontStyle = FontStyleEnum.border;
                Rect_3_1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_3_1.Id = task_table_num.ToString();
                Rect_3_1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Rect_3_1);

                TalledorLabel Column3_Cell1_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column3_Cell1_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column3_Cell1_Rect1.Id = task_table_num.ToString();
                Column3_Cell1_Rect1.Zorder = input_order + 1;
                Column3_Cell1_Rect1.Top = ColumnTop3 + Desi.ContentjobreportHeight;
                Column3_Cell1_Rect1.Left = ColumnLeft_3 + Desi.ElementSpacing;
                Column3_Cell1_Rect1.Width = Rect_3_1.Width - Desi.ElementSpacing * 2;
                Column3_Cell1_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column3_Cell1_Rect1.TextAlign = TextAlign.LeftAligned;
                Column3_Cell1_Rect1.Visible = VisiblityEnum.invisible;
                Column3_Cell1_Rect1.FontStyle = FontStyleEnum.normal;
                Column3_Cell1_Rect1.Caption = "BASE : A318/A319/A320/A321";
                Column3_Cell1_Rect1.AddAttribute("Caption", "BASE");
                Column3_Cell1_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column3_Cell1_Rect1);

                TalledorLabel Column3_Cell2_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column3_Cell2_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column3_Cell2_Rect1.Id = task_table_num.ToString();
                Column3_Cell2_Rect1.Zorder = input_order + 1;
                Column3_Cell2_Rect1.Top = Column3_Cell1_Rect1.Bottom + Desi.ContentjobreportHeight;
                Column3_Cell2_Rect1.Left = ColumnLeft_3 + Desi.ElementSpacing;
                Column3_Cell2_Rect1.Width = Rect_3_1.Width - Desi.ElementSpacing * 2;
                Column3_Cell2_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column3_Cell2_Rect1.TextAlign = TextAlign.LeftAligned;
                Column3_Cell2_Rect1.Visible = VisiblityEnum.invisible;
                Column3_Cell2_Rect1.FontStyle = FontStyleEnum.normal;
                Column3_Cell2_Rect1.Caption = "Doc : AMM";
                Column3_Cell2_Rect1.AddAttribute("Caption", "Doc");
                Column3_Cell2_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column3_Cell2_Rect1);

                TalledorLabel Column3_Cell3_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column3_Cell3_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column3_Cell3_Rect1.Id = task_table_num.ToString();
                Column3_Cell3_Rect1.Zorder = input_order + 1;
                Column3_Cell3_Rect1.Top = Column3_Cell2_Rect1.Bottom + Desi.ContentjobreportHeight;
                Column3_Cell3_Rect1.Left = ColumnLeft_3 + Desi.ElementSpacing;
                Column3_Cell3_Rect1.Width = Rect_3_1.Width - Desi.ElementSpacing * 2;
                Column3_Cell3_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column3_Cell3_Rect1.TextAlign = TextAlign.LeftAligned;
                Column3_Cell3_Rect1.Visible = VisiblityEnum.invisible;
                Column3_Cell3_Rect1.FontStyle = FontStyleEnum.normal;
                Column3_Cell3_Rect1.Caption = "Key : EN29110071000100";
                Column3_Cell3_Rect1.AddAttribute("Caption", "Key");
                Column3_Cell3_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column3_Cell3_Rect1);

                int ColumnTop_4 = ColumnTop3;
                int ColumnHeigth_4 = ColumnHeigth3;
                int ColumnLeft_4 = Rect_3_1.Right;

                TalledorLabel Rect_4_1 = new TalledorLabel();
                Rect_4_1.Zorder = input_order;
                Rect_4_1.Height = ColumnHeigth_4;
                Rect_4_1.Top = ColumnTop_4;
                // Fourth column frame, a quarter of the printable width, holding three heading and
                // value pairs for start date, end date and duration.
                Rect_4_1.Width = TempWidthAviTask / 4;
                Rect_4_1.Left = ColumnLeft_4;
                Rect_4_1.Visible = VisiblityEnum.invisible;
                Rect_4_1.ForeColor = Desi.Color_Borders;
                Rect_4_1.FontStyle = FontStyleEnum.border;
                Rect_4_1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_4_1.Id = task_table_num.ToString();
                Rect_4_1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Rect_4_1);

                TalledorLabel Column4_Cell1_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column4_Cell1_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column4_Cell1_Rect1.Id = task_table_num.ToString();
                Column4_Cell1_Rect1.Zorder = input_order + 1;
                Column4_Cell1_Rect1.Top = ColumnTop_4 + Desi.ContentjobreportHeight;
                Column4_Cell1_Rect1.Left = ColumnLeft_4 + Desi.ElementSpacing;
                // Headings in this column are a quarter of the frame width (75 of 300), except the
                // duration heading, which is half (150). They carry no Caption attribute, so their
                // text is fixed.
                Column4_Cell1_Rect1.Width = Rect_4_1.Width / 4;
                Column4_Cell1_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column4_Cell1_Rect1.TextAlign = TextAlign.LeftAligned;
                Column4_Cell1_Rect1.Visible = VisiblityEnum.invisible;
                Column4_Cell1_Rect1.FontStyle = FontStyleEnum.normal;
                Column4_Cell1_Rect1.Caption = "Start Date : ";
                Column4_Cell1_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column4_Cell1_Rect1);

                TalledorLabel Column4_Cell2_Rect1 = new TalledorLabel();
                Column4_Cell2_Rect1.Zorder = input_order + 2;
                // Index is set only on this value box within a task row. It runs from 60 for row 0
                // to 79 for row 19.
                Column4_Cell2_Rect1.Index = 60 + task_table_num;
                Column4_Cell2_Rect1.Top = Column4_Cell1_Rect1.Top;
                Column4_Cell2_Rect1.Height = Desi.ContentjobreportHeight;
                // The value box width comes from the header heading Rect_4_1_1, not from this
                // row's frame: 200 / 2 + 4 × ElementSpacing, or 120 with a spacing of 5. Resizing
                // the second header row therefore also resizes these boxes.
                Column4_Cell2_Rect1.Width = Rect_4_1_1.Width / 2 + Desi.ElementSpacing*4;
                // The three value boxes share this left edge, one CommonMargin right of the start
                // date heading. They line up vertically even though the duration heading is wider.
                Column4_Cell2_Rect1.Left = Column4_Cell1_Rect1.Right + Desi.CommonMargin;
                Column4_Cell2_Rect1.Visible = VisiblityEnum.invisible;
                Column4_Cell2_Rect1.FontStyle = FontStyleEnum.normal;
                Column4_Cell2_Rect1.TextAlign = TextAlign.Center;
                Column4_Cell2_Rect1.Caption = "";
                Column4_Cell2_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column4_Cell2_Rect1.Id = task_table_num.ToString();
                Column4_Cell2_Rect1.AddAttribute("Caption", "TaskStartDate");
                Column4_Cell2_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column4_Cell2_Rect1);

                TalledorLabel Column4_Cell3_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column4_Cell3_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column4_Cell3_Rect1.Id = task_table_num.ToString();
                Column4_Cell3_Rect1.Zorder = input_order + 1;
                Column4_Cell3_Rect1.Top = Column4_Cell1_Rect1.Bottom + Desi.ContentjobreportHeight;
                Column4_Cell3_Rect1.Left = ColumnLeft_4 + Desi.ElementSpacing;
                Column4_Cell3_Rect1.Width =Rect_4_1.Width/4;
                Column4_Cell3_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column4_Cell3_Rect1.TextAlign = TextAlign.LeftAligned;
                Column4_Cell3_Rect1.Visible = VisiblityEnum.invisible;
                Column4_Cell3_Rect1.FontStyle = FontStyleEnum.normal;
                Column4_Cell3_Rect1.Caption = "End Date :  ";
                Column4_Cell3_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column4_Cell3_Rect1);

                TalledorLabel Column4_Cell4_Rect1 = new TalledorLabel();
                Column4_Cell4_Rect1.Zorder = input_order + 2;
                Column4_Cell4_Rect1.Top = Column4_Cell3_Rect1.Top;
                Column4_Cell4_Rect1.Height = Desi.ContentjobreportHeight;
                Column4_Cell4_Rect1.Width = Rect_4_1_1.Width / 2 + Desi.ElementSpacing*4;
                Column4_Cell4_Rect1.Left = Column4_Cell1_Rect1.Right + Desi.CommonMargin;
                Column4_Cell4_Rect1.Visible = VisiblityEnum.invisible;
                Column4_Cell4_Rect1.FontStyle = FontStyleEnum.normal;
                Column4_Cell4_Rect1.TextAlign = TextAlign.Center;
                Column4_Cell4_Rect1.Caption = "";
                Column4_Cell4_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column4_Cell4_Rect1.Id = task_table_num.ToString();
                Column4_Cell4_Rect1.AddAttribute("Caption", "TaskEndDate");
                Column4_Cell4_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column4_Cell4_Rect1);

                TalledorLabel Column4_Cell5_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column4_Cell5_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column4_Cell5_Rect1.Id = task_table_num.ToString();
                Column4_Cell5_Rect1.Zorder = input_order + 1;
                Column4_Cell5_Rect1.Top = Column4_Cell3_Rect1.Bottom + Desi.ContentjobreportHeight;
                Column4_Cell5_Rect1.Left = ColumnLeft_4 + Desi.ElementSpacing;
                Column4_Cell5_Rect1.Width = Rect_4_1.Width / 2;
                Column4_Cell5_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column4_Cell5_Rect1.TextAlign = TextAlign.LeftAligned;
                Column4_Cell5_Rect1.Visible = VisiblityEnum.invisible;
                Column4_Cell5_Rect1.FontStyle = FontStyleEnum.normal;
                Column4_Cell5_Rect1.Caption = "Duration :  ";
                Column4_Cell5_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column4_Cell5_Rect1);

                TalledorLabel Column4_Cell6_Rect1 = new TalledorLabel();
                Column4_Cell6_Rect1.Zorder = input_order + 2;
                Column4_Cell6_Rect1.Top = Column4_Cell5_Rect1.Top;
                Column4_Cell6_Rect1.Height = Desi.ContentjobreportHeight;
                Column4_Cell6_Rect1.Width = Rect_4_1_1.Width / 2 + Desi.ElementSpacing*4;
                Column4_Cell6_Rect1.Left = Column4_Cell1_Rect1.Right + Desi.CommonMargin;
                Column4_Cell6_Rect1.Visible = VisiblityEnum.invisible;
                Column4_Cell6_Rect1.FontStyle = FontStyleEnum.normal;
                Column4_Cell6_Rect1.TextAlign = TextAlign.Center;
                Column4_Cell6_Rect1.Caption = "";
                Column4_Cell6_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column4_Cell6_Rect1.Id = task_table_num.ToString();
                Column4_Cell6_Rect1.AddAttribute("Caption", "Duration");
                Column4_Cell6_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column4_Cell6_Rect1);

                int ColumnLeft_5 = Rect_4_1.Right;

                TalledorLabel Rect_5_1 = new TalledorLabel();
                Rect_5_1.Zorder = input_order + 1;
                Rect_5_1.Height = ColumnHeigth_4;
                Rect_5_1.Top = ColumnTop_4;
                // Fifth column frame, a quarter of the printable width minus three MinimalMargins.
                // Unlike the other frames it is drawn at input_order + 1.
                Rect_5_1.Width = TempWidthAviTask / 4 - Desi.MinimalMargin * 3;
                Rect_5_1.Left = ColumnLeft_5;
                Rect_5_1.Visible = VisiblityEnum.invisible;
                Rect_5_1.ForeColor = Desi.Color_Borders;
                Rect_5_1.FontStyle = FontStyleEnum.border;
                Rect_5_1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_5_1.Id = task_table_num.ToString();
                Rect_5_1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Rect_5_1);

                TalledorLabel Column5_Cell1_Rect1 = Desi.GetContentjobreport(color.Color_Text1);
                Column5_Cell1_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Cell1_Rect1.Id = task_table_num.ToString();
                Column5_Cell1_Rect1.Zorder = input_order + 2;
                Column5_Cell1_Rect1.Top = ColumnTop3 + Desi.ContentjobreportHeight;
                Column5_Cell1_Rect1.Width = Rect_5_1.Width / 2;
                // The status heading is half the frame width and centered. With a 285-wide frame
                // the heading is 142 wide and the offset is 142 - 71 = 71.
                Column5_Cell1_Rect1.Left = ColumnLeft_5 + (Rect_5_1.Width / 2 - Column5_Cell1_Rect1.Width / 2);
                Column5_Cell1_Rect1.BackGroundType = BackGroundTypeEnum.transparent;
                Column5_Cell1_Rect1.TextAlign = TextAlign.Center;
                Column5_Cell1_Rect1.Visible = VisiblityEnum.invisible;
                Column5_Cell1_Rect1.FontStyle = FontStyleEnum.normal;
                Column5_Cell1_Rect1.Caption = "Status : ";
                Column5_Cell1_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column5_Cell1_Rect1);

                TalledorLabel Column5_Cell2_Rect1 = new TalledorLabel();
                Column5_Cell2_Rect1.Zorder = input_order + 3;
                // The TaskValid box sits ElementSpacing below the status heading and is half the
                // row height. The centering formula leaves an inset of about ElementSpacing on
                // each side: (W - (W - 2 × ES)) / 2 = ES, give or take integer rounding.
                Column5_Cell2_Rect1.Top = Column5_Cell1_Rect1.Bottom + Desi.ElementSpacing;
                Column5_Cell2_Rect1.Height = ColumnHeigth_4 / 2;
                Column5_Cell2_Rect1.Width = Rect_5_1.Width - Desi.ElementSpacing * 2;
                Column5_Cell2_Rect1.Left = ColumnLeft_5 + (Rect_5_1.Width / 2 - Column5_Cell2_Rect1.Width / 2);
                Column5_Cell2_Rect1.Visible = VisiblityEnum.invisible;
                Column5_Cell2_Rect1.FontStyle = FontStyleEnum.normal;
                Column5_Cell2_Rect1.TextAlign = TextAlign.Center;
                Column5_Cell2_Rect1.Caption = "";
                Column5_Cell2_Rect1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Cell2_Rect1.Id = task_table_num.ToString();
                Column5_Cell2_Rect1.AddAttribute("Caption", "TaskValid");
                Column5_Cell2_Rect1.AddAttribute("Visible", "visible");
                CurrentTemplate.AddObject(Column5_Cell2_Rect1);


                // The worker signature strip starts again at the row's left edge, so it covers the
                // same area as the task columns. The Visible fields decide which layer appears.
                int ColumnLeft_6 = TempLeft;

                TalledorLabel Rect_5_1_6 = new TalledorLabel();
                Rect_5_1_6.Zorder = input_order + 2;
                Rect_5_1_6.Height = ColumnHeigth_4;
                Rect_5_1_6.Top = ColumnTop_4;
                // Strip widths with TempWidth 1200 and TempLeft 20: this frame is 300 + 150 = 450
                // (20 to 470), Rect_6_1 is 150 (to 620) and Rect_7_1 is 300 (to 920). Rect_10_1 is
                // 301 wide starting at 919, so the strip ends at 1220, which is TempLeft +
                // TempWidth.
                Rect_5_1_6.Width = TempWidth / 4 + TempWidth / 4/2;
                Rect_5_1_6.Left = ColumnLeft_6;
                Rect_5_1_6.Visible = VisiblityEnum.invisible;
                Rect_5_1_6.ForeColor = Desi.Color_Borders;
                Rect_5_1_6.FontStyle = FontStyleEnum.border;
                Rect_5_1_6.BackColor = color.Color_tab;
                Rect_5_1_6.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_5_1_6.Id = task_table_num.ToString();
                Rect_5_1_6.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Rect_5_1_6);

                // Heading and value pairs in the strip are three rows of one content height each.
                // The first starts ElementSpacing below the row top, and each later one starts
                // ElementSpacing below the previous heading's bottom.
                TalledorLabel Column5_Rect1_Cell1_Rect2 = new TalledorLabel();
                Column5_Rect1_Cell1_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_Cell1_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_Cell1_Rect2.Top = ColumnTop3 + Desi.ElementSpacing;
                // Headings are a third of the strip frame minus one CommonMargin (150 - 20 = 130)
                // and start 3 pixels in. The value boxes beside them start ElementSpacing further
                // right and are 300 - 2 × ElementSpacing wide: 290, ending at 448 inside the 470
                // edge.
                Column5_Rect1_Cell1_Rect2.Width = Rect_5_1_6.Width / 3 - Desi.CommonMargin;
                Column5_Rect1_Cell1_Rect2.Left = ColumnLeft_6 + 3;
                Column5_Rect1_Cell1_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_Cell1_Rect2.ForeColor = Desi.Color_Text1 ;
                Column5_Rect1_Cell1_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_Cell1_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_Cell1_Rect2.BackColor = color.Color_tab;
                Column5_Rect1_Cell1_Rect2.Caption = "Airlines : ";
                Column5_Rect1_Cell1_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_Cell1_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_Cell1_Rect2.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Column5_Rect1_Cell1_Rect2);

                TalledorLabel Column5_Rect1_Cell2_Rect2 = new TalledorLabel();
                Column5_Rect1_Cell2_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_Cell2_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_Cell2_Rect2.Top = Column5_Rect1_Cell1_Rect2.Top;
                // Rect_5_1_6.Width / 3 * 2 is evaluated left to right as (Width / 3) * 2, so
                // truncation happens before doubling: 451 would give 150 * 2 = 300, not 300.67.
                Column5_Rect1_Cell2_Rect2.Width = Rect_5_1_6.Width/3 *2 - 2 * Desi.ElementSpacing;
                Column5_Rect1_Cell2_Rect2.Left = Column5_Rect1_Cell1_Rect2.Right + Desi.ElementSpacing;
                Column5_Rect1_Cell2_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_Cell2_Rect2.ForeColor = Desi.Color_Text1 ;
                Column5_Rect1_Cell2_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_Cell2_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_Cell2_Rect2.Caption = "";
                Column5_Rect1_Cell2_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_Cell2_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_Cell2_Rect2.AddAttribute("Caption", "Airlines");
                Column5_Rect1_Cell2_Rect2.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Column5_Rect1_Cell2_Rect2);

                TalledorLabel Column5_Rect1_Cell3_Rect2 = new TalledorLabel();
                Column5_Rect1_Cell3_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_Cell3_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_Cell3_Rect2.Top = Column5_Rect1_Cell1_Rect2.Bottom + Desi.ElementSpacing;
                Column5_Rect1_Cell3_Rect2.Width = Rect_5_1_6.Width / 3 - Desi.CommonMargin;
                Column5_Rect1_Cell3_Rect2.Left = ColumnLeft_6 + 3;
                Column5_Rect1_Cell3_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_Cell3_Rect2.ForeColor = Desi.Color_Text1 ;
                Column5_Rect1_Cell3_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_Cell3_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_Cell3_Rect2.BackColor = color.Color_tab;
                Column5_Rect1_Cell3_Rect2.Caption = "Company : ";
                Column5_Rect1_Cell3_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_Cell3_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_Cell3_Rect2.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Column5_Rect1_Cell3_Rect2);

                TalledorLabel Column5_Rect1_Cell4_Rect2 = new TalledorLabel();
                Column5_Rect1_Cell4_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_Cell4_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_Cell4_Rect2.Top = Column5_Rect1_Cell3_Rect2.Top;
                Column5_Rect1_Cell4_Rect2.Width = Rect_5_1_6.Width / 3 * 2 - 2 * Desi.ElementSpacing;
                Column5_Rect1_Cell4_Rect2.Left = Column5_Rect1_Cell3_Rect2.Right + Desi.ElementSpacing;
                Column5_Rect1_Cell4_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_Cell4_Rect2.ForeColor = Desi.Color_Text1 ;
                Column5_Rect1_Cell4_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_Cell4_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_Cell4_Rect2.Caption = "";
                Column5_Rect1_Cell4_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_Cell4_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_Cell4_Rect2.AddAttribute("Caption", "Company");
                Column5_Rect1_Cell4_Rect2.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Column5_Rect1_Cell4_Rect2);

                TalledorLabel Column5_Rect1_Cell5_Rect2 = new TalledorLabel();
                Column5_Rect1_Cell5_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_Cell5_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_Cell5_Rect2.Top = Column5_Rect1_Cell3_Rect2.Bottom + Desi.ElementSpacing;
                Column5_Rect1_Cell5_Rect2.Width = Rect_5_1_6.Width / 3 - Desi.CommonMargin;
                Column5_Rect1_Cell5_Rect2.Left = ColumnLeft_6 + 3;
                Column5_Rect1_Cell5_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_Cell5_Rect2.ForeColor = Desi.Color_Text1 ;
                Column5_Rect1_Cell5_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_Cell5_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_Cell5_Rect2.BackColor = color.Color_tab;
                Column5_Rect1_Cell5_Rect2.Caption = "Worker Name : ";
                Column5_Rect1_Cell5_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_Cell5_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_Cell5_Rect2.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Column5_Rect1_Cell5_Rect2);

                TalledorLabel Column5_Rect1_Cell6_Rect2 = new TalledorLabel();
                Column5_Rect1_Cell6_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_Cell6_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_Cell6_Rect2.Top = Column5_Rect1_Cell5_Rect2.Top;
                Column5_Rect1_Cell6_Rect2.Width = Rect_5_1_6.Width / 3 * 2 - 2 * Desi.ElementSpacing;
                Column5_Rect1_Cell6_Rect2.Left = Column5_Rect1_Cell5_Rect2.Right + Desi.ElementSpacing;
                Column5_Rect1_Cell6_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_Cell6_Rect2.ForeColor = Desi.Color_Text1 ;
                Column5_Rect1_Cell6_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_Cell6_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_Cell6_Rect2.Caption = "";
                Column5_Rect1_Cell6_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_Cell6_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_Cell6_Rect2.AddAttribute("Caption", "Worker");
                Column5_Rect1_Cell6_Rect2.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Column5_Rect1_Cell6_Rect2);


                TalledorLabel Rect_6_1 = new TalledorLabel();
                Rect_6_1.Zorder = input_order + 2;
                Rect_6_1.Height = ColumnHeigth_4;
                Rect_6_1.Top = ColumnTop_4;
                Rect_6_1.Width = TempWidth / 4 / 2;
                Rect_6_1.Left = Rect_5_1_6.Right;
                Rect_6_1.Visible = VisiblityEnum.invisible;
                Rect_6_1.ForeColor = Desi.Color_Borders;
                Rect_6_1.FontStyle = FontStyleEnum.border;
                Rect_6_1.BackColor = color.Color_tab;
                Rect_6_1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_6_1.Id = task_table_num.ToString(); 
                Rect_6_1.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Rect_6_1);

                // The date box is inset 3 pixels on every side of Rect_6_1: top + 3, left + 3, and
                // height and width each reduced by 6. It sits at +3, above its frame at +2.
                TalledorLabel Column6_Cell1_Rect4 = new TalledorLabel();
                Column6_Cell1_Rect4.Zorder = input_order + 3;
                Column6_Cell1_Rect4.Top = ColumnTop_4 + 3 ;
                Column6_Cell1_Rect4.Height = ColumnHeigth_4 -6;
                Column6_Cell1_Rect4.Width = Rect_6_1.Width - 6;
                Column6_Cell1_Rect4.Left = Rect_6_1.Left + 3;
                Column6_Cell1_Rect4.Visible = VisiblityEnum.invisible;
                Column6_Cell1_Rect4.ForeColor = Desi.Color_Text1 ;
                Column6_Cell1_Rect4.FontStyle = FontStyleEnum.normal;
                Column6_Cell1_Rect4.TextAlign = TextAlign.VCenter;
                Column6_Cell1_Rect4.BackColor = color.Color_tab;
                // DateTime.Now is read when the template is built and formatted with the current
                // culture. The "\\n" escape puts a literal backslash followed by n into the
                // string, not a newline character.
                Column6_Cell1_Rect4.Caption = "Date : \\n" + DateTime.Now.ToString();
                Column6_Cell1_Rect4.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column6_Cell1_Rect4.Id = task_table_num.ToString();
                // The Caption attribute binds this box to the DateSign field. The supervisor date
                // box further down carries no such attribute.
                Column6_Cell1_Rect4.AddAttribute("Caption", "DateSign");
                Column6_Cell1_Rect4.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Column6_Cell1_Rect4);


                TalledorLabel Rect_7_1 = new TalledorLabel();
                Rect_7_1.Zorder = input_order + 2;
                Rect_7_1.Height = ColumnHeigth_4;
                Rect_7_1.Top = ColumnTop_4;
                Rect_7_1.Width = TempWidth / 4; ;
                Rect_7_1.Left = Rect_6_1.Right;
                Rect_7_1.Visible = VisiblityEnum.invisible;
                Rect_7_1.ForeColor = Desi.Color_Borders;
                Rect_7_1.FontStyle = FontStyleEnum.border;
                Rect_7_1.BackColor = color.Color_tab;
                Rect_7_1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_7_1.Id = task_table_num.ToString();
                Rect_7_1.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Rect_7_1);

                // Signature box inset 3 pixels inside Rect_7_1 in the same way as the date box. It
                // has only a fixed caption and a Visible attribute.
                TalledorLabel Column7_Cell1_Rect4 = new TalledorLabel();
                Column7_Cell1_Rect4.Zorder = input_order + 3;
                Column7_Cell1_Rect4.Top = ColumnTop_4 + 3;
                Column7_Cell1_Rect4.Height = ColumnHeigth_4 - 6;
                Column7_Cell1_Rect4.Width = Rect_7_1.Width - 6;
                Column7_Cell1_Rect4.Left = Rect_7_1.Left + 3;
                Column7_Cell1_Rect4.Visible = VisiblityEnum.invisible;
                Column7_Cell1_Rect4.ForeColor = Desi.Color_Text1;
                Column7_Cell1_Rect4.FontStyle = FontStyleEnum.normal;
                Column7_Cell1_Rect4.TextAlign = TextAlign.VCenter;
                Column7_Cell1_Rect4.BackColor = color.Color_tab;
                Column7_Cell1_Rect4.Caption = "Signature : ";
                Column7_Cell1_Rect4.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column7_Cell1_Rect4.Id = task_table_num.ToString();
                Column7_Cell1_Rect4.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Column7_Cell1_Rect4);

                TalledorLabel Rect_10_1 = new TalledorLabel();
                Rect_10_1.Zorder = input_order + 2;
                Rect_10_1.Height = ColumnHeigth_4;
                Rect_10_1.Top = ColumnTop_4;
                // The last frame is one pixel wider and starts one pixel left of Rect_7_1's right
                // edge. The two overlap, and the strip's right edge still lands on TempLeft +
                // TempWidth.
                Rect_10_1.Width = TempWidth / 4 + 1;
                Rect_10_1.Left = Rect_7_1.Right - 1;
                Rect_10_1.Visible = VisiblityEnum.invisible;
                Rect_10_1.ForeColor = Desi.Color_Borders;
                Rect_10_1.FontStyle = FontStyleEnum.border;
                Rect_10_1.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_10_1.Id = task_table_num.ToString();
                Rect_10_1.AddAttribute("Visible", "sign_visible");
                CurrentTemplate.AddObject(Rect_10_1);


                // Supervisor strip: the same geometry as the worker strip but filled with
                // Color_ShapeBack1 and tied to signSuper_visible. Its frames and boxes are created
                // right after the worker ones, at the same top, left and size.
                TalledorLabel Rect_5_1_S = new TalledorLabel();
                Rect_5_1_S.Zorder = input_order + 2;
                Rect_5_1_S.Height = ColumnHeigth_4;
                Rect_5_1_S.Top = ColumnTop_4;
                Rect_5_1_S.Width = TempWidth / 4 + TempWidth / 4 / 2;
                Rect_5_1_S.Left = ColumnLeft_6;
                Rect_5_1_S.Visible = VisiblityEnum.invisible;
                Rect_5_1_S.ForeColor = Desi.Color_Borders;
                Rect_5_1_S.FontStyle = FontStyleEnum.border;
                Rect_5_1_S.BackColor = color.Color_ShapeBack1;
                Rect_5_1_S.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_5_1_S.Id = task_table_num.ToString();
                Rect_5_1_S.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Rect_5_1_S);

                TalledorLabel Column5_Rect1_S_Cell1_Rect2 = new TalledorLabel();
                // Zorder is taken from Rect_5_1_6, the worker frame. Both frames are at
                // input_order + 2, so this gives +3 either way.
                Column5_Rect1_S_Cell1_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_S_Cell1_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_S_Cell1_Rect2.Top = ColumnTop3 + Desi.ElementSpacing;
                Column5_Rect1_S_Cell1_Rect2.Width = Rect_5_1_6.Width / 3 - Desi.CommonMargin;
                Column5_Rect1_S_Cell1_Rect2.Left = ColumnLeft_6 + 3;
                Column5_Rect1_S_Cell1_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_S_Cell1_Rect2.ForeColor = Desi.Color_Text1;
                Column5_Rect1_S_Cell1_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_S_Cell1_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_S_Cell1_Rect2.BackColor = color.Color_ShapeBack1;
                Column5_Rect1_S_Cell1_Rect2.Caption = "Airlines : ";
                Column5_Rect1_S_Cell1_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_S_Cell1_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_S_Cell1_Rect2.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Column5_Rect1_S_Cell1_Rect2);

                TalledorLabel Column5_Rect1_S_Cell2_Rect2 = new TalledorLabel();
                Column5_Rect1_S_Cell2_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_S_Cell2_Rect2.Height = Desi.ContentjobreportHeight;
                // Supervisor cells copy their top and left from the worker cells, not from their
                // own frame. Moving a worker cell therefore moves its supervisor counterpart too.
                Column5_Rect1_S_Cell2_Rect2.Top = Column5_Rect1_Cell1_Rect2.Top;
                Column5_Rect1_S_Cell2_Rect2.Width = Rect_5_1_6.Width / 3 * 2 - 2 * Desi.ElementSpacing;
                Column5_Rect1_S_Cell2_Rect2.Left = Column5_Rect1_Cell1_Rect2.Right + Desi.ElementSpacing;
                Column5_Rect1_S_Cell2_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_S_Cell2_Rect2.ForeColor = Desi.Color_Text1;
                Column5_Rect1_S_Cell2_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_S_Cell2_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_S_Cell2_Rect2.Caption = "";
                Column5_Rect1_S_Cell2_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_S_Cell2_Rect2.Id = task_table_num.ToString();
                // The supervisor value boxes carry only a Visible attribute and no Caption
                // attribute, unlike the worker value boxes bound to Airlines, Company and Worker.
                Column5_Rect1_S_Cell2_Rect2.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Column5_Rect1_S_Cell2_Rect2);

                TalledorLabel Column5_Rect1_S_Cell3_Rect2 = new TalledorLabel();
                Column5_Rect1_S_Cell3_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_S_Cell3_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_S_Cell3_Rect2.Top = Column5_Rect1_Cell1_Rect2.Bottom + Desi.ElementSpacing;
                Column5_Rect1_S_Cell3_Rect2.Width = Rect_5_1_6.Width / 3 - Desi.CommonMargin;
                Column5_Rect1_S_Cell3_Rect2.Left = ColumnLeft_6 + 3;
                Column5_Rect1_S_Cell3_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_S_Cell3_Rect2.ForeColor = Desi.Color_Text1;
                Column5_Rect1_S_Cell3_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_S_Cell3_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_S_Cell3_Rect2.BackColor = color.Color_ShapeBack1;
                Column5_Rect1_S_Cell3_Rect2.Caption = "Company : ";
                Column5_Rect1_S_Cell3_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_S_Cell3_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_S_Cell3_Rect2.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Column5_Rect1_S_Cell3_Rect2);

                TalledorLabel Column5_Rect1_S_Cell4_Rect2 = new TalledorLabel();
                Column5_Rect1_S_Cell4_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_S_Cell4_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_S_Cell4_Rect2.Top = Column5_Rect1_Cell3_Rect2.Top;
                Column5_Rect1_S_Cell4_Rect2.Width = Rect_5_1_6.Width / 3 * 2 - 2 * Desi.ElementSpacing;
                Column5_Rect1_S_Cell4_Rect2.Left = Column5_Rect1_Cell3_Rect2.Right + Desi.ElementSpacing;
                Column5_Rect1_S_Cell4_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_S_Cell4_Rect2.ForeColor = Desi.Color_Text1;
                Column5_Rect1_S_Cell4_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_S_Cell4_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_S_Cell4_Rect2.Caption = "";
                Column5_Rect1_S_Cell4_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_S_Cell4_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_S_Cell4_Rect2.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Column5_Rect1_S_Cell4_Rect2);

                TalledorLabel Column5_Rect1_S_Cell5_Rect2 = new TalledorLabel();
                Column5_Rect1_S_Cell5_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_S_Cell5_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_S_Cell5_Rect2.Top = Column5_Rect1_Cell3_Rect2.Bottom + Desi.ElementSpacing;
                Column5_Rect1_S_Cell5_Rect2.Width = Rect_5_1_6.Width / 3 - Desi.CommonMargin;
                Column5_Rect1_S_Cell5_Rect2.Left = ColumnLeft_6 + 3;
                Column5_Rect1_S_Cell5_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_S_Cell5_Rect2.ForeColor = Desi.Color_Text1;
                Column5_Rect1_S_Cell5_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_S_Cell5_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_S_Cell5_Rect2.BackColor = color.Color_ShapeBack1;
                Column5_Rect1_S_Cell5_Rect2.Caption = "Supervisor Name : ";
                Column5_Rect1_S_Cell5_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_S_Cell5_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_S_Cell5_Rect2.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Column5_Rect1_S_Cell5_Rect2);

                TalledorLabel Column5_Rect1_S_Cell6_Rect2 = new TalledorLabel();
                Column5_Rect1_S_Cell6_Rect2.Zorder = Rect_5_1_6.Zorder + 1;
                Column5_Rect1_S_Cell6_Rect2.Height = Desi.ContentjobreportHeight;
                Column5_Rect1_S_Cell6_Rect2.Top = Column5_Rect1_Cell5_Rect2.Top;
                Column5_Rect1_S_Cell6_Rect2.Width = Rect_5_1_6.Width / 3 * 2 - 2 * Desi.ElementSpacing;
                Column5_Rect1_S_Cell6_Rect2.Left = Column5_Rect1_Cell5_Rect2.Right + Desi.ElementSpacing;
                Column5_Rect1_S_Cell6_Rect2.Visible = VisiblityEnum.invisible;
                Column5_Rect1_S_Cell6_Rect2.ForeColor = Desi.Color_Text1;
                Column5_Rect1_S_Cell6_Rect2.FontStyle = FontStyleEnum.normal;
                Column5_Rect1_S_Cell6_Rect2.TextAlign = TextAlign.Center;
                Column5_Rect1_S_Cell6_Rect2.Caption = "";
                Column5_Rect1_S_Cell6_Rect2.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column5_Rect1_S_Cell6_Rect2.Id = task_table_num.ToString();
                Column5_Rect1_S_Cell6_Rect2.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Column5_Rect1_S_Cell6_Rect2);

                TalledorLabel Rect_6_1_S = new TalledorLabel();
                Rect_6_1_S.Zorder = input_order + 2;
                Rect_6_1_S.Height = ColumnHeigth_4;
                Rect_6_1_S.Top = ColumnTop_4;
                Rect_6_1_S.Width = TempWidth / 4 / 2;
                Rect_6_1_S.Left = Rect_5_1_6.Right;
                Rect_6_1_S.Visible = VisiblityEnum.invisible;
                Rect_6_1_S.ForeColor = Desi.Color_Borders;
                Rect_6_1_S.FontStyle = FontStyleEnum.border;
                Rect_6_1_S.BackColor = color.Color_ShapeBack1;
                Rect_6_1_S.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_6_1_S.Id = task_table_num.ToString();
                Rect_6_1_S.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Rect_6_1_S);

                TalledorLabel Column6_Cell1_Rect4_S = new TalledorLabel();
                Column6_Cell1_Rect4_S.Zorder = input_order + 3;
                Column6_Cell1_Rect4_S.Top = ColumnTop_4 + 3;
                Column6_Cell1_Rect4_S.Height = ColumnHeigth_4 - 6;
                // The geometry comes from Rect_6_1, which has the same left and width formula as
                // Rect_6_1_S, so the 3-pixel inset lands the same way inside either frame.
                Column6_Cell1_Rect4_S.Width = Rect_6_1.Width - 6;
                Column6_Cell1_Rect4_S.Left = Rect_6_1.Left + 3;
                Column6_Cell1_Rect4_S.Visible = VisiblityEnum.invisible;
                Column6_Cell1_Rect4_S.ForeColor = Desi.Color_Text1;
                Column6_Cell1_Rect4_S.FontStyle = FontStyleEnum.normal;
                Column6_Cell1_Rect4_S.TextAlign = TextAlign.VCenter;
                Column6_Cell1_Rect4_S.BackColor = color.Color_ShapeBack1;
                Column6_Cell1_Rect4_S.Caption = "Date : \\n";
                Column6_Cell1_Rect4_S.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column6_Cell1_Rect4_S.Id = task_table_num.ToString();
                Column6_Cell1_Rect4_S.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Column6_Cell1_Rect4_S);


                TalledorLabel Rect_7_1_S = new TalledorLabel();
                Rect_7_1_S.Zorder = input_order + 2;
                Rect_7_1_S.Height = ColumnHeigth_4;
                Rect_7_1_S.Top = ColumnTop_4;
                Rect_7_1_S.Width = TempWidth / 4; ;
                Rect_7_1_S.Left = Rect_6_1_S.Right;
                Rect_7_1_S.Visible = VisiblityEnum.invisible;
                Rect_7_1_S.ForeColor = Desi.Color_Borders;
                Rect_7_1_S.FontStyle = FontStyleEnum.border;
                Rect_7_1_S.BackColor = color.Color_ShapeBack1;
                Rect_7_1_S.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_7_1_S.Id = task_table_num.ToString();
                Rect_7_1_S.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Rect_7_1_S);

                TalledorLabel Column7_Cell1_Rect4_S = new TalledorLabel();
                Column7_Cell1_Rect4_S.Zorder = input_order + 3;
                Column7_Cell1_Rect4_S.Top = ColumnTop_4 + 3;
                Column7_Cell1_Rect4_S.Height = ColumnHeigth_4 - 6;
                // Sized from Rect_7_1. Rect_7_1_S starts at Rect_6_1_S.Right with the same width,
                // so the two frames coincide and the inset is the same.
                Column7_Cell1_Rect4_S.Width = Rect_7_1.Width - 6;
                Column7_Cell1_Rect4_S.Left = Rect_7_1.Left + 3;
                Column7_Cell1_Rect4_S.Visible = VisiblityEnum.invisible;
                Column7_Cell1_Rect4_S.ForeColor = Desi.Color_Text1;
                Column7_Cell1_Rect4_S.FontStyle = FontStyleEnum.normal;
                Column7_Cell1_Rect4_S.TextAlign = TextAlign.VCenter;
                Column7_Cell1_Rect4_S.BackColor = color.Color_ShapeBack1;
                Column7_Cell1_Rect4_S.Caption = "Supervisor Signature : ";
                Column7_Cell1_Rect4_S.RecordSet = WRS_JOB_CARD_TASK_REP;
                Column7_Cell1_Rect4_S.Id = task_table_num.ToString();
                Column7_Cell1_Rect4_S.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Column7_Cell1_Rect4_S);

                TalledorLabel Rect_10_1_S = new TalledorLabel();
                Rect_10_1_S.Zorder = input_order + 2;
                Rect_10_1_S.Height = ColumnHeigth_4;
                Rect_10_1_S.Top = ColumnTop_4;
                Rect_10_1_S.Width = TempWidth / 4 + 1;
                Rect_10_1_S.Left = Rect_7_1_S.Right - 1;
                Rect_10_1_S.Visible = VisiblityEnum.invisible;
                Rect_10_1_S.ForeColor = Desi.Color_Borders;
                Rect_10_1_S.FontStyle = FontStyleEnum.border;
                Rect_10_1_S.RecordSet = WRS_JOB_CARD_TASK_REP;
                Rect_10_1_S.Id = task_table_num.ToString();
                Rect_10_1_S.AddAttribute("Visible", "signSuper_visible");
                CurrentTemplate.AddObject(Rect_10_1_S);


                // The next row starts one CommonMargin below Rect_2_1's bottom. All frames in a
                // row share ColumnHeigth3, so the row pitch is seven content rows plus one margin.
                task_table_Top = Rect_2_1.Bottom + Desi.CommonMargin;
            }
            // Starts a new page after the twentieth task row. The comment section that follows is
            // placed from HeaderHeight again rather than below the task rows.
            CurrentTemplate.addPage();

            #endregion

            #region comment

            // TempTop restarts at HeaderHeight, the same top title1 uses on the first page,
            // because the comments begin on the page opened by addPage.
            int TempTop = Desi.HeaderHeight;

            TalledorLabel title3 = Desi.GetTitlebig1(color.Color_Text1);
            title3.RecordSet = WRS_JOB_CARD_TASK_REP;
            title3.Id = "100";
            title3.Zorder = input_order + 3;
            title3.Index = 1;
            title3.Top = TempTop;
            title3.Left = TempLeft;
            title3.Width = TempWidth;
            title3.BackGroundType = BackGroundTypeEnum.transparent;
            title3.TextAlign = TextAlign.VCenter;
            title3.Visible = VisiblityEnum.visible;
            // The comments title is half of title1's enlarged height, which makes it two and a
            // half factory heights tall.
            title3.Height = title1.Height / 2;
            title3.Caption = "Comments";
            JobCardSelector.addBordure(CurrentTemplate, Desi, title3);
            CurrentTemplate.AddObject(title3);

            TempTop = title3.Bottom;


            #region comm table

            // Ten comment blocks with Ids "1" to "10" in JOB_CARDS_COMMENT. Each block is a title,
            // a frame and a text label, all created invisible and tied to the visible_edit field.
            for (int comm_table_num = 1; comm_table_num < 11; comm_table_num++)
            {
                // No Top or Height is assigned here. The Top_Title and Height_Title attributes
                // pair those properties with record fields, and the same attribute names go to
                // addBordure so its border uses the same fields as the title.
                TalledorLabel title4 = Desi.GetTitlebig1(color.Color_Text1);
                title4.Zorder = input_order + 3;
                title4.Index = 1;
                title4.Left = title3.Left;
                title4.Width = TempWidth;
                title4.BackGroundType = BackGroundTypeEnum.transparent;
                title4.TextAlign = TextAlign.VCenter;
                title4.FontStyle = FontStyleEnum.bolditalic;
                title4.Visible = VisiblityEnum.invisible;
                title4.Caption = "tag id";
                title4.RecordSet = WRS_JOB_CARD_COMM_REP;
                title4.Id = comm_table_num.ToString();
                title4.AddAttribute("Height", "Height_Title");
                title4.AddAttribute("Top", "Top_Title");
                title4.AddAttribute("Visible", "visible_edit");
                title4.AddAttribute("Caption", "TagID");
                JobCardSelector.addBordure(CurrentTemplate, Desi, title4, "visible_edit", "Top_Title", "Height_Title");
                CurrentTemplate.AddObject(title4);


                int ColumnWidth4 = TempWidth;

                int ColumnLeft4 = title3.Left;

                // The frame has a width and left edge but no Top or Height. These are paired with
                // the Top_Comm and Height_Comm fields through attributes.
                TalledorLabel Rect_3_1_4 = new TalledorLabel();
                Rect_3_1_4.Zorder = input_order + 1;
                Rect_3_1_4.Width = ColumnWidth4;
                Rect_3_1_4.Left = ColumnLeft4;
                Rect_3_1_4.Visible = VisiblityEnum.invisible;
                Rect_3_1_4.ForeColor = Desi.Color_Borders;
                Rect_3_1_4.FontStyle = FontStyleEnum.border;
                Rect_3_1_4.RecordSet = WRS_JOB_CARD_COMM_REP;
                Rect_3_1_4.Id = comm_table_num.ToString();
                Rect_3_1_4.AddAttribute("Visible", "visible_edit");
                Rect_3_1_4.AddAttribute("Height", "Height_Comm");
                Rect_3_1_4.AddAttribute("Top", "Top_Comm");
                CurrentTemplate.AddObject(Rect_3_1_4);

                TalledorLabel Cell3_4 = Desi.GetContentjobreport(color.Color_Text1);
                // Drawn at +5, above both the frame at +1 and the title at +3.
                Cell3_4.Zorder = input_order + 5;
                // The top is computed from Rect_3_1_4.Top, which is not assigned in this method,
                // so the result depends on the frame's initial Top. The Top_Comm_Txt attribute
                // gives the text its own top field, and the width leaves one CommonMargin on each
                // side of the frame.
                Cell3_4.Top = Rect_3_1_4.Top + Desi.ElementSpacing;
                Cell3_4.Width = Rect_3_1_4.Width - Desi.CommonMargin * 2;
                Cell3_4.Left = Rect_3_1_4.Left + Desi.CommonMargin;
                Cell3_4.BackColor = "255255100";
                Cell3_4.BackGroundType = BackGroundTypeEnum.transparent;
                Cell3_4.TextAlign = TextAlign.Center;
                Cell3_4.Visible = VisiblityEnum.invisible;
                Cell3_4.FontStyle = FontStyleEnum.bold;
                Cell3_4.Caption = "Commentaires ";
                Cell3_4.RecordSet = WRS_JOB_CARD_COMM_REP;
                Cell3_4.Id = comm_table_num.ToString();
                Cell3_4.AddAttribute("Caption", "MessageReport");
                Cell3_4.AddAttribute("Height", "Height_Comm_Txt");
                Cell3_4.AddAttribute("Top", "Top_Comm_Txt");
                Cell3_4.AddAttribute("Visible", "visible_edit");
                CurrentTemplate.AddObject(Cell3_4);

                TempTop = Rect_3_1_4.Bottom;
            }
            #endregion

            // Writes the finished template, all pages included, to ServicesBuilder.OutPutFolder.
            // It runs only after both loops and the page break have been added, so the saved
            // template holds every object created above.
            CurrentTemplate.SaveMultiPage(ServicesBuilder.OutPutFolder);

            #endregion
        }
    }
}
