/*
 * Builds and saves the page-36 mail screen: a master page, two server recordsets, an accent title
 * band, two caption-and-text-pad rows for address and message, a send band with icon and action
 * overlay, a load object tied to the PDF recordset, and the error popup. All positions come from
 * the designer's width, margins, header sizes and unit conversion. Layering is set by z-order
 * offsets from one shared base. Save is called only after every object has been added.
 */
using System;
using System.IO;
using System.Xml.XPath;
using MRO.CORE;  
  
 
namespace ServiceBoot
{
    class ServiceMail
    { 
        /// <summary>
        /// The designer supplies every size, colour and unit conversion. The template is local, so
        /// each call builds a fresh page and writes it to ServicesBuilder.OutPutFolder.
        /// </summary>
        public static void Create(DeviceDesigner i_Designer)
        {
            Template l_Template = new Template();
            l_Template.PageNbr = 36;
            // The master page goes in before any page-specific object. It takes a one-element
            // string array and a one-element double array of matching length.
            MasterPage.AddToService(i_Designer, l_Template, new string[] { "" }, new double[] { 1 });

            l_Template.Page.Backcolor = i_Designer.Color_ShapeBack5;

            // Both recordsets run in server mode and are keyed by "id". Labels below hold
            // references to these objects, so each one is created and added first.
            TalledorRecordSet l_VerifyRecordset = new TalledorRecordSet();
            l_VerifyRecordset.Name = "PDF_VIEW";
            l_VerifyRecordset.Mode = recordsetMode.server;
            l_VerifyRecordset.RecordKey = "id";
            l_Template.AddRecordset(l_VerifyRecordset);

            TalledorRecordSet l_SetupTableCntrRecordset = new TalledorRecordSet();
            l_SetupTableCntrRecordset.Name = "IHM_Record";
            l_SetupTableCntrRecordset.Mode = recordsetMode.server;
            l_SetupTableCntrRecordset.RecordKey = "id";
            l_Template.AddRecordset(l_SetupTableCntrRecordset);
 
            //------------------------------------------------------------
            //Common to all verify labels
            //------------------------------------------------------------
            int l_Width = i_Designer.Width - i_Designer.CommonMargin * 2;
            // Integer result: with HeaderHeight 80, (80.0 * 3 / 4) gives 60 for every band height
            // below.
            int l_Height = (int)((double)(i_Designer.HeaderHeight) * 3.0 / 4.0);
            // Centres the content column. With Width 480 and CommonMargin 10, l_Width is 460 and
            // l_Left is 240 - 230 = 10, which equals the margin when both widths are even.
            int l_Left = i_Designer.Width / 2 - l_Width / 2;
            // Base z-order for the page objects. The bands, text pads and buttons sit at small
            // offsets from it; only the load object uses its own value, 35.
            int l_ZorderTabBand = 20;

            //Informations: Top part
            // => Background of the rectangle
            TalledorLabel l_TabGrayRect = new TalledorLabel();
            l_TabGrayRect.Zorder = l_ZorderTabBand;
            l_TabGrayRect.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin;
            l_TabGrayRect.Height = l_Height;
            l_TabGrayRect.Left = i_Designer.CommonMargin;
            l_TabGrayRect.Width = l_Width;
            l_TabGrayRect.Visible = VisiblityEnum.invisible;
            l_Template.AddObject(l_TabGrayRect);


            // Copies the hidden rectangle's box, so this accent band sits at HeaderHeight +
            // CommonMargin. It is tied to PDF_VIEW and carries a Visible attribute naming
            // FrontMatterSearchTabVisibility.
            TalledorLabel l_Label = new TalledorLabel();
            l_Label.Id = "0";
            l_Label.Zorder = l_ZorderTabBand + 5; 
            l_Label.Left = l_TabGrayRect.Left;
            l_Label.Top= l_TabGrayRect.Top;
            l_Label.Height = l_TabGrayRect.Height;
            l_Label.Width = l_TabGrayRect.Width;
            l_Label.BackColor = i_Designer.Color_Accent;
            l_Label.RecordSet = l_VerifyRecordset;
            l_Label.Id = "0";
            l_Label.AddAttribute("Visible", "FrontMatterSearchTabVisibility");
            l_Template.AddObject(l_Label);

            TalledorLabel l_SubmitLabel = i_Designer.GetTitle1("255255255");
            l_SubmitLabel.Zorder = l_ZorderTabBand + 6;
            l_SubmitLabel.Left = l_Label.Left; 
            // Height is set to the font size before Top, because the centring formula reads it.
            l_SubmitLabel.Height = l_SubmitLabel.FontSize;
            // Vertical centring: with band Top 90, Height 60 and font 20, Top is 90 + 30 - 10 =
            // 110.
            l_SubmitLabel.Top = l_Label.Top + l_Label.Height / 2 - l_SubmitLabel.Height / 2;
            l_SubmitLabel.Width = l_Label.Width;
            l_SubmitLabel.Visible = VisiblityEnum.visible;
            l_SubmitLabel.Caption = "";
            l_SubmitLabel.RecordSet = l_SetupTableCntrRecordset;
            l_SubmitLabel.Id = "0";
            // Caption is left empty; the attribute names MailTitle on the IHM_Record recordset.
            l_SubmitLabel.AddAttribute("Caption", "MailTitle");   
            l_Template.AddObject(l_SubmitLabel);


            // Parallel arrays: entry i of each forms one row. The loop is bounded by
            // l_TextLabels.Length, so l_MsgLabels needs at least as many entries.
            string[] l_MsgLabels = { "MailAddress", "MailMessage" };
            TextPadIndexEnum[] l_TextLabels = { TextPadIndexEnum.FreeText1,TextPadIndexEnum.FreeText2 };
             
 
            // Rows start two header heights below the header bottom. l_Top is then advanced after
            // each row.
            int l_Top = i_Designer.HeaderBottom + i_Designer.HeaderHeight * 2;
            for (int i = 0; i < l_TextLabels.Length; i++) 
            { 
              

                TalledorLabel l_DetailDescriptionLabel = i_Designer.GetLabel(i_Designer.Color_Label);
                // The cast truncates, so a font size of 13 becomes 19.
                l_DetailDescriptionLabel.FontSize = (int)(l_DetailDescriptionLabel.FontSize * 1.5); 
                l_DetailDescriptionLabel.Zorder = l_ZorderTabBand + 1;
                l_DetailDescriptionLabel.Height = l_DetailDescriptionLabel.FontSize;
                l_DetailDescriptionLabel.Top = l_Top + i_Designer.CommonMargin;
                l_DetailDescriptionLabel.Width = l_Width;
                l_DetailDescriptionLabel.Left = l_Left;
                l_DetailDescriptionLabel.TextAlign = TextAlign.Center;
                l_DetailDescriptionLabel.Visible = VisiblityEnum.visible;
                l_DetailDescriptionLabel.FontStyle = FontStyleEnum.bold;
                l_DetailDescriptionLabel.Caption = "";
                l_DetailDescriptionLabel.RecordSet = l_SetupTableCntrRecordset;
                l_DetailDescriptionLabel.Id = "0";
                l_DetailDescriptionLabel.AddAttribute("Caption", l_MsgLabels[i]);
                l_Template.AddObject(l_DetailDescriptionLabel);

                TalledorTextPad l_VerifyText = new TalledorTextPad();
                l_VerifyText.Zorder = l_ZorderTabBand + 1;
                l_VerifyText.Index = (int)l_TextLabels[i];
                // The FreeText2 pad (message row) is five units tall; every other pad is one unit.
                if (l_TextLabels[i] == TextPadIndexEnum.FreeText2)
                {
                    l_VerifyText.Height = i_Designer.UnitToPixels(5);
                }
                else
                {
                    l_VerifyText.Height = i_Designer.UnitToPixels(1);
                }
                // The pad starts a quarter unit below its caption's bottom edge.
                l_VerifyText.Top = l_DetailDescriptionLabel.Top + l_DetailDescriptionLabel.Height + i_Designer.UnitToPixels(0.25);
                l_VerifyText.Width = l_Width;
                l_VerifyText.Left = l_Left;
                l_VerifyText.BackColor = "255255255";
                l_VerifyText.FontSize = i_Designer.UnitToPixels(1);
                l_VerifyText.Visible = VisiblityEnum.visible ;
                l_VerifyText.FontName = "Verdana";
                l_VerifyText.FontStyle = FontStyleEnum.normal;
                l_VerifyText.TextAlign = TextAlign.LeftAligned;
                l_VerifyText.Caption = "";
                l_Template.AddObject(l_VerifyText);



                // Drawn one z-order below the pad and one pixel larger on every side, so only a
                // one-pixel Color_Borders frame shows around the pad.
                TalledorLabel l_VerifyBorder = new TalledorLabel();
                l_VerifyBorder.Zorder = l_VerifyText.Zorder - 1;
                l_VerifyBorder.Height = l_VerifyText.Height + 2;
                l_VerifyBorder.Top = l_VerifyText.Top - 1;
                l_VerifyBorder.Width = l_VerifyText.Width + 2;
                l_VerifyBorder.Left = l_VerifyText.Left - 1;
                l_VerifyBorder.Visible = VisiblityEnum.visible;
                l_VerifyBorder.BackColor = i_Designer.Color_Borders;               
                l_Template.AddObject(l_VerifyBorder);

                // Moves the next row below this pad plus one margin, so rows stack without
                // overlap.
                l_Top = l_VerifyText.Top + l_VerifyText.Height + i_Designer.CommonMargin;
            }




            //Float button "send"

            TalledorLabel l_RoughBandBtnLabel = new TalledorLabel();
            l_RoughBandBtnLabel.Zorder = l_ZorderTabBand + 1;
            // The send band starts one band height below the last row.
            l_RoughBandBtnLabel.Top = l_Top + l_Height;
            l_RoughBandBtnLabel.Height = l_Height;
            l_RoughBandBtnLabel.Left = l_Left;
            l_RoughBandBtnLabel.Width = l_Width;
            l_RoughBandBtnLabel.Visible = VisiblityEnum.visible;
            l_RoughBandBtnLabel.BackColor = i_Designer.Color_Accent; 
            l_Template.AddObject(l_RoughBandBtnLabel);

            TalledorLabel l_ValidateBtnLabel = i_Designer.GetTitle2("255255255");
            l_ValidateBtnLabel.Zorder = l_ZorderTabBand + 2;
            l_ValidateBtnLabel.Top = l_RoughBandBtnLabel.Top + l_RoughBandBtnLabel.Height / 2 - l_ValidateBtnLabel.Height / 2;
            // The text starts just right of the band's centre. With band Left 10 and Width 460,
            // ElementSpacing 8 and CommonMargin 10, Left is 10 + 230 + 8 - 10 = 238 and Width is
            // 230 - 8 = 222.
            l_ValidateBtnLabel.Left = l_RoughBandBtnLabel.Left + l_RoughBandBtnLabel.Width / 2 + i_Designer.ElementSpacing - i_Designer.CommonMargin;
            l_ValidateBtnLabel.Width = l_RoughBandBtnLabel.Width / 2 - i_Designer.ElementSpacing;
            l_ValidateBtnLabel.Visible = VisiblityEnum.visible;
            l_ValidateBtnLabel.TextAlign = TextAlign.LeftAligned;
            l_ValidateBtnLabel.Caption = "Send Mail888";
            l_ValidateBtnLabel.RecordSet = l_SetupTableCntrRecordset;
            l_ValidateBtnLabel.Id = "0";
            l_ValidateBtnLabel.AddAttribute("Caption", "MailSend"); 
            l_Template.AddObject(l_ValidateBtnLabel);

            TalledorPicture l_ValidateBtnPict = new TalledorPicture();
            l_ValidateBtnPict.Zorder = l_ZorderTabBand + 2;
            l_ValidateBtnPict.Height = i_Designer.UnitToPixels(1.25);
            l_ValidateBtnPict.Width = l_ValidateBtnPict.Height;
            // A square icon, 1.25 units per side, placed one ElementSpacing to the left of the
            // send text and centred vertically in the band.
            l_ValidateBtnPict.Left = l_ValidateBtnLabel.Left - i_Designer.ElementSpacing - l_ValidateBtnPict.Width;
            l_ValidateBtnPict.Top = l_RoughBandBtnLabel.Top + l_RoughBandBtnLabel.Height / 2 - l_ValidateBtnPict.Height / 2;
            l_ValidateBtnPict.BackGroundType = BackGroundTypeEnum.transparent;
            l_ValidateBtnPict.FilePath = Path.Combine(Ressources.DevicePath, "go_mail.apc");
            l_Template.AddObject(l_ValidateBtnPict);

            // A transparent overlay matching the band exactly. At offset +3 it lies above the band
            // (+1) and its text and icon (+2). It carries the EXECUTE action with process FUNCTION
            // and sender 999901.
            TalledorLabel l_validateClickLabel = new TalledorLabel();
            l_validateClickLabel.Zorder = l_ZorderTabBand + 3;
            l_validateClickLabel.Id = "0";
            l_validateClickLabel.Top = l_RoughBandBtnLabel.Top;
            l_validateClickLabel.Height = l_RoughBandBtnLabel.Height;
            l_validateClickLabel.Left = l_RoughBandBtnLabel.Left;
            l_validateClickLabel.Width = l_RoughBandBtnLabel.Width;
            l_validateClickLabel.BackGroundType = BackGroundTypeEnum.transparent;
            l_validateClickLabel.ActionType = ActionNameEnum.EXECUTE;
            l_validateClickLabel.ProcessName = "FUNCTION";           
            l_validateClickLabel.SenderId = 999901;
            l_Template.AddObject(l_validateClickLabel);


            // Spans the full width from just below the header. It sits at z-order 35, above all
            // the band objects, and is tied to PDF_VIEW with a File attribute of "pdf".
            TalledorLoad l_LoadExtraImages = new TalledorLoad(); 
            l_LoadExtraImages.Zorder = 35;
            l_LoadExtraImages.Range = 1;
            l_LoadExtraImages.Left = 0;
            l_LoadExtraImages.Top = i_Designer.HeaderTop + i_Designer.HeaderHeight;
            l_LoadExtraImages.Width = i_Designer.Width;
            l_LoadExtraImages.Type = 256;
            l_LoadExtraImages.ScrollBarColor = color.Color_ScrollBar;
            l_LoadExtraImages.ScrollBarHeight = "1";
            l_LoadExtraImages.Visible = VisiblityEnum.visible; 
            l_LoadExtraImages.Index = 9;
            l_LoadExtraImages.RecordSet = l_VerifyRecordset;
            l_LoadExtraImages.Id = "0";
            l_LoadExtraImages.AddAttribute("File", "pdf");
            l_Template.AddObject(l_LoadExtraImages);

            // The error popup is added after all page objects, so it is part of the saved
            // template.
            ErrorPopup.AddToService(l_Template, i_Designer);

            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
}
