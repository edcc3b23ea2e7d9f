/*
 * Builds one selectable document row inside a template from the designer's margins, title heights,
 * icon size and width, adding each label and picture to i_Service with the same record set and
 * identifier. Positions are chained: line1 hangs from title1, line2 from line1, and the separator
 * from line2, while the button and comment overlay take their height from the separator. That
 * chaining means the objects must be created in this order. A transparent DOC_SELECT button lies
 * on top, and the returned height lets rows be stacked.
 */
namespace ServiceBoot
{
    public class DocumentSelector
    {      
        /// <summary>
        /// Returns the distance from i_Top to the separator's bottom. i_BaseZOrder is the lowest
        /// layer used, with the icon one above it and the button two above it.
        /// </summary>
        static public int AddToService(DeviceDesigner i_Designer, Template i_Service, TalledorRecordSet i_Recordset, int i_ObjectID, int i_BaseZOrder, int i_Top)
        {
            // Height of the text block is two first-level rows and one second-level row with small
            // gaps, padded by a common margin above and below; e.g. margins 10 and 4 with title
            // heights 20 and 16 give 10+20+4+20+4+16+10 = 84.
            int titleHeight = i_Designer.CommonMargin
                           + i_Designer.Title1Height + i_Designer.MinimalMargin
                           + i_Designer.Title1Height + i_Designer.MinimalMargin
                           + i_Designer.Title2Height
                           + i_Designer.CommonMargin;

            // The revision column sits against the right margin and titles stop where it starts;
            // e.g. Width 480, margin 10 and a revision width of 66 put xLine2 at 404.
            int iRevWidth = i_Designer.PercentMargedWidthToPixels(15);
            int xLine2 = i_Designer.Width - i_Designer.CommonMargin - iRevWidth;

            // The icon starts three margins in and the title one margin after the icon; margin 10
            // and icon 40 give 30 and 80, leaving widthTitle = 404 - 80 = 324.
            int xIcon = 3 * i_Designer.CommonMargin;
            int xTitle = xIcon + i_Designer.IconSize + i_Designer.CommonMargin;
            int widthTitle = xLine2 - xTitle;

            // Narrow strip, one margin wide at the left edge, starting half a margin below the row
            // top and one margin shorter than the text block; it starts invisible, with color and
            // visibility named by the hl_color and hl_visible attributes.
            TalledorLabel highLight = new TalledorLabel();
            highLight.Index = 0;
            highLight.Zorder = i_BaseZOrder;
            highLight.BackGroundType = BackGroundTypeEnum.opaque;
            highLight.BackColor = "240240240";
            highLight.Top = i_Top + i_Designer.CommonMargin/2;
            highLight.Left = i_Designer.CommonMargin;
            highLight.Width = i_Designer.CommonMargin;
            highLight.Height = titleHeight - i_Designer.CommonMargin;
            highLight.Visible = VisiblityEnum.invisible;
            highLight.RecordSet = i_Recordset;
            highLight.Id = i_ObjectID.ToString();
            highLight.AddAttribute("BackColor", "hl_color");
            highLight.AddAttribute("Visible", "hl_visible");
            i_Service.AddObject(highLight);

            TalledorPicture talledorPicture = new TalledorPicture();
            talledorPicture.Zorder = i_BaseZOrder + 1;
            talledorPicture.Index = 0;
            talledorPicture.BackGroundType = BackGroundTypeEnum.opaque;
            // Centers the icon in the text block: titleHeight 84 and icon 40 put it 22 pixels
            // below i_Top, with integer division dropping any half pixel.
            talledorPicture.Top = i_Top + (titleHeight - i_Designer.IconSize) / 2;
            talledorPicture.Left = xIcon;
            talledorPicture.Width = i_Designer.IconSize;
            talledorPicture.Height = i_Designer.IconSize;
            talledorPicture.FilePath = System.IO.Path.Combine(i_Designer.OutputPath, "icon_manual.apc");
            talledorPicture.RecordSet = i_Recordset;
            talledorPicture.Id = i_ObjectID.ToString();
            talledorPicture.AddAttribute("Visible", "visible");
            talledorPicture.AddAttribute("Picture", "picture");
            i_Service.AddObject(talledorPicture);

            TalledorPicture iconObject = new TalledorPicture();
            iconObject.Height = i_Designer.IconSize;
            iconObject.Width = i_Designer.IconSize;
            iconObject.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "Icon_DocTree.apc");
            iconObject.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "Icon_DocFile.apc");
            iconObject.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "Icon_DocTR.apc");
            iconObject.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "Icon_DocTN.apc");

            TalledorLabel title1 = i_Designer.GetTitle1(i_Designer.Color_Accent);
            title1.Zorder = i_BaseZOrder;
            title1.Left = talledorPicture.Right + i_Designer.CommonMargin;
            title1.Top = i_Top + i_Designer.CommonMargin;
            title1.Width = widthTitle;
            title1.TextAlign = TextAlign.LeftAligned;
            title1.RecordSet = i_Recordset;
            title1.Id = i_ObjectID.ToString();
            title1.AddAttribute("Visible", "visible");
            title1.AddAttribute("Caption", "type");
            i_Service.AddObject(title1);

            // line1 and line2 each start MinimalMargin below the Bottom of the label above, so
            // title1 must be placed first.
            TalledorLabel line1 = i_Designer.GetTitle1(i_Designer.Color_Text1);
            line1.Zorder = i_BaseZOrder;
            line1.Left = title1.Left;
            line1.Top = title1.Bottom + i_Designer.MinimalMargin;
            line1.Width = widthTitle;
            line1.TextAlign = TextAlign.LeftAligned;
            line1.RecordSet = i_Recordset;
            line1.Id = i_ObjectID.ToString();
            line1.AddAttribute("Visible", "visible");
            line1.AddAttribute("Caption", "name");
            i_Service.AddObject(line1);

            TalledorLabel line2 = i_Designer.GetTitle2(i_Designer.Color_Text2);
            line2.Zorder = i_BaseZOrder;
            line2.Left = title1.Left;
            line2.Top = line1.Bottom + i_Designer.MinimalMargin;
            line2.Width = widthTitle;
            line2.TextAlign = TextAlign.LeftAligned;
            line2.RecordSet = i_Recordset;
            line2.Id = i_ObjectID.ToString();
            line2.AddAttribute("Visible", "visible");
            line2.AddAttribute("Caption", "effect");
            i_Service.AddObject(line2);

            // Both revision labels share the right column, level with title1 and line1, and are
            // right-aligned so their text ends at the margin.
            TalledorLabel rev1 = i_Designer.GetTitle2(i_Designer.Color_Text2);
            rev1.Zorder = i_BaseZOrder;
            rev1.Left = xLine2;
            rev1.Top = title1.Top;
            rev1.Width = iRevWidth;
            rev1.TextAlign = TextAlign.RightAligned;
            rev1.RecordSet = i_Recordset;
            rev1.Id = i_ObjectID.ToString();
            rev1.AddAttribute("Visible", "visible");
            rev1.AddAttribute("Caption", "revnbr");
            i_Service.AddObject(rev1);

            TalledorLabel rev2 = i_Designer.GetTitle2(i_Designer.Color_Text2);
            rev2.Zorder = i_BaseZOrder;
            rev2.Left = xLine2;
            rev2.Top = line1.Top;
            rev2.Width = iRevWidth;
            rev2.TextAlign = TextAlign.RightAligned;
            rev2.RecordSet = i_Recordset;
            rev2.Id = i_ObjectID.ToString();
            rev2.AddAttribute("Visible", "visible");
            rev2.AddAttribute("Caption", "revdate");
            i_Service.AddObject(rev2);
            
            // Full-width 2-pixel line one margin below line2; its position sets the button and
            // overlay heights and the returned height.
            TalledorLabel separatorLine = new TalledorLabel();
            separatorLine.Zorder = i_BaseZOrder;
            separatorLine.Visible = VisiblityEnum.visible;
            separatorLine.Left = 0;
            separatorLine.Top = line2.Bottom + i_Designer.CommonMargin;
            separatorLine.Width = i_Designer.Width;
            separatorLine.Height = 2;
            separatorLine.BackColor = i_Designer.Color_ShapeBack1; 
            separatorLine.BackGroundType = BackGroundTypeEnum.opaque;
            separatorLine.RecordSet = i_Recordset;
            separatorLine.Id = i_ObjectID.ToString();
            i_Service.AddObject(separatorLine);

            // Topmost transparent layer covering the row above the separator, so a tap over text
            // or icon runs DOC_SELECT.
            TalledorLabel button = new TalledorLabel();
            button.Zorder = i_BaseZOrder + 2;
            button.Left = 0;
            button.Top = i_Top;
            button.Width = i_Designer.Width;
            button.Height = separatorLine.Top - i_Top;
            button.BackGroundType = BackGroundTypeEnum.transparent;
            button.ActionType = ActionNameEnum.EXECUTE;
            button.ProcessName = "DOC_SELECT";
            button.RecordSet = i_Recordset;
            button.Id = i_ObjectID.ToString();
            button.AddAttribute("Visible", "visible");
            button.AddAttribute("PageName", "senderid");
            i_Service.AddObject(button);

            // Opaque, centered overlay over the same area as the button but below it in z-order,
            // hidden until comment_visible shows it.
            TalledorLabel commentlabel = i_Designer.GetTitle1(i_Designer.Color_Text1, "255255255");
            commentlabel.Zorder = i_BaseZOrder;
            commentlabel.TextAlign = TextAlign.VCenter;
            commentlabel.Left = 0;
            commentlabel.Top = i_Top;
            commentlabel.Width = i_Designer.Width;
            commentlabel.Height = separatorLine.Top - i_Top;
            commentlabel.Visible = VisiblityEnum.invisible;
            commentlabel.BackGroundType = BackGroundTypeEnum.opaque;
            commentlabel.ActionType = ActionNameEnum.NONE;
            commentlabel.RecordSet = i_Recordset;
            commentlabel.Id = i_ObjectID.ToString();
            commentlabel.AddAttribute("Visible", "comment_visible");
            commentlabel.AddAttribute("Caption", "comment");
            i_Service.AddObject(commentlabel);

            // --------- Total height of the document summary ------------ 
            return separatorLine.Bottom - i_Top;
        }
    }
}
