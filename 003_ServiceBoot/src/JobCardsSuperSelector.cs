/*
 * Builds display objects for a template from a designer's layout settings. AddAircraft stacks four
 * labels that share one recordset and object id on a single row: a background, a title, a
 * right-edge border strip and a transparent overlay. Their z-orders run from the base up to base +
 * 4, so the overlay sits above the other three. It returns the vertical space the row used.
 * AddDetails registers a view recordset on the template and adds one label whose geometry,
 * styling, action and visibility all come from fields of the given recordset.
 */
namespace ServiceBoot {
    using System;

    /// <summary>
    /// ClassName : JobCardsSuperSelector
    /// Desc : this class will have all the display purpose functions
    /// </summary>
    class JobCardsSuperSelector {
        /// <summary>
        /// The return value lets a caller place the next row by adding it to i_Top. All four labels
        /// start invisible and carry a Visible attribute naming a field.
        /// </summary>
        public static int AddAircraft(DeviceDesigner i_Designer, Template i_service, TalledorRecordSet i_Recordset, int i_ObjectID, int i_BaseZorder, int i_Top, string i_ProcessName, bool ColorAlt) {
            string LocalBackColor;

            int spaceBWeleLeft = i_Designer.ElementSpacing;

            // The row uses a third of the designer width, less two element spacings; a width of
            // 300 with spacing 10 gives 100 - 20 = 80.
            int recordDesignLabelWidth = (i_Designer.Width / 3) - (i_Designer.ElementSpacing * 2);

            // Row height is a fifth of the area below the header, less two common margins. With
            // Height 560, HeaderHeight 60 and CommonMargin 5, this gives 500 / 5 - 10 = 90.
            double x = Convert.ToInt32((i_Designer.Height - i_Designer.HeaderHeight) / 5) - i_Designer.CommonMargin * 2;
            int recordDesignLabelHeight = Convert.ToInt32(Math.Round(x));

            // The title uses index 1 and base + 2, so it draws above the background. Its
            // attributes name the "aircraft" field for Caption and the "visible" field for
            // Visible.
            TalledorLabel spName = i_Designer.GetTitle2(i_Designer.Color_Text_Contrast); // Get the Title2
            spName.RecordSet = i_Recordset;
            spName.Id = i_ObjectID.ToString();
            spName.Zorder = i_BaseZorder + 2;
            spName.Index = 1;
            spName.Top = i_Top;
            spName.Left = spaceBWeleLeft;
            spName.Width = recordDesignLabelWidth;
            spName.Height = recordDesignLabelHeight;
            spName.TextAlign = TextAlign.VCenter;
            spName.Visible = VisiblityEnum.invisible;
            spName.Caption = "Aircraft : JA8987";
            spName.AddAttribute("Caption", "aircraft");
            spName.AddAttribute("Visible", "visible");
            i_service.AddObject(spName);

            // ColorAlt picks between the two alternate colours, so a caller can shade successive
            // rows differently.
            if (ColorAlt) {
                LocalBackColor = i_Designer.Coloralt1;
            } else {
                LocalBackColor = i_Designer.Coloralt2;
            }

            // The background starts at Left 0, spans the full third of the width and sits at the
            // base z-order beneath the other labels.
            TalledorLabel rcBackGround = new TalledorLabel();
            rcBackGround.RecordSet = i_Recordset;
            rcBackGround.Id = i_ObjectID.ToString();
            rcBackGround.Index = 0;
            rcBackGround.Zorder = i_BaseZorder;
            rcBackGround.BackGroundType = BackGroundTypeEnum.opaque;
            rcBackGround.BackColor = LocalBackColor;
            rcBackGround.Top = i_Top;
            rcBackGround.Left = 0;
            rcBackGround.Width = i_Designer.Width / 3;
            rcBackGround.Height = recordDesignLabelHeight;
            rcBackGround.Visible = VisiblityEnum.invisible;
            rcBackGround.AddAttribute("Visible", "visible");
            i_service.AddObject(rcBackGround);

            TalledorLabel rcBorder = new TalledorLabel();
            rcBorder.RecordSet = i_Recordset;
            rcBorder.Id = i_ObjectID.ToString();
            rcBorder.Index = 0;
            rcBorder.Zorder = i_BaseZorder + 3;
            rcBorder.BackGroundType = BackGroundTypeEnum.opaque;
            rcBorder.BackColor = "240240240";
            rcBorder.Top = rcBackGround.Top;
            // The border is a strip MinimalMargin wide, placed inside the right edge of the
            // background. Its visibility and colour are tied to the bordList_Visible and
            // bordList_color fields.
            rcBorder.Left = rcBackGround.Right - i_Designer.MinimalMargin;
            rcBorder.Width = i_Designer.MinimalMargin;
            rcBorder.Height = rcBackGround.Height;
            rcBorder.Visible = VisiblityEnum.invisible;
            rcBorder.AddAttribute("Visible", "bordList_Visible");
            rcBorder.AddAttribute("BackColor", "bordList_color");
            i_service.AddObject(rcBorder);

            // The overlay copies the background's rectangle and takes the highest z-order, so it
            // covers the whole row. It runs i_ProcessName as an EXECUTE action, and its PageName
            // comes from the senderid field.
            TalledorLabel rcTransparent = new TalledorLabel();
            rcTransparent.RecordSet = i_Recordset;
            rcTransparent.Id = i_ObjectID.ToString();
            rcTransparent.Caption = "";
            rcTransparent.Zorder = i_BaseZorder + 4;
            rcTransparent.Index = 0;
            rcTransparent.BackGroundType = BackGroundTypeEnum.transparent;
            rcTransparent.Left = rcBackGround.Left;
            rcTransparent.Top = rcBackGround.Top;
            rcTransparent.Width = rcBackGround.Width;
            rcTransparent.Height = rcBackGround.Height;
            rcTransparent.ActionType = ActionNameEnum.EXECUTE;
            rcTransparent.ProcessName = i_ProcessName;
            rcTransparent.Visible = VisiblityEnum.invisible;
            rcTransparent.AddAttribute("Visible", "visible");
            rcTransparent.AddAttribute("PageName", "senderid");
            i_service.AddObject(rcTransparent);

            // This is the distance from the requested top to the background's bottom edge.
            return (rcBackGround.Bottom - i_Top);
        }

