/*
 * Builds one selectable row inside the box given by i_Left, i_Top, i_Width and i_Height, stacking
 * five objects that all start invisible. From bottom to top these are a full-size highlight, an
 * inset panel, a narrow colored bar, the caption and a transparent OTHER_SELECT button. It returns
 * i_Height unchanged rather than a computed height.
 */
namespace ServiceBoot
{
    internal class OtherItemSelector
    {     
        /// <summary>
        /// i_BaseZOrder is incremented before use, so layers run from the original value plus one
        /// for the highlight to plus five for the button.
        /// </summary>
        static public int AddToService(DeviceDesigner i_Designer, Template i_Service, TalledorRecordSet i_Recordset, int i_ObjectID,
                                   int i_BaseZOrder, int i_Left, int i_Top, int i_Width, int i_Height)
        {
            int TextVerticalMargin = i_Designer.ElementSpacing * 2;
            int LabelVerticalMargin = 5;
            // xRev is 2.5 percent of the width, truncated: 400 gives 10, 100 gives 2. The bar
            // starts one xRev in with width xRev, and the caption starts at three xRev, leaving
            // one xRev gap.
            int xRev = (int)(i_Width * 0.025);

            i_BaseZOrder++;

            TalledorLabel captionObject = i_Designer.GetTitle2(i_Designer.Color_Text2);
            captionObject.RecordSet = i_Recordset;
            captionObject.Id = i_ObjectID.ToString();
            captionObject.TextAlign = TextAlign.LeftAligned;
            captionObject.Zorder = i_BaseZOrder + 3;
            captionObject.Index = 0;
            // Two font sizes plus margins tall and vertically centered; e.g. AdjustFontSize 12
            // gives height 34, and in a 60-pixel box a top of i_Top + 13.
            captionObject.Height = 2 * (captionObject.AdjustFontSize + LabelVerticalMargin);
            captionObject.Top = i_Top + (i_Height - captionObject.Height) / 2;
            captionObject.Left = i_Left + 3 * xRev;
            // Width runs from the caption's left edge to the right edge of the box.
            captionObject.Width = i_Width - (captionObject.Left - i_Left);
            captionObject.Visible = VisiblityEnum.invisible;
            captionObject.AddAttribute("Caption", "caption");
            captionObject.AddAttribute("Visible", "visible");
            i_Service.AddObject(captionObject);


            TalledorLabel highLight = new TalledorLabel();
            highLight.RecordSet = i_Recordset;
            highLight.Id = i_ObjectID.ToString();
            highLight.Index = 0;
            highLight.Zorder = i_BaseZOrder;
            highLight.BackGroundType = BackGroundTypeEnum.opaque;
            highLight.BackColor = i_Designer.Color_ActionBar;
            highLight.Top = i_Top;
            highLight.Left = i_Left;
            highLight.Width = i_Width;
            highLight.Height = i_Height;
            highLight.Visible = VisiblityEnum.invisible;
            highLight.AddAttribute("Visible", "visible");
            i_Service.AddObject(highLight);

            TalledorLabel grayButton = new TalledorLabel();
            grayButton.Index = 0;
            grayButton.Zorder = i_BaseZOrder + 1;
            grayButton.BackGroundType = BackGroundTypeEnum.opaque;
            grayButton.BackColor = "255255255";
            // Inset by MinimalMargin on every side of the highlight, so the highlight color shows
            // as a border around it.
            grayButton.Top = highLight.Top + i_Designer.MinimalMargin;
            grayButton.Left = highLight.Left + i_Designer.MinimalMargin;
            grayButton.Width = highLight.Width - 2 * i_Designer.MinimalMargin;
            grayButton.Height = highLight.Height - 2 * i_Designer.MinimalMargin;
            grayButton.Visible = VisiblityEnum.invisible;
            grayButton.RecordSet = i_Recordset;
            grayButton.Id = i_ObjectID.ToString();
            grayButton.AddAttribute("Visible", "visible");
            i_Service.AddObject(grayButton);

            // Color Bar
            TalledorLabel revObject = new TalledorLabel();
            revObject.Index = 0;
            revObject.Zorder = i_BaseZOrder + 2;
            revObject.BackGroundType = BackGroundTypeEnum.opaque;
            revObject.BackColor = "220220220";
            // The bar spans the box height less ElementSpacing at top and bottom; its color comes
            // from revcolor.
            revObject.Top = i_Top + i_Designer.ElementSpacing;
            revObject.Left = i_Left + xRev;
            revObject.Width = xRev;
            revObject.Height = i_Height - 2 * i_Designer.ElementSpacing;
            revObject.Visible = VisiblityEnum.invisible;
            revObject.RecordSet = i_Recordset;
            revObject.Id = i_ObjectID.ToString();
            revObject.AddAttribute("BackColor", "revcolor");
            revObject.AddAttribute("Visible", "visible");
            i_Service.AddObject(revObject);

            // --------- Button ------------ 
            TalledorLabel button = new TalledorLabel();
            button.RecordSet = i_Recordset;
            button.Id = i_ObjectID.ToString();
            button.Caption = "";
            button.Zorder = i_BaseZOrder + 4;
            button.Index = 0;
            button.BackGroundType = BackGroundTypeEnum.transparent;
            button.Left = i_Left;
            button.Top = i_Top;
            button.Width = i_Width;
            button.Height = i_Height;
            button.ActionType = ActionNameEnum.EXECUTE;
            button.ProcessName = "OTHER_SELECT";
            // SenderId is the object id plus one, e.g. id 4 sends 5.
            button.SenderId = i_ObjectID + 1;
            button.Visible = VisiblityEnum.invisible;
            button.AddAttribute("Visible", "visible");
            i_Service.AddObject(button);


            return i_Height;
        }
    }
}
