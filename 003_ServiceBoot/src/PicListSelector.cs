/*
 * Adds a square picture and a record-bound background label to a service, then reports how much
 * height the picture takes below i_Top. The caller supplies the record set, the object id and the
 * position.
 */
namespace ServiceBoot
{
    class PicListSelector
    {
        /// <summary>
        /// Returns the distance from i_Top to the picture's bottom edge.
        /// </summary>
        public static int AddToService(DeviceDesigner i_Designer, Template i_Service, TalledorRecordSet i_Recordset, int i_ObjectID, int i_BaseZOrder, int i_Top, int i_left, int i_width)
        {
            int leftPos = i_left + i_Designer.CommonMargin;
            int pictureWidth = i_width - (2 * i_Designer.CommonMargin);
            int pictureTop = i_Top + i_Designer.CommonMargin;
            TalledorLabel oSheetNumBackground = new TalledorLabel();
            oSheetNumBackground.Top = i_Top;
            // The background covers the right 30% of the full device width and is square,
            // independent of i_left and i_width; Visible is paired with Bg_Visible.
            oSheetNumBackground.Left = i_Designer.PercentTotalWidthToPixels(70);
            oSheetNumBackground.Width = i_Designer.PercentTotalWidthToPixels(30);
            oSheetNumBackground.Height = oSheetNumBackground.Width;
            oSheetNumBackground.BackColor = i_Designer.Coloralt2;
            oSheetNumBackground.Zorder = 70;
            oSheetNumBackground.RecordSet = i_Recordset;
            oSheetNumBackground.AddAttribute("Visible", "Bg_Visible");
            i_Service.AddObject(oSheetNumBackground);

            TalledorPicture oPicture = new TalledorPicture();
            oPicture.Zorder = i_BaseZOrder + 1;
            oPicture.BackGroundType = BackGroundTypeEnum.opaque;
            oPicture.Visible = VisiblityEnum.visible;
            oPicture.Left = leftPos;
            oPicture.Top = pictureTop;
            oPicture.Width = pictureWidth;
            // The picture is square and inset by CommonMargin on each side. For example, i_width
            // 200 with a margin of 10 gives a 180 by 180 picture at i_left + 10 and i_Top + 10.
            oPicture.Height = oPicture.Width;
            oPicture.Id = i_ObjectID.ToString();
            oPicture.RecordSet = i_Recordset;
            oPicture.AddAttribute("Visible", "picture_visible");
            oPicture.AddAttribute("Picture", "pictureName");
            // This path is the initial file; the Picture property is also paired with the
            // pictureName field.
            oPicture.FilePath = System.IO.Path.Combine(Ressources.DevicePath, "default.apc");
            i_Service.AddObject(oPicture);
            return oPicture.Bottom - i_Top;
        }
    }

}
