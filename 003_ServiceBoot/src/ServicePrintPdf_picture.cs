/*
 * Generates four printable page templates that share one header, one picture area and one footer
 * table. Create builds four recordsets, plus every label and picture once, into static fields,
 * then calls Generate for four width-and-height pairs. Generate works out positions from the page
 * size and the layout constants, moves those same shared objects into place, adds them to a new
 * template and saves it. Generate relies on the fields Create has filled, and each call overwrites
 * the positions left by the previous one. Each "??" caption is paired with a binding to a field of
 * MASTER_PAGE, Pic_List or PDF_PRINT.
 */
using System;
using MRO.CORE;
using System.IO;
namespace ServiceBoot
{
	#region class ServicePrintPdf_picture
	internal class ServicePrintPdf_picture
	{
		/*************************************************************/
		#region private data
		static private int BASESIZE = 11;
		/// <summary>
		/// Font sizes are also used as heights: titles are TITLESIZE tall, most text rows BASESIZE
		/// tall, and two-row labels BASESIZE * 2.
		/// </summary>
		static private int TITLESIZE = 16;
		/// <summary>
		/// Layout constants in page units: p_LeftWidth sets the logo width, p_RightWidth is
		/// reserved on both sides of the centred title column, and p_MarginPrinter is the margin on
		/// each page edge.
		/// </summary>
		static private int p_HeaderHeight = 100;
		static private int p_LeftWidth = 112;
		static private int p_RightWidth = 190;
		static private int p_HeightFooter = 41 ;
		static private int p_MarginPrinter = 28 ;
		#endregion
		/*************************************************************/
		#region private and protectes fileds

		static TalledorRecordSet p_RS;
		/// <summary>
		/// Created in Create and added to every generated template; labels bind their captions to
		/// fields in these recordsets.
		/// </summary>
		static TalledorRecordSet p_RSText;
		static TalledorRecordSet p_RSPicture;
		static TalledorRecordSet p_RSPdfPrint;

		/// <summary>
		/// Shared layout objects: each is configured once in Create and only moved by Generate, so
		/// the same instance is added to all four templates.
		/// </summary>
		static TalledorPicture p_P4Logo;
		static TalledorPicture p_Pic;
		static TalledorLabel p_LblTitleCusType;
		static TalledorLabel p_LblTitleRef;
		static TalledorLabel p_LblSubTitle;
		static TalledorLabel p_DateRev;
		static TalledorLabel p_DateRevData;
		static TalledorLabel p_CusType;
		static TalledorLabel p_CusTypeData;
		static TalledorLabel p_Disclaim;

		static TalledorLabel p_Effect;
		static TalledorLabel p_EffectData;

