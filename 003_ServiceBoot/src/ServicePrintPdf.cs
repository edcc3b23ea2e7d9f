/*
 * Builds the page-layout templates for four service print pages, each saved as its own file with a
 * header, a separator line and a boxed footer. Create sets up four record sets and one shared set
 * of picture and label objects, then calls Generate once per page with that page's width, height
 * and page enum. Generate reuses the same static objects for every page: it sets each object's
 * position and size from the page dimensions, adds it to a fresh Template and saves that template.
 * Create must run before Generate, and each Generate call overwrites the positions left by the one
 * before.
 */
using System.IO;
using MRO.CORE;

namespace ServiceBoot
{
    class ServicePrintPdf
    {
        /// <summary>
        /// Base font size, also the height of a one-line label; two-line labels such as the
        /// subtitle and header disclaimer use twice this value.
        /// </summary>
        static int BASESIZE = 11;
        /// <summary>
        /// Font size and label height for the two centred title lines.
        /// </summary>
        static int TITLESIZE = 13;
        /// <summary>
        /// Logo height; Generate also places the header separator at this value plus the designer's
        /// CommonMargin.
        /// </summary>
        static int p_HeaderHeight = 100;
        /// <summary>
        /// Width of the logo in the left header column.
        /// </summary>
        static int p_LeftWidth = 112;
        /// <summary>
        /// Width kept free on each side of the centred title column: the titles start this far past
        /// the left margin and the right-hand date block starts this far before the right margin.
        /// </summary>
        static int p_RightWidth = 170;
        /// <summary>
        /// Together with p_MarginPrinter, sets how far above the page bottom the footer table
        /// starts.
        /// </summary>
        static int p_HeightFooter = 41;
        /// <summary>
        /// Page margin on the left, right and bottom. Generate subtracts it twice from the page
        /// width to get the usable width.
        /// </summary>
        static int p_MarginPrinter = 28;

        /// <summary>
        /// Header data set, written with AddOrUpdate and keyed on "id"; the bound header and footer
        /// labels point at it with Id "0".
        /// </summary>
        static TalledorRecordSet p_RS;
        /// <summary>
        /// Free text set, written with AddOnly and no record key; the hidden p_Text label reads
        /// each text element's geometry and style from its columns.
        /// </summary>
        static TalledorRecordSet p_RSText;
        static TalledorRecordSet p_RSPicture;
        /// <summary>
        /// Holds the disclaimer texts used by the header disclaimer and the footer disclaimer.
        /// </summary>
        static TalledorRecordSet p_RSPdfPrint;

        static TalledorPicture p_P4Logo;
        static TalledorLabel p_LblTitleCusType;
        static TalledorLabel p_LblTitleRef;
        static TalledorLabel p_LblSubTitle;
        static TalledorLabel p_DateRev;
        static TalledorLabel p_DateRevData;
        static TalledorLabel p_CusType;
        static TalledorLabel p_CusTypeData;
        static TalledorLabel p_Disclam;
        static TalledorLabel p_Effect;
        static TalledorLabel p_EffectData;
        static TalledorLabel p_Sep;
        static TalledorLabel p_Text;

        static TalledorLabel p_DateCurrent;
        static TalledorLabel p_DateCurrentData;
        static TalledorLabel p_Pagination;
        static TalledorLabel p_Disclaimer;

        static TalledorLabel p_TableTop;
        static TalledorLabel p_TableMiddle;
        static TalledorLabel p_TableFooter;
        static TalledorLabel p_TableLeft;
        static TalledorLabel p_TableCenter;
        static TalledorLabel p_TableRight;

