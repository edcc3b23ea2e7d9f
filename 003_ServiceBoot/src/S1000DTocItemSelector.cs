/*
 * Builds one table-of-contents row: an icon, a title line, a details line, a revision bar, a
 * separator and a full-row background picture, topped by a transparent button running the caller's
 * process. Heights come from the designer's TOC line and separation sizes. Each text line is
 * placed from the Bottom of the one above, so creation order matters. xIcon first positions the
 * icon and is then reused as the text start, which both labels and the button width depend on. The
 * method returns the height down to the separator's bottom.
 */
namespace ServiceBoot
{
    internal class S1000DTocItemSelector
    {     
        /// <summary>
        /// After the increment, the background uses the original i_BaseZOrder, text, bar and
        /// separator one above, the icon two above and the button three above; e.g. 10 gives 10,
        /// 11, 12 and 13.
        /// </summary>
        static public int AddToService(DeviceDesigner i_Designer, Template i_Service, TalledorRecordSet i_Recordset, int i_ObjectID,
                                   int i_BaseZOrder, int i_Top, string i_ProcessName, int i_BaseSenderID)
        {
            int xIcon = 3 * i_Designer.CommonMargin;

            int titleHeight = i_Designer.TOC_SeparationHeight
                              + i_Designer.TOC_FirstLineHeight
                              + i_Designer.TOC_SeparationHeight
                              + i_Designer.TOC_SecondLineHeight
                              + i_Designer.TOC_SeparationHeight;

            int xRev = i_Designer.ElementSpacing;
            int widthRev = i_Designer.ElementSpacing;

            // The bar runs from the first separation to the last, e.g. 60 - 12 = 48 pixels,
            // spanning both lines and the gap between them.
            int yRev = i_Top + i_Designer.TOC_SeparationHeight;
            int hRev = titleHeight - 2 * i_Designer.TOC_SeparationHeight;

            i_BaseZOrder++;

            TalledorPicture iconObject = new TalledorPicture();
            iconObject.Zorder = i_BaseZOrder + 1;
            iconObject.Index = 0;
            iconObject.BackGroundType = BackGroundTypeEnum.opaque;
            // Centered vertically in titleHeight, e.g. (60 - 40) / 2 = 10 below i_Top.
            iconObject.Top = i_Top + (titleHeight - i_Designer.IconSize) / 2;
            iconObject.Left = xIcon;
            iconObject.Width = i_Designer.IconSize;
            iconObject.Height = i_Designer.IconSize;
            iconObject.FilePath = System.IO.Path.Combine(i_Designer.OutputPath, "Icon_S1000D_BKD.apc");
            iconObject.RecordSet = i_Recordset;
            iconObject.Id = i_ObjectID.ToString();
            iconObject.AddAttribute("Left", "IconLeft");
            iconObject.AddAttribute("Visible", "visible");
            iconObject.AddAttribute("Picture", "picture");
            i_Service.AddObject(iconObject);

            // From here xIcon is where text begins, one margin right of the icon; e.g. Width 480,
            // margin 10 and icon 40 give xIcon 80 and widthTitle 390.
            xIcon = xIcon + i_Designer.IconSize + i_Designer.CommonMargin;
            int widthTitle = i_Designer.Width - xIcon - i_Designer.CommonMargin;

            TalledorPicture imageTitle = new TalledorPicture();
            imageTitle.Height = i_Designer.IconSize;
            imageTitle.Width = i_Designer.IconSize;
            imageTitle.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "Icon_S1000D_DM.apc");

            TalledorLabel LabelTitle = i_Designer.GetTocFirstLine(i_Designer.Color_Text1);
            LabelTitle.Zorder = i_BaseZOrder;
            LabelTitle.Top = i_Top + i_Designer.TOC_SeparationHeight;
            LabelTitle.Left = xIcon;
            LabelTitle.Width = widthTitle;
            LabelTitle.TextAlign = TextAlign.LeftAligned;
            LabelTitle.RecordSet = i_Recordset;
            LabelTitle.Id = i_ObjectID.ToString();
            LabelTitle.AddAttribute("Left", "TitleLeft");
            LabelTitle.AddAttribute("Width", "width");
            LabelTitle.AddAttribute("Caption", "ref_title");
            LabelTitle.AddAttribute("Visible", "visible");
            i_Service.AddObject(LabelTitle);

