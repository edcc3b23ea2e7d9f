/*
 * Builds one selectable row of a database list on a service template: four column titles
 * (operator, manufacturer, type, rev date) above four data labels, then a thin separator line, a
 * colored validity bar at the left edge and a transparent clickable overlay. Every object gets the
 * same recordset and the same Id, so one record drives the whole row. Columns chain left to right
 * by reading the previous label's Right, and the bar and overlay are sized from the separator's
 * Top, so creation order matters. The method returns the row's height so a caller can stack rows
 * by adding it to the next top.
 */
namespace ServiceBoot
{
    public class DBSelector
    {
        // Return height of the area
        public static int AddToService(DeviceDesigner i_Designer, Template i_Service, TalledorRecordSet i_Recordset, int i_ObjectID, int i_BaseZOrder, int i_Top)
        {
            // The four column widths are 35, 20, 30 and 15 percent of the marged width, which
            // together make 100 percent.
            int l_OperatorTop;
            int l_OperatorLabelWidth;
            int l_ManufacturerLabelWidth;
            int l_TypeLabelWidth;
            int l_RevDateLabelWidth;

            // Worked example, if the call returns that percentage of a 1000-pixel marged width and
            // CommonMargin is 10: operator 350 - 20 = 330, manufacturer 200, type 300, rev date
            // 150, and with the first column at Left 30 the columns begin at 30, 360, 560 and 860.
            l_OperatorLabelWidth = i_Designer.PercentMargedWidthToPixels(35) - (2 * i_Designer.CommonMargin); // account for CommonMargin to take change into accountnextlabel
            l_ManufacturerLabelWidth = i_Designer.PercentMargedWidthToPixels(20);
            l_TypeLabelWidth = i_Designer.PercentMargedWidthToPixels(30);
            l_RevDateLabelWidth = i_Designer.PercentMargedWidthToPixels(15);

            // Titles start one MinimalMargin below i_Top, while the validity bar starts only half
            // that margin down, so the bar reaches slightly above the titles.
            l_OperatorTop = i_Top + i_Designer.MinimalMargin;

            // Each title shows a fixed caption but also gets a Caption attribute bound to a Pub
            // field, so the record can replace the text; every object in the row except the
            // overlay uses i_BaseZOrder.
            TalledorLabel l_OperatorTitle = i_Designer.GetTitle2(i_Designer.Color_Label);
            l_OperatorTitle.Zorder = i_BaseZOrder;
            l_OperatorTitle.Left = 3 * i_Designer.CommonMargin; // 3 CommonMargin because I have one ommon margin between the bar and the validity indicator
            l_OperatorTitle.Top = l_OperatorTop;
            l_OperatorTitle.Width = l_OperatorLabelWidth;
            l_OperatorTitle.TextAlign = TextAlign.LeftAligned;
            l_OperatorTitle.Caption = "OPERATOR";
            l_OperatorTitle.RecordSet = i_Recordset;
            // The same Id goes on every object in the row, tying all of them to the one record
            // given by i_ObjectID in i_Recordset.
            l_OperatorTitle.Id = i_ObjectID.ToString();
            l_OperatorTitle.AddAttribute("Visible", "visible");
            l_OperatorTitle.AddAttribute("Caption", "PubOperator");
            i_Service.AddObject(l_OperatorTitle);

            int l_OperatorTextTop;
            // The data row sits below the titles by the designer's Title2Height plus another
            // MinimalMargin, not by the title label's own Height, so the spacing follows
            // Title2Height.
            l_OperatorTextTop = l_OperatorTop + i_Designer.Title2Height + i_Designer.MinimalMargin;
            TalledorLabel l_OperatorText = i_Designer.GetTitle1(i_Designer.Color_Text1);
            l_OperatorText.Zorder = i_BaseZOrder;
            l_OperatorText.Left = 3 * i_Designer.CommonMargin;
            l_OperatorText.Top = l_OperatorTextTop;
            l_OperatorText.Width = l_OperatorLabelWidth;
            l_OperatorText.TextAlign = TextAlign.LeftAligned;
            l_OperatorText.RecordSet = i_Recordset;
            l_OperatorText.Id = i_ObjectID.ToString();
            l_OperatorText.AddAttribute("Visible", "visible");
            // Data labels get no fixed caption; their text comes only from the bound field.
            l_OperatorText.AddAttribute("Caption", "customer");
            i_Service.AddObject(l_OperatorText);

            TalledorLabel l_ManufacturerTitle = i_Designer.GetTitle2(i_Designer.Color_Label);
            l_ManufacturerTitle.Zorder = i_BaseZOrder;
            // Each later column starts at the Right of the label before it in the same row, so
            // that label must already have its Left and Width; titles chain to titles and data
            // labels to data labels.
            l_ManufacturerTitle.Left = l_OperatorTitle.Right;
            l_ManufacturerTitle.Top = l_OperatorTop;
            l_ManufacturerTitle.Width = l_ManufacturerLabelWidth;
            l_ManufacturerTitle.TextAlign = TextAlign.LeftAligned;
            l_ManufacturerTitle.Caption = "MANUFACTURER";
            l_ManufacturerTitle.RecordSet = i_Recordset;
            l_ManufacturerTitle.Id = i_ObjectID.ToString();
            l_ManufacturerTitle.AddAttribute("Visible", "visible");
            l_ManufacturerTitle.AddAttribute("Caption", "PubManufacturer");
            i_Service.AddObject(l_ManufacturerTitle);

            TalledorLabel l_ManufacturerText = i_Designer.GetTitle1(i_Designer.Color_Text1);
            l_ManufacturerText.Zorder = i_BaseZOrder;
            l_ManufacturerText.Left = l_OperatorText.Right;
            l_ManufacturerText.Top = l_OperatorTextTop;
            l_ManufacturerText.Width = l_ManufacturerLabelWidth;
            l_ManufacturerText.TextAlign = TextAlign.LeftAligned;
            l_ManufacturerText.RecordSet = i_Recordset;
            l_ManufacturerText.Id = i_ObjectID.ToString();
            l_ManufacturerText.AddAttribute("Visible", "visible");
            l_ManufacturerText.AddAttribute("Caption", "manufacturer");
            i_Service.AddObject(l_ManufacturerText);

            TalledorLabel l_TypeTitle = i_Designer.GetTitle2(i_Designer.Color_Label);
            l_TypeTitle.Zorder = i_BaseZOrder;
            l_TypeTitle.Left = l_ManufacturerTitle.Right;
            l_TypeTitle.Top = l_OperatorTop;
            l_TypeTitle.Width = l_TypeLabelWidth;
            l_TypeTitle.TextAlign = TextAlign.LeftAligned;
            l_TypeTitle.Caption = "TYPE";
            l_TypeTitle.RecordSet = i_Recordset;
            l_TypeTitle.Id = i_ObjectID.ToString();
            l_TypeTitle.AddAttribute("Visible", "visible");
            l_TypeTitle.AddAttribute("Caption", "PubType");
            i_Service.AddObject(l_TypeTitle);

            TalledorLabel l_TypeText = i_Designer.GetTitle1(i_Designer.Color_Text1);
            l_TypeText.Zorder = i_BaseZOrder;
            l_TypeText.Left = l_ManufacturerText.Right;
            l_TypeText.Top = l_OperatorTextTop;
            l_TypeText.Width = l_TypeLabelWidth;
            l_TypeText.TextAlign = TextAlign.LeftAligned;
            l_TypeText.RecordSet = i_Recordset;
            l_TypeText.Id = i_ObjectID.ToString();
            l_TypeText.AddAttribute("Visible", "visible");
            l_TypeText.AddAttribute("Caption", "name");
            i_Service.AddObject(l_TypeText);

            TalledorLabel l_RevDateTitle = i_Designer.GetTitle2(i_Designer.Color_Label);
            l_RevDateTitle.Zorder = i_BaseZOrder;
            // The rev date column is right-aligned in both rows, unlike the three left-aligned
            // columns before it.
            l_RevDateTitle.Left = l_TypeTitle.Right;
            l_RevDateTitle.Top = l_OperatorTop;
            l_RevDateTitle.Width = l_RevDateLabelWidth;
            l_RevDateTitle.TextAlign = TextAlign.RightAligned;
            l_RevDateTitle.Caption = "REV DATE";
            l_RevDateTitle.RecordSet = i_Recordset;
            l_RevDateTitle.Id = i_ObjectID.ToString();
            l_RevDateTitle.AddAttribute("Visible", "visible");
            l_RevDateTitle.AddAttribute("Caption", "PubRevDate");
            i_Service.AddObject(l_RevDateTitle);

            TalledorLabel l_RevDateText = i_Designer.GetTitle1(i_Designer.Color_Text1);
            l_RevDateText.Zorder = i_BaseZOrder;
            l_RevDateText.Left = l_TypeText.Right;
            l_RevDateText.Top = l_OperatorTextTop;
            l_RevDateText.Width = l_RevDateLabelWidth;
            l_RevDateText.TextAlign = TextAlign.RightAligned;
            l_RevDateText.RecordSet = i_Recordset;
            l_RevDateText.Id = i_ObjectID.ToString();
            l_RevDateText.AddAttribute("Visible", "visible");
            l_RevDateText.AddAttribute("Caption", "revision");
            i_Service.AddObject(l_RevDateText);

            // Separator: a 2-pixel opaque strip across the designer's full width, one
            // MinimalMargin under the operator data label.
            TalledorLabel l_ShapeLine1 = new TalledorLabel();
            l_ShapeLine1.Zorder = i_BaseZOrder;
            l_ShapeLine1.Left = 0;
            l_ShapeLine1.Top = l_OperatorText.Bottom + i_Designer.MinimalMargin;
            l_ShapeLine1.Width = i_Designer.Width;
            l_ShapeLine1.Height = 2;
            l_ShapeLine1.BackColor = i_Designer.Color_ShapeBack1;
            l_ShapeLine1.BackGroundType = BackGroundTypeEnum.opaque;
            l_ShapeLine1.RecordSet = i_Recordset;
            l_ShapeLine1.Id = i_ObjectID.ToString();
            l_ShapeLine1.AddAttribute("Visible", "visible");
            i_Service.AddObject(l_ShapeLine1);

            // Validity bar, one CommonMargin wide at Left CommonMargin, filling the gap before the
            // columns that start at 3 * CommonMargin; Color_Error is only its starting color,
            // since BackColor and Visible are both bound to record fields.
            TalledorLabel l_ValidityIndicator = new TalledorLabel();
            l_ValidityIndicator.Zorder = i_BaseZOrder;
            l_ValidityIndicator.Left = i_Designer.CommonMargin;
            l_ValidityIndicator.Width = i_Designer.CommonMargin;
            l_ValidityIndicator.Top = i_Top + i_Designer.MinimalMargin / 2;
            // The bar ends half a MinimalMargin above the separator. Example with i_Top 100,
            // MinimalMargin 5 and the line at Top 160: integer division gives 5 / 2 = 2, so Top is
            // 102 and Height is 160 - 2 - 102 = 56.
            l_ValidityIndicator.Height = l_ShapeLine1.Top - i_Designer.MinimalMargin / 2 - l_ValidityIndicator.Top;
            l_ValidityIndicator.BackColor = i_Designer.Color_Error;
            l_ValidityIndicator.BackGroundType = BackGroundTypeEnum.opaque;
            l_ValidityIndicator.RecordSet = i_Recordset;
            l_ValidityIndicator.Id = i_ObjectID.ToString();
            l_ValidityIndicator.AddAttribute("BackColor", "validityIndicatorColor");
            l_ValidityIndicator.AddAttribute("Visible", "validityIndicatorVisible");
            
            i_Service.AddObject(l_ValidityIndicator);

            // Clickable overlay from i_Top down to the separator across the full width; its
            // transparent background leaves the labels beneath it visible, and a click runs
            // DB_SELECT with PageName bound to the senderid field.
            TalledorLabel l_ClickableArea = new TalledorLabel();
            // One above the base Z-order so it lies over every other object in the row.
            l_ClickableArea.Zorder = i_BaseZOrder + 1;
            l_ClickableArea.Left = 0;
            l_ClickableArea.Top = i_Top;
            l_ClickableArea.Width = i_Designer.Width;
            l_ClickableArea.Height = l_ShapeLine1.Top - i_Top;
            l_ClickableArea.BackGroundType = BackGroundTypeEnum.transparent;
            l_ClickableArea.ActionType = ActionNameEnum.EXECUTE;
            l_ClickableArea.ProcessName = "DB_SELECT";
            l_ClickableArea.RecordSet = i_Recordset;
            l_ClickableArea.Id = i_ObjectID.ToString();
            l_ClickableArea.AddAttribute("Visible", "visible");
            l_ClickableArea.AddAttribute("PageName", "senderid");
            i_Service.AddObject(l_ClickableArea);
            // The height runs from i_Top to the separator's Bottom, so it includes the line; with
            // i_Top 100, a line at Top 160 and Bottom equal to Top plus its Height of 2, the
            // result is 62 and the caller's next row starts at 162.
            return l_ShapeLine1.Bottom - i_Top;
        }
    }
}