		static TalledorLabel p_Sep;
		static TalledorLabel p_PicText;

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
		#endregion
		/*************************************************************/
		#region public services
		public static void Create(DeviceDesigner i_Designer)
		{
			#region  recordsets
			p_RS = new TalledorRecordSet();
			p_RS.Name = "MASTER_PAGE";
			p_RS.Mode = (int)RsModeEnum.RsByField;
			p_RS.RecordKey = "id";

			p_RSText = new TalledorRecordSet();
			p_RSText.Name = "TEXT_TEXT";
			p_RSText.Mode = (int)RsModeEnum.StringSerializable;
			// NbStep is set to int.MaxValue; Padding copies it only when the launch mode is
			// OnLineUpdate and is 0 otherwise.
			p_RSText.NbStep = int.MaxValue;
			if (Ressources.SelectedMode ==LaunchModeEnum.OnLineUpdate )
				p_RSText.Padding = p_RSText.NbStep;
			else
				p_RSText.Padding = 0;

            p_RSPicture = new TalledorRecordSet();
			p_RSPicture.Name = "Pic_List";
			p_RSPicture.Mode = (int)RsModeEnum.RsByField;
			p_RSPicture.RecordKey = "id";

			p_RSPdfPrint= new TalledorRecordSet();
			p_RSPdfPrint.Name = "PDF_PRINT";
			p_RSPdfPrint.Mode = (int)RsModeEnum.RsByField;
			p_RSPdfPrint.RecordKey = "id";
			#endregion
			#region label and pics
			// The picture's left edge is 28, the same value as p_MarginPrinter, but the two are
			// separate variables.
			int LeftDisTance = 28 ;
			p_P4Logo = new TalledorPicture();
			p_P4Logo.Zorder = 11;
			p_P4Logo.BackGroundType = BackGroundTypeEnum.opaque;
			p_P4Logo.Visible = VisiblityEnum.visible;
			p_P4Logo.Top = i_Designer.ElementSpacing;
			// The logo file is looked up under the designer's output path; its Top is fixed here,
			// while its size and Left are set for each page in Generate.
			p_P4Logo.FilePath = Path.Combine(i_Designer.OutputPath,"print_4logo.apx");

			// The two title labels differ only in the MASTER_PAGE field bound to their caption:
			// PRN_CusType here and PRN_Ref below.
			p_LblTitleCusType = i_Designer.GetTitle_pdf(i_Designer.COlor_Header2);
			p_LblTitleCusType.Index = 0;
			p_LblTitleCusType.Zorder = 10;
			p_LblTitleCusType.Visible = VisiblityEnum.visible;
			p_LblTitleCusType.TextAlign  = TextAlign.Center;
			p_LblTitleCusType.Height = TITLESIZE;
			p_LblTitleCusType.Caption = "??";
			p_LblTitleCusType.FontSize = TITLESIZE;
			p_LblTitleCusType.FontStyle = FontStyleEnum.bold;
			p_LblTitleCusType.RecordSet = p_RS;
			p_LblTitleCusType.Id = "0";
			p_LblTitleCusType.AddAttribute("Caption", "PRN_CusType");

			p_LblTitleRef = i_Designer.GetTitle_pdf(i_Designer.COlor_Header2);
			p_LblTitleRef.Index = 0;
			p_LblTitleRef.Zorder = 10;
			p_LblTitleRef.Visible = VisiblityEnum.visible;
			p_LblTitleRef.TextAlign  = TextAlign.Center;
			p_LblTitleRef.Height = TITLESIZE;
			p_LblTitleRef.Caption = "??";
			p_LblTitleRef.FontSize = TITLESIZE;
			p_LblTitleRef.FontStyle = FontStyleEnum.bold;
			p_LblTitleRef.RecordSet = p_RS;
			p_LblTitleRef.Id = "0";
			p_LblTitleRef.AddAttribute("Caption", "PRN_Ref");


			// The subtitle is built by GetTitle2 in the label colour and is two text rows high at
			// BASESIZE font.
			p_LblSubTitle= i_Designer.GetTitle2(i_Designer.Color_Label);
			p_LblSubTitle.Index = 0;
			p_LblSubTitle.Zorder = 10;
			p_LblSubTitle.Visible = VisiblityEnum.visible;
			p_LblSubTitle.TextAlign  = TextAlign.Center;
			p_LblSubTitle.Height = BASESIZE*2 ;
			p_LblSubTitle.Caption = "??";
			p_LblSubTitle.FontSize = BASESIZE;
			p_LblSubTitle.RecordSet = p_RS;
			p_LblSubTitle.Id = "0";
			p_LblSubTitle.AddAttribute("Caption", "Subtitle");

			// Fixed-text labels like this one have a literal caption and no recordset; each "Data"
			// partner binds Caption to a field and is placed three units to its right in Generate.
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
			p_DateRevData.Width = 102;
			p_DateRevData.Height = BASESIZE;
			p_DateRevData.Caption = "??";
			p_DateRevData.FontSize = BASESIZE;
			p_DateRevData.RecordSet = p_RS;
			p_DateRevData.Id = "0";
			p_DateRevData.AddAttribute("Caption" , "PRN_ManualRevDate");

			p_CusType = new TalledorLabel();
			p_CusType.Index = 0;
			p_CusType.Zorder = 10;
			p_CusType.Visible = VisiblityEnum.visible;
			p_CusType.TextAlign = TextAlign.LeftAligned;
			// Widths are copied from the revision-date pair so the two info rows line up in
			// columns.
			p_CusType.Width = p_DateRev.Width;
			p_CusType.Height = BASESIZE;
			p_CusType.Caption = "Customer Type :";
			p_CusType.FontSize = BASESIZE;

			p_CusTypeData  = new TalledorLabel();
			p_CusTypeData.Index = 0;
			p_CusTypeData.Zorder = 10;
			p_CusTypeData.Visible = VisiblityEnum.visible;
			p_CusTypeData.TextAlign = TextAlign.LeftAligned;
			p_CusTypeData.Width = p_DateRevData.Width;
			p_CusTypeData.Height = BASESIZE;
			p_CusTypeData.Caption = "??";
			p_CusTypeData.FontSize = BASESIZE;
			p_CusTypeData.RecordSet  = p_RS;
			p_CusTypeData.Id = "0";
			p_CusTypeData.AddAttribute( "Caption", "PRN_CusType");


			// Both the header disclaimer and the footer disclaimer read from PDF_PRINT; this
			// header one is two rows high and gets its width per page.
			p_Disclaim = new TalledorLabel();
			p_Disclaim.Index = 0;
			p_Disclaim.Zorder = 10;
			p_Disclaim.Visible = VisiblityEnum.visible;
			p_Disclaim.TextAlign = TextAlign.LeftAligned;
			p_Disclaim.Height = BASESIZE*2;
			p_Disclaim.Caption = "??";
			p_Disclaim.FontSize = BASESIZE;
			p_Disclaim.RecordSet  = p_RSPdfPrint;
			p_Disclaim.Id = "0";
			p_Disclaim.AddAttribute( "Caption", "Disclaimer_Header");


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
			p_EffectData.RecordSet  = p_RS;
			p_EffectData.Id = "0";
			p_EffectData.AddAttribute( "Caption", "PRN_EffectFilter");

			// A one-unit-high opaque rule in the header colour at z-order 0; the table rules below
			// use the same pattern, with either Height or Width set to 1.
			p_Sep = new TalledorLabel();
			p_Sep.Index = 0;
			p_Sep.Zorder = 0;
			p_Sep.Visible = VisiblityEnum.visible;
			p_Sep.BackGroundType = BackGroundTypeEnum.opaque;
			p_Sep.BackColor = i_Designer.COlor_Header2 ;
			p_Sep.Height = 1;

			// The picture and its caption bind to the pictureName and TextPicture fields of
			// Pic_List.
			p_Pic = new TalledorPicture();
			p_Pic.Zorder = 5;
			p_Pic.BackGroundType = BackGroundTypeEnum.opaque;
			p_Pic.Visible = VisiblityEnum.visible;
			p_Pic.Id = "0";
			p_Pic.Left = LeftDisTance ;
			p_Pic.RecordSet = p_RSPicture;
			p_Pic.AddAttribute("Picture", "pictureName" );

			p_PicText = new TalledorLabel();
			p_PicText.Index = 0;
			p_PicText.Zorder = 10;
			p_PicText.Visible = VisiblityEnum.visible;
			p_PicText.TextAlign = TextAlign.Center;
			p_PicText.Caption = "??";
			p_PicText.Left = p_Pic.Left ;
			p_PicText.FontSize = 13;
			// The caption area is three font heights tall, which is 39 units for the 13-unit font.
			p_PicText.Height = p_PicText.FontSize * 3 ;
			p_PicText.RecordSet  = p_RSPicture;
			p_PicText.Id = "0";
			p_PicText.AddAttribute( "Caption", "TextPicture");

			p_TableTop = new TalledorLabel();
			p_TableTop.Index = 0;
			p_TableTop.Zorder = 0;
			p_TableTop.Visible = VisiblityEnum.visible;
			p_TableTop.BackGroundType = BackGroundTypeEnum.opaque;
			p_TableTop.BackColor = i_Designer.COlor_Header2 ;
			p_TableTop.Height = 1;

			p_TableMiddle = new TalledorLabel();
			p_TableMiddle.Index = 0;
			p_TableMiddle.Zorder = 0;
			p_TableMiddle.Visible = VisiblityEnum.visible;
			p_TableMiddle.BackGroundType = BackGroundTypeEnum.opaque;
			p_TableMiddle.BackColor = i_Designer.COlor_Header2 ;
			p_TableMiddle.Height = 1;

			p_TableFooter = new TalledorLabel();
			p_TableFooter.Index = 0;
			p_TableFooter.Zorder = 0;
			p_TableFooter.Visible = VisiblityEnum.visible;
			p_TableFooter.BackGroundType = BackGroundTypeEnum.opaque;
			p_TableFooter.BackColor = i_Designer.COlor_Header2 ;
			p_TableFooter.Height = 1;

			p_TableLeft = new TalledorLabel();
			p_TableLeft.Index = 0;
			p_TableLeft.Zorder = 0;
			p_TableLeft.Visible = VisiblityEnum.visible;
			p_TableLeft.BackGroundType = BackGroundTypeEnum.opaque;
			p_TableLeft.BackColor = i_Designer.COlor_Header2 ;
			p_TableLeft.Width = 1;

			p_TableCenter = new TalledorLabel();
			p_TableCenter.Index = 0;
			p_TableCenter.Zorder = 0;
			p_TableCenter.Visible = VisiblityEnum.visible;
			p_TableCenter.BackGroundType = BackGroundTypeEnum.opaque;
			p_TableCenter.BackColor = i_Designer.COlor_Header2 ;
			p_TableCenter.Width = 1;

			p_TableRight = new TalledorLabel();
			p_TableRight.Index = 0;
			p_TableRight.Zorder = 0;
			p_TableRight.Visible = VisiblityEnum.visible;
			p_TableRight.BackGroundType = BackGroundTypeEnum.opaque;
			p_TableRight.BackColor = i_Designer.COlor_Header2 ;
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
			p_DateCurrentData.RecordSet  = p_RS;
			p_DateCurrentData.Id = "0";
			p_DateCurrentData.AddAttribute( "Caption", "CurrentDate");

			// Pagination has the fixed token caption {$PAGIGNATION} and, unlike the data labels,
			// no recordset binding.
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
			p_Disclaimer.Width = 448;
			p_Disclaimer.Caption = "??";
			p_Disclaimer.FontSize = BASESIZE;
			p_Disclaimer.RecordSet  = p_RSPdfPrint;
			p_Disclaimer.Id = "0";
			p_Disclaimer.AddAttribute( "Caption", "Disclaimer");

			#endregion

			//portrait
			Generate(i_Designer, 794, 1123, ServicePageEnum.PdfAndPictures);
			// In the third and fourth calls the width is larger than the height; each call saves
			// one template under its ServicePageEnum value.
			Generate(i_Designer, 1123, 1587, ServicePageEnum.PdfAndPictures3);
			Generate(i_Designer, 1123, 794, ServicePageEnum.PdfAndPictures2);
			Generate(i_Designer, 1587, 1123, ServicePageEnum.PdfAndPictures4);
		}
		#endregion
		/*************************************************************/
		#region private methods
		private static void Generate(DeviceDesigner i_Designer, int i_Width, int i_Height, ServicePageEnum i_TemplateName)
		{
			#region size locals
			// Worked numbers for the 794 by 1123 page: Pagewidth = 794 - 56 = 738,
			// ScreenScretchArea = 738 - 380 = 358, LabelLeft = 28 + 190 = 218 and RightInfoLeft =
			// 794 - 28 - 190 = 576.
			int Pagewidth = i_Width - 2 * p_MarginPrinter ;
			int ScreenScretchArea = Pagewidth - 2 * p_RightWidth;
			int LabelLeft = p_MarginPrinter + p_RightWidth ;
			int RightInfoLeft = i_Width - p_MarginPrinter - p_RightWidth ;
			#endregion

			// Each call starts a new template and adds all four recordsets before any objects.
			Template Template = new Template();
			Template.PageNbr = (int)i_TemplateName;
			Template.AddRecordset(p_RS);
			Template.AddRecordset(p_RSText);
			Template.AddRecordset(p_RSPicture);
			Template.AddRecordset(p_RSPdfPrint);

			// The logo fills the left header block at the left margin, p_LeftWidth wide and
			// p_HeaderHeight tall.
			p_P4Logo.Height = p_HeaderHeight;
			p_P4Logo.Width = p_LeftWidth;
			p_P4Logo.Left = p_MarginPrinter ;
			Template.AddObject(p_P4Logo);

			p_LblTitleCusType.Left = LabelLeft;
			p_LblTitleCusType.Top = i_Designer.CommonMargin;
			p_LblTitleCusType.Width = ScreenScretchArea ;
			Template.AddObject(p_LblTitleCusType);

			p_LblTitleRef.Left = LabelLeft ;
			// Each title is placed from the Bottom of the one set just before it, so changing the
			// order would use positions left over from the previous page size.
			p_LblTitleRef.Top = p_LblTitleCusType.Bottom;
			p_LblTitleRef.Width = ScreenScretchArea ;
			Template.AddObject(p_LblTitleRef);

			p_LblSubTitle.Left = LabelLeft ;
			p_LblSubTitle.Top = p_LblTitleRef.Bottom + 5 ;
			p_LblSubTitle.Width = ScreenScretchArea  ;
			Template.AddObject(p_LblSubTitle);

			p_DateRev.Left = RightInfoLeft ;
			// The info rows sit two units below the tops of their matching title rows, in the
			// reserved right column.
			p_DateRev.Top = p_LblTitleCusType.Top + 2 ;
			Template.AddObject(p_DateRev);

			p_DateRevData.Left =  p_DateRev.Right +3;
			p_DateRevData.Top = p_DateRev.Top ;
			Template.AddObject(p_DateRevData);

			p_CusType.Left = RightInfoLeft ;
			p_CusType.Top = p_LblTitleRef.Top + 2 ;

			p_CusTypeData.Left = p_CusType.Right +3;
			p_CusTypeData.Top = p_CusType.Top ;
			// The header disclaimer spans the full printable width from the left margin, directly
			// under the subtitle.
			p_Disclaim.Left = p_MarginPrinter;
			p_Disclaim.Top = p_LblSubTitle.Bottom;
			p_Disclaim.Width = Pagewidth ;
			Template.AddObject(p_Disclaim);

			p_Effect.Left = p_MarginPrinter;
			p_Effect.Top = p_Disclaim.Bottom + 5;
			Template.AddObject(p_Effect);
			p_EffectData.Left = p_Effect.Right + 3 ;
			p_EffectData.Top = p_Effect.Top ;
			// The effect value takes the remaining width: Pagewidth - 110, for example 628 on the
			// 794-wide page.
			p_EffectData.Width = Pagewidth - p_Effect.Width;
			Template.AddObject(p_EffectData);

			p_Sep.Left = p_MarginPrinter;
			// The separator's Top comes from the header height plus one margin, not from the title
			// stack above it.
			p_Sep.Top = p_HeaderHeight + i_Designer.CommonMargin ;
			p_Sep.Width = Pagewidth ;
			Template.AddObject(p_Sep);

			// The caption is placed above the footer band; for height 1123, Top = 1123 - 41 - 28 -
			// 39 - 13 = 1002.
			p_PicText.Top = i_Height - p_HeightFooter - p_MarginPrinter - p_PicText.Height - p_PicText.FontSize ;
			p_PicText.Width = Pagewidth ;
			Template.AddObject(p_PicText);

			// The picture fills the space up to the caption; for height 1123, Height = 1002 - 100
			// - 10 = 892, starting five units below the separator.
			p_Pic.Height = p_PicText.Top - p_HeaderHeight - 10;
			p_Pic.Width = Pagewidth ;
			p_Pic.Top = p_Sep.Bottom + 5 ;
			Template.AddObject(p_Pic);

			p_TableTop.Left = p_MarginPrinter;
			// The top rule of the footer table sits at the start of the footer band: 1123 - 41 -
			// 28 = 1054.
			p_TableTop.Top = i_Height - p_HeightFooter - p_MarginPrinter;
			p_TableTop.Width = Pagewidth;
			Template.AddObject(p_TableTop);

			p_TableMiddle.Left = p_MarginPrinter;
			// The middle rule is one text row plus 10 below the top rule: 1054 + 11 + 10 = 1075.
			p_TableMiddle.Top = p_TableTop.Top + BASESIZE + 10;
			p_TableMiddle.Width = Pagewidth;
			Template.AddObject(p_TableMiddle);

			// The centre divider sits 110 units left of the right margin (656 for width 794) and
			// spans only the upper row, from the top rule to the middle rule.
			p_TableCenter.Left = i_Width - p_MarginPrinter - 110 ;
			p_TableCenter.Top = p_TableTop.Top;
			p_TableCenter.Height = p_TableMiddle.Bottom - p_TableTop.Top - 1;
			Template.AddObject(p_TableCenter);

			p_TableFooter.Left = p_MarginPrinter;
			// The bottom rule is placed from the centre divider's Bottom plus one text row and 9,
			// so it must be set after the divider.
			p_TableFooter.Top = p_TableCenter.Bottom + BASESIZE +9;
			p_TableFooter.Width = Pagewidth;
			Template.AddObject(p_TableFooter);

			p_TableLeft.Left = p_MarginPrinter;
			p_TableLeft.Top = p_TableTop.Top;
			// The outer verticals span from the top rule to the bottom rule, so they depend on
			// p_TableFooter being placed first.
			p_TableLeft.Height = p_TableFooter.Bottom - p_TableTop.Top -1;
			Template.AddObject(p_TableLeft);

			// The right rule sits at i_Width minus the margin, 766 for width 794, which is where a
			// Pagewidth of 738 starting at 28 ends.
			p_TableRight.Left = i_Width - p_MarginPrinter ;
			p_TableRight.Top = p_TableTop.Top;
			p_TableRight.Height = p_TableFooter.Bottom - p_TableTop.Top -1;
			Template.AddObject(p_TableRight);

			// In the upper row, the print date sits just inside the left rule and the pagination
			// just right of the centre divider.
			p_DateCurrent.Left = p_TableLeft.Right + 2;
			p_DateCurrent.Top = p_TableTop.Bottom +6 ;
			Template.AddObject(p_DateCurrent);

			p_DateCurrentData.Left = p_DateCurrent.Right  + 2;
			p_DateCurrentData.Top = p_TableTop.Bottom +6 ;
			Template.AddObject(p_DateCurrentData);

			p_Pagination.Left = p_TableCenter.Right + 2;
			p_Pagination.Top = p_TableTop.Bottom +6 ;
			Template.AddObject(p_Pagination);

			p_Disclaimer.Left = p_TableLeft.Right + 2;
			// The footer disclaimer fills the lower row, starting just inside the left rule, with
			// a width of Pagewidth - 5.
			p_Disclaimer.Top = p_TableMiddle.Bottom + 6 ;
			p_Disclaimer.Width = Pagewidth -5;
			Template.AddObject(p_Disclaimer);


			// Each call saves its own template to the services output folder.
			Template.Save(ServicesBuilder.OutPutFolder);
		}
		#endregion
	}
	#endregion
}