        /// <summary>
        /// Configures every record set and display object once with settings that do not depend on
        /// page size, then produces the four page templates. Generate only changes position and
        /// size, so font, colour, caption and binding changes made here apply to every page.
        /// </summary>
        public static void Create(DeviceDesigner i_Designer)
        {
            p_RS = new TalledorRecordSet();
            p_RS.Name = "MASTER_PAGE";
            p_RS.Mode = FileModeEnum.AddOrUpdate;
            p_RS.RecordKey = "id";

            p_RSText = new TalledorRecordSet();
            p_RSText.Name = "TEXT_TEXT";
            p_RSText.Mode = FileModeEnum.AddOnly;
            // NbStep is set to the largest int before it is used as the padding value below.
            p_RSText.NbStep = int.MaxValue;
            // In on-line update mode the padding takes the NbStep value (int.MaxValue); in every
            // other launch mode it is 0.
            if (Ressources.SelectedMode == LaunchModeEnum.OnLineUpdate)
            {
                p_RSText.Padding = p_RSText.NbStep;
            }
            else
            {
                p_RSText.Padding = 0;
            }

            p_RSPicture = new TalledorRecordSet();
            p_RSPicture.Name = "TEXT_PICTURE";
            p_RSPicture.Mode = FileModeEnum.AddOrUpdate;
            p_RSPicture.RecordKey = "id";

            p_RSPdfPrint = new TalledorRecordSet();
            p_RSPdfPrint.Name = "PDF_PRINT";
            p_RSPdfPrint.Mode = FileModeEnum.AddOrUpdate;
            p_RSPdfPrint.RecordKey = "id";

            p_P4Logo = new TalledorPicture();
            p_P4Logo.Zorder = 11;
            p_P4Logo.BackGroundType = BackGroundTypeEnum.opaque;
            p_P4Logo.Visible = VisiblityEnum.visible;
            // Only the logo's Top is set here; Generate sets its height, width and left edge for
            // each page.
            p_P4Logo.Top = i_Designer.ElementSpacing;
            p_P4Logo.FilePath = Path.Combine(i_Designer.OutputPath, "print_4logo.apx");

            // Both title lines come from the designer's PDF title factory in the second header
            // colour, then get size, font and binding overrides.
            p_LblTitleCusType = i_Designer.GetTitle_pdf(i_Designer.COlor_Header2);
            p_LblTitleCusType.Index = 0;
            p_LblTitleCusType.Zorder = 10;
            p_LblTitleCusType.Visible = VisiblityEnum.visible;
            p_LblTitleCusType.TextAlign = TextAlign.Center;
            p_LblTitleCusType.Height = TITLESIZE;
            p_LblTitleCusType.Caption = "??";
            p_LblTitleCusType.FontSize = TITLESIZE;
            p_LblTitleCusType.FontStyle = FontStyleEnum.bold;
            p_LblTitleCusType.RecordSet = p_RS;
            p_LblTitleCusType.Id = "0";
            // Pairs the label's Caption property with the PRN_CusType column of the header set,
            // the same column p_CusTypeData uses.
            p_LblTitleCusType.AddAttribute("Caption", "PRN_CusType");

            p_LblTitleRef = i_Designer.GetTitle_pdf(i_Designer.COlor_Header2);
            p_LblTitleRef.Index = 0;
            p_LblTitleRef.Zorder = 10;
            p_LblTitleRef.Visible = VisiblityEnum.visible;
            p_LblTitleRef.TextAlign = TextAlign.Center;
            p_LblTitleRef.Height = TITLESIZE;
            p_LblTitleRef.Caption = "??";
            p_LblTitleRef.FontSize = TITLESIZE;
            p_LblTitleRef.FontStyle = FontStyleEnum.bold;
            p_LblTitleRef.RecordSet = p_RS;
            p_LblTitleRef.Id = "0";
            p_LblTitleRef.AddAttribute("Caption", "PRN_Ref");

            // The subtitle is two base lines high, so a caption that wraps still fits above the
            // disclaimer placed under it.
            p_LblSubTitle = i_Designer.GetTitle2(i_Designer.Color_Label);
            p_LblSubTitle.Index = 0;
            p_LblSubTitle.Zorder = 10;
            p_LblSubTitle.Visible = VisiblityEnum.visible;
            p_LblSubTitle.TextAlign = TextAlign.Center;
            p_LblSubTitle.Height = BASESIZE * 2;
            p_LblSubTitle.Caption = "??";
            p_LblSubTitle.FontSize = BASESIZE;
            p_LblSubTitle.RecordSet = p_RS;
            p_LblSubTitle.Id = "0";
            p_LblSubTitle.AddAttribute("Caption", "Subtitle");

            p_DateRev = new TalledorLabel();
            p_DateRev.Index = 0;
            p_DateRev.Zorder = 10;
            p_DateRev.Visible = VisiblityEnum.visible;
            p_DateRev.TextAlign = TextAlign.LeftAligned;
            p_DateRev.Width = 100;
            p_DateRev.Height = BASESIZE;
            p_DateRev.Caption = "Revision Date :";
            p_DateRev.FontSize = BASESIZE;

            p_DateRevData = new TalledorLabel();
            p_DateRevData.Index = 0;
            p_DateRevData.Zorder = 10;
            p_DateRevData.Visible = VisiblityEnum.visible;
            p_DateRevData.TextAlign = TextAlign.LeftAligned;
            p_DateRevData.Width = 100;
            p_DateRevData.Height = BASESIZE;
            p_DateRevData.Caption = "??";
            p_DateRevData.FontSize = BASESIZE;
            p_DateRevData.RecordSet = p_RS;
            p_DateRevData.Id = "0";
            p_DateRevData.AddAttribute("Caption", "PRN_ManualRevDate");

            p_CusType = new TalledorLabel();
            p_CusType.Index = 0;
            p_CusType.Zorder = 10;
            p_CusType.Visible = VisiblityEnum.visible;
            p_CusType.TextAlign = TextAlign.LeftAligned;
            // The customer-type label and its value copy their widths from the revision-date pair,
            // so both rows have the same column widths.
            p_CusType.Width = p_DateRev.Width;
            p_CusType.Height = BASESIZE;
            p_CusType.Caption = "Customer Type :";
            p_CusType.FontSize = BASESIZE;

            p_CusTypeData = new TalledorLabel();
            p_CusTypeData.Index = 0;
            p_CusTypeData.Zorder = 10;
            p_CusTypeData.Visible = VisiblityEnum.visible;
            p_CusTypeData.TextAlign = TextAlign.LeftAligned;
            p_CusTypeData.Width = p_DateRevData.Width;
            p_CusTypeData.Height = BASESIZE;
            p_CusTypeData.Caption = "??";
            p_CusTypeData.FontSize = BASESIZE;
            p_CusTypeData.RecordSet = p_RS;
            p_CusTypeData.Id = "0";
            p_CusTypeData.AddAttribute("Caption", "PRN_CusType");

            p_Disclam = new TalledorLabel();
            p_Disclam.Index = 0;
            p_Disclam.Zorder = 10;
            p_Disclam.Visible = VisiblityEnum.visible;
            p_Disclam.TextAlign = TextAlign.LeftAligned;
            p_Disclam.Height = BASESIZE * 2;
            p_Disclam.Caption = "??";
            p_Disclam.FontSize = BASESIZE;
            // Bound to the PDF print set instead of the header set, using its Disclaimer_Header
            // column.
            p_Disclam.RecordSet = p_RSPdfPrint;
            p_Disclam.Id = "0";
            p_Disclam.AddAttribute("Caption", "Disclaimer_Header");

            p_Effect = new TalledorLabel();
            p_Effect.Index = 0;
            p_Effect.Zorder = 10;
            p_Effect.Visible = VisiblityEnum.visible;
            p_Effect.TextAlign = TextAlign.LeftAligned;
            p_Effect.Width = 110;
            p_Effect.Height = BASESIZE;
            p_Effect.Caption = "Effect Filter :";
            p_Effect.FontSize = BASESIZE;

            p_EffectData = new TalledorLabel();
            p_EffectData.Index = 0;
            p_EffectData.Zorder = 10;
            p_EffectData.Visible = VisiblityEnum.visible;
            p_EffectData.TextAlign = TextAlign.LeftAligned;
            p_EffectData.Height = BASESIZE;
            p_EffectData.Caption = "??";
            p_EffectData.FontSize = BASESIZE;
            p_EffectData.RecordSet = p_RS;
            p_EffectData.Id = "0";
            p_EffectData.AddAttribute("Caption", "PRN_EffectFilter");

            // A 1-pixel opaque bar in the header colour that acts as the horizontal line under the
            // header; Generate gives it its width.
            p_Sep = new TalledorLabel();
            p_Sep.Index = 0;
            p_Sep.Zorder = 0;
            p_Sep.Visible = VisiblityEnum.visible;
            p_Sep.BackGroundType = BackGroundTypeEnum.opaque;
            p_Sep.BackColor = i_Designer.COlor_Header2;
            p_Sep.Height = 1;

            // Hidden label with no position of its own. Each property, from geometry, font and
            // colours to action, process, page name, z-order and visibility, is paired with a
            // column of TEXT_TEXT.
            p_Text = new TalledorLabel();
            p_Text.Visible = VisiblityEnum.invisible;
            p_Text.RecordSet = p_RSText;
            p_Text.AddAttribute("Caption", "caption");
            p_Text.AddAttribute("Left", "left");
            p_Text.AddAttribute("Top", "top");
            p_Text.AddAttribute("Width", "width");
            p_Text.AddAttribute("Height", "height");
            p_Text.AddAttribute("FontName", "fontname");
            p_Text.AddAttribute("FontSize", "fontsize");
            p_Text.AddAttribute("FontStyle", "fontstyle");
            p_Text.AddAttribute("TextAlign", "textalign");
            p_Text.AddAttribute("ForeColor", "forecolor");
            p_Text.AddAttribute("BackColor", "backcolor");
            p_Text.AddAttribute("BackgroundType", "backgroundtype");
            p_Text.AddAttribute("Action", "action");
            p_Text.AddAttribute("ServiceName", "process");
            p_Text.AddAttribute("PageName", "senderid");
            p_Text.AddAttribute("Z-Order", "zorder");
            p_Text.AddAttribute("Visible", "visible");

            // The next three bars are 1 pixel high and form the footer box's horizontal lines. The
            // three after them are 1 pixel wide and form its vertical lines. Generate sets their
            // lengths from the page size.
            p_TableTop = new TalledorLabel();
            p_TableTop.Index = 0;
            p_TableTop.Zorder = 0;
            p_TableTop.Visible = VisiblityEnum.visible;
            p_TableTop.BackGroundType = BackGroundTypeEnum.opaque;
            p_TableTop.BackColor = i_Designer.COlor_Header2;
            p_TableTop.Height = 1;

            p_TableMiddle = new TalledorLabel();
            p_TableMiddle.Index = 0;
            p_TableMiddle.Zorder = 0;
            p_TableMiddle.Visible = VisiblityEnum.visible;
            p_TableMiddle.BackGroundType = BackGroundTypeEnum.opaque;
            p_TableMiddle.BackColor = i_Designer.COlor_Header2;
            p_TableMiddle.Height = 1;

            p_TableFooter = new TalledorLabel();
            p_TableFooter.Index = 0;
            p_TableFooter.Zorder = 0;
            p_TableFooter.Visible = VisiblityEnum.visible;
            p_TableFooter.BackGroundType = BackGroundTypeEnum.opaque;
            p_TableFooter.BackColor = i_Designer.COlor_Header2;
            p_TableFooter.Height = 1;

            p_TableLeft = new TalledorLabel();
            p_TableLeft.Index = 0;
            p_TableLeft.Zorder = 0;
            p_TableLeft.Visible = VisiblityEnum.visible;
            p_TableLeft.BackGroundType = BackGroundTypeEnum.opaque;
            p_TableLeft.BackColor = i_Designer.COlor_Header2;
            p_TableLeft.Width = 1;

            p_TableCenter = new TalledorLabel();
            p_TableCenter.Index = 0;
            p_TableCenter.Zorder = 0;
            p_TableCenter.Visible = VisiblityEnum.visible;
            p_TableCenter.BackGroundType = BackGroundTypeEnum.opaque;
            p_TableCenter.BackColor = i_Designer.COlor_Header2;
            p_TableCenter.Width = 1;

            p_TableRight = new TalledorLabel();
            p_TableRight.Index = 0;
            p_TableRight.Zorder = 0;
            p_TableRight.Visible = VisiblityEnum.visible;
            p_TableRight.BackGroundType = BackGroundTypeEnum.opaque;
            p_TableRight.BackColor = i_Designer.COlor_Header2;
            p_TableRight.Width = 1;

            p_DateCurrent = new TalledorLabel();
            p_DateCurrent.Index = 0;
            p_DateCurrent.Zorder = 10;
            p_DateCurrent.Visible = VisiblityEnum.visible;
            p_DateCurrent.TextAlign = TextAlign.LeftAligned;
            p_DateCurrent.Width = 80;
            p_DateCurrent.Height = BASESIZE;
            p_DateCurrent.Caption = "Print Date :";
            p_DateCurrent.FontSize = BASESIZE;

            p_DateCurrentData = new TalledorLabel();
            p_DateCurrentData.Index = 0;
            p_DateCurrentData.Zorder = 10;
            p_DateCurrentData.Visible = VisiblityEnum.visible;
            p_DateCurrentData.TextAlign = TextAlign.LeftAligned;
            p_DateCurrentData.Width = 109;
            p_DateCurrentData.Height = BASESIZE;
            p_DateCurrentData.Caption = "??";
            p_DateCurrentData.FontSize = BASESIZE;
            p_DateCurrentData.RecordSet = p_RS;
            p_DateCurrentData.Id = "0";
            p_DateCurrentData.AddAttribute("Caption", "CurrentDate");

            // Unlike the other footer values, the page-number label has no record set binding; its
            // caption is the fixed token "{$PAGIGNATION}".
            p_Pagination = new TalledorLabel();
            p_Pagination.Index = 0;
            p_Pagination.Zorder = 10;
            p_Pagination.Visible = VisiblityEnum.visible;
            p_Pagination.TextAlign = TextAlign.Center;
            p_Pagination.Width = 105;
            p_Pagination.Height = BASESIZE;
            p_Pagination.Caption = "{$PAGIGNATION}";
            p_Pagination.FontSize = BASESIZE;

            p_Disclaimer = new TalledorLabel();
            p_Disclaimer.Index = 0;
            p_Disclaimer.Zorder = 10;
            p_Disclaimer.Visible = VisiblityEnum.visible;
            p_Disclaimer.TextAlign = TextAlign.LeftAligned;
            p_Disclaimer.Height = BASESIZE;
            // Generate replaces this width with the page's usable width minus 5.
            p_Disclaimer.Width  = 448;
            p_Disclaimer.Caption = "??";
            p_Disclaimer.FontSize = BASESIZE;
            p_Disclaimer.RecordSet = p_RSPdfPrint;
            p_Disclaimer.Id = "0";
            p_Disclaimer.AddAttribute("Caption", "Disclaimer");

            // The first and third calls use the same two sizes with width and height swapped, as
            // do the second and fourth, giving one portrait and one landscape page at each size.
            // Each enum value becomes the template's page number.
            Generate(i_Designer, 794, 1123, ServicePageEnum.ADMSRV_21_RTCONFIG_CQ);
            Generate(i_Designer, 1123, 1587, ServicePageEnum.ADMSRV_25_CRITICALBOM_CQ);
            Generate(i_Designer, 1123, 794, ServicePageEnum.ADMSRV_23_WHERUSED_CQ);
            Generate(i_Designer, 1587, 1123, ServicePageEnum.ADMSRV_27_COMPARETOOL_CQ);
        }