            TalledorLabel lineEffectivityDetails = i_Designer.GetTocSecondLine(i_Designer.Color_Text2);
            lineEffectivityDetails.Zorder = i_BaseZOrder;
            lineEffectivityDetails.Index = 0;
            lineEffectivityDetails.Top = LabelTitle.Bottom + i_Designer.TOC_SeparationHeight;
            lineEffectivityDetails.Left = xIcon;
            lineEffectivityDetails.Width = widthTitle;
            lineEffectivityDetails.TextAlign = TextAlign.LeftAligned;
            lineEffectivityDetails.RecordSet = i_Recordset;
            lineEffectivityDetails.Id = i_ObjectID.ToString();
            lineEffectivityDetails.AddAttribute("Left", "EffectLeft");
            lineEffectivityDetails.AddAttribute("Width", "width");
            lineEffectivityDetails.AddAttribute("Caption", "item_details");
            lineEffectivityDetails.AddAttribute("Visible", "visible");
            i_Service.AddObject(lineEffectivityDetails);


            // Color Bar
            TalledorLabel revObject = new TalledorLabel();
            revObject.Index = 0;
            revObject.Zorder = i_BaseZOrder;
            revObject.BackGroundType = BackGroundTypeEnum.opaque;
            revObject.BackColor = "240240240";
            revObject.Top = yRev;
            revObject.Left = xRev;
            revObject.Width = widthRev;
            revObject.Height = hRev;
            revObject.Visible = VisiblityEnum.invisible;
            revObject.RecordSet = i_Recordset;
            revObject.Id = i_ObjectID.ToString();
            revObject.AddAttribute("BackColor", "revcolor");
            revObject.AddAttribute("Visible", "RevBarVisible");
            i_Service.AddObject(revObject);


            TalledorLabel separatorLine = new TalledorLabel();
            separatorLine.Zorder = i_BaseZOrder;
            separatorLine.Left = 0;
            // One separation below the details line; its Bottom gives the returned height.
            separatorLine.Top = lineEffectivityDetails.Bottom + i_Designer.TOC_SeparationHeight; ;
            separatorLine.Width = i_Designer.Width;
            separatorLine.Height = 2;
            separatorLine.BackColor = i_Designer.Color_ShapeBack1; 
            separatorLine.BackGroundType = BackGroundTypeEnum.opaque;
            separatorLine.RecordSet = i_Recordset;
            separatorLine.Id = i_ObjectID.ToString();
            separatorLine.AddAttribute("Visible", "visible");
            i_Service.AddObject(separatorLine);

            // Grey Button

            TalledorPicture grayButton = new TalledorPicture();
            grayButton.Zorder = i_BaseZOrder - 1;
            grayButton.Index = 0;
            grayButton.BackGroundType = BackGroundTypeEnum.opaque;
            grayButton.Top = i_Top;
            grayButton.Left = 0;
            grayButton.Width = i_Designer.Width;
            // Covers the whole row including the 2-pixel separator, one layer below everything
            // else, and stays hidden until BackgroundTocSelectEnabled shows it.
            grayButton.Height = separatorLine.Bottom - i_Top;
            grayButton.FilePath = System.IO.Path.Combine(i_Designer.OutputPath, "BackgroundTocSelect.apc");
            grayButton.RecordSet = i_Recordset;
            grayButton.Id = i_ObjectID.ToString();
            grayButton.Visible = VisiblityEnum.invisible;
            grayButton.AddAttribute("Visible", "BackgroundTocSelectEnabled");
            i_Service.AddObject(grayButton);

            // --------- Button ------------ 
            TalledorLabel button = new TalledorLabel();
            button.Zorder = i_BaseZOrder + 2;
            button.Left = 0;
            button.Top = i_Top;
            // Ends where the title ends, so the last margin at the right of the row does not react
            // to taps.
            button.Width = xIcon + widthTitle;
            // Height is titleHeight, not measured from the separator.
            button.Height = titleHeight;
            button.ActionType = ActionNameEnum.EXECUTE;
            button.ProcessName = i_ProcessName;
            // The caller's base offsets the object id; e.g. base 1000 and id 5 give 1006.
            button.SenderId = i_BaseSenderID + i_ObjectID + 1;
            button.BackGroundType = BackGroundTypeEnum.transparent;
            button.Caption = "";
            button.RecordSet = i_Recordset;
            button.Id = i_ObjectID.ToString();
            button.AddAttribute("PageName", "senderid");
            button.AddAttribute("Visible", "visible");
            i_Service.AddObject(button);
            

            // --------- Total height of the TOC------------ 
            return separatorLine.Bottom - i_Top;
        }
    }
}