        public static void AddDetails(DeviceDesigner i_Designer, Template i_service, TalledorRecordSet i_recordset, int i_ObjectID, int i_BaseZorder, string i_ProcessName) {
            // The new recordset is named IHM_Record, opened in View mode and keyed on "id". It is
            // added to the template before the label.
            TalledorRecordSet iHM_recordset = new TalledorRecordSet();
            iHM_recordset.Name = "IHM_Record";
            iHM_recordset.Mode = RecordsetModeEnum.View;
            iHM_recordset.RecordKey = "id";
            i_service.AddRecordset(iHM_recordset);

            //Caption
            TalledorLabel vLabel = new TalledorLabel();
            vLabel.Visible = VisiblityEnum.invisible;
            vLabel.RecordSet = i_recordset;
            vLabel.AddAttribute("Caption", "caption");
            vLabel.AddAttribute("Left", "left");
            vLabel.AddAttribute("Top", "top");
            vLabel.AddAttribute("Width", "width");
            vLabel.AddAttribute("Height", "height");
            vLabel.AddAttribute("FontName", "fontname");
            vLabel.AddAttribute("FontSize", "fontsize");
            vLabel.AddAttribute("FontStyle", "fontstyle");
            vLabel.AddAttribute("TextAlign", "textalign");
            vLabel.AddAttribute("ForeColor", "forecolor");
            vLabel.AddAttribute("BackColor", "backcolor");
            vLabel.AddAttribute("BackgroundType", "backgroundtype");
            vLabel.AddAttribute("Action", "action");
            vLabel.AddAttribute("ServiceName", "process");
            vLabel.AddAttribute("PageName", "senderid");
            vLabel.AddAttribute("Z-Order", "zorder");
            vLabel.AddAttribute("Visible", "visible");
            i_service.AddObject(vLabel);

        }

    }
}