        /// <summary>
        /// Lays out the shared objects for one page size and saves the result as a template. Each
        /// position depends on objects placed before it, so the order of the steps matters; moving
        /// a step ahead of the one it reads from gives it a stale value from the previous page.
        /// </summary>
        private static void Generate(DeviceDesigner i_Designer, int i_Width, int i_Height, ServicePageEnum i_TemplateName)
        {
            // Worked example for 794 x 1123: width = 794 - 56 = 738, colSep = 28 + 170 = 198,
            // widthSep = 738 - 340 = 398 and rightSep = 198 + 398 = 596. The title column spans
            // 198 to 596, and the date block starts at 596.
            int width = i_Width - (2 * p_MarginPrinter);
            int colSep = p_MarginPrinter + p_RightWidth;
            int widthSep = width - (2 * p_RightWidth);
            int rightSep = colSep + widthSep;

            Template l_Template = new Template();
            l_Template.PageNbr = (int)i_TemplateName;
            // All four record sets are registered on every template, whichever objects on the page
            // use them.
            l_Template.AddRecordset(p_RS);
            l_Template.AddRecordset(p_RSText);
            l_Template.AddRecordset(p_RSPicture);
            l_Template.AddRecordset(p_RSPdfPrint);

            p_P4Logo.Height = p_HeaderHeight;
            p_P4Logo.Width = p_LeftWidth;
            p_P4Logo.Left = p_MarginPrinter;
            l_Template.AddObject(p_P4Logo);

            p_LblTitleCusType.Left = colSep;
            p_LblTitleCusType.Top = i_Designer.CommonMargin;
            p_LblTitleCusType.Width = widthSep;
            l_Template.AddObject(p_LblTitleCusType);

            p_LblTitleRef.Left = colSep;
            // Each title line is stacked under the previous object's Bottom, so the subtitle
            // follows the reference line with a 5-pixel gap.
            p_LblTitleRef.Top = p_LblTitleCusType.Bottom;
            p_LblTitleRef.Width = widthSep;
            l_Template.AddObject(p_LblTitleRef);

            p_LblSubTitle.Left = colSep;
            p_LblSubTitle.Top = p_LblTitleRef.Bottom + 5;
            p_LblSubTitle.Width = widthSep;
            l_Template.AddObject(p_LblSubTitle);

            p_DateRev.Left = rightSep;
            // The date block is shifted 2 pixels below the first title line; its value label
            // starts 3 pixels to the right of the caption label.
            p_DateRev.Top = p_LblTitleCusType.Top + 2;
            l_Template.AddObject(p_DateRev);

            p_DateRevData.Left = p_DateRev.Right + 3;
            p_DateRevData.Top = p_DateRev.Top;
            l_Template.AddObject(p_DateRevData);

            p_CusType.Left = rightSep;
            p_CusType.Top = p_LblTitleRef.Top + 2;

            p_CusTypeData.Left = p_CusType.Right + 3;
            p_CusTypeData.Top = p_CusType.Top;

            p_Disclam.Left = p_MarginPrinter;
            p_Disclam.Top = p_LblSubTitle.Bottom;
            p_Disclam.Width = width;
            l_Template.AddObject(p_Disclam);

            p_Effect.Left = p_MarginPrinter;
            p_Effect.Top = p_Disclam.Bottom + 5;
            l_Template.AddObject(p_Effect);

            p_EffectData.Left = p_Effect.Right + 3;
            p_EffectData.Top = p_Effect.Top;
            // The value width is the usable width less the caption width. Its left edge is 3
            // pixels past the caption, so the two together extend 3 pixels beyond the usable
            // width.
            p_EffectData.Width = width - p_Effect.Width;
            l_Template.AddObject(p_EffectData);

            p_Sep.Left = p_MarginPrinter;
            // The separator is placed from the logo height, not from the text stacked above it, so
            // it stays at the same height on every page.
            p_Sep.Top = p_HeaderHeight + i_Designer.CommonMargin;
            p_Sep.Width = width;
            l_Template.AddObject(p_Sep);

            // The text label keeps no position of its own, because its geometry columns are bound
            // to TEXT_TEXT.
            l_Template.AddObject(p_Text);

            p_TableTop.Left = p_MarginPrinter;
            // For a 1123-high page the footer box's top line lands at 1123 - 41 - 28 = 1054.
            p_TableTop.Top = i_Height - p_HeightFooter - p_MarginPrinter;
            p_TableTop.Width = width;
            l_Template.AddObject(p_TableTop);

            p_TableMiddle.Left = p_MarginPrinter;
            // The middle line sits one text row plus 10 pixels lower: 1054 + 11 + 10 = 1075 on
            // that page.
            p_TableMiddle.Top = p_TableTop.Top + BASESIZE + 10;
            p_TableMiddle.Width = width;
            l_Template.AddObject(p_TableMiddle);

            // The inner vertical line is 110 pixels in from the right margin, at 794 - 28 - 110 =
            // 656 on the 794-wide page. It divides the first row into the print date on the left
            // and the page number on the right.
            p_TableCenter.Left = i_Width - p_MarginPrinter  - 110;
            p_TableCenter.Top = p_TableTop.Top;
            // The inner line runs only from the top line down to the middle line, so it splits
            // just the first row. It must be set after p_TableMiddle.
            p_TableCenter.Height = p_TableMiddle.Bottom - p_TableTop.Top - 1;
            l_Template.AddObject(p_TableCenter);

            p_TableFooter.Left = p_MarginPrinter;
            // The bottom line follows the inner line's Bottom plus one text row and 9 pixels, so
            // p_TableCenter must already have its height.
            p_TableFooter.Top = p_TableCenter.Bottom + BASESIZE + 9 ;
            p_TableFooter.Width = width;
            l_Template.AddObject(p_TableFooter);

            p_TableLeft.Left = p_MarginPrinter;
            p_TableLeft.Top = p_TableTop.Top;
            // The outer vertical lines span from the top line to the bottom line's Bottom. That is
            // why they come after p_TableFooter.
            p_TableLeft.Height = p_TableFooter.Bottom - p_TableTop.Top - 1;
            l_Template.AddObject(p_TableLeft);

            // The right edge is placed at the margin itself, at the right end of the usable width.
            p_TableRight.Left = i_Width - p_MarginPrinter;
            p_TableRight.Top = p_TableTop.Top;
            p_TableRight.Height = p_TableFooter.Bottom - p_TableTop.Top - 1;
            l_Template.AddObject(p_TableRight);

            p_DateCurrent.Left = p_TableLeft.Right + 2;
            // Footer texts sit 6 pixels below the line above them and 2 pixels right of their left
            // border.
            p_DateCurrent.Top = p_TableTop.Bottom + 6;
            l_Template.AddObject(p_DateCurrent);

            p_DateCurrentData.Left = p_DateCurrent.Right + 2;
            p_DateCurrentData.Top = p_TableTop.Bottom + 6;
            l_Template.AddObject(p_DateCurrentData);

            p_Pagination.Left = p_TableCenter.Right + 2;
            p_Pagination.Top = p_TableTop.Bottom + 6;
            l_Template.AddObject(p_Pagination);

            p_Disclaimer.Left = p_TableLeft.Right + 2;
            // The footer disclaimer fills the second row, below the middle line, and is 5 pixels
            // narrower than the box.
            p_Disclaimer.Top = p_TableMiddle.Bottom + 6;
            p_Disclaimer.Width = width - 5;
            l_Template.AddObject(p_Disclaimer);

            // Each call writes one template into the builder's output folder, identified by the
            // page number set above.
            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
}
