/*
 * Builds one entry of a selectable list and adds its labels to a template: text lines, highlight
 * strips, a background or separator, and a transparent clickable button on top. Both overloads
 * compute geometry from the designer's margins and heights. They bind every label to the same
 * record set with the same Id, and map label properties to record fields through AddAttribute so
 * that each data row can fill the entry. The first overload lays out a full-width item, and the
 * second lays out one cell of a three-column grid with an alternating background color. Each
 * returns the entry height measured from i_Top.
 */
using System;
using MRO.CORE;

namespace ServiceBoot
{
    class TocItemSelector
    {
        /// <summary>
        /// Full-width item. With CommonMargin 10, MinimalMargin 4, Title1Height 20, Title2Height 16
        /// and designer Width 320, the text inset is 30, the item width is 320 - 30 - 10 = 280 and
        /// the item height is 10 + 20 + 4 + 20 + 4 + 16 + 10 = 84.
        /// </summary>
        public static int AddToService(DeviceDesigner i_Designer, Template i_Service, TalledorRecordSet i_Recordset, int i_ObjectID, int i_BaseZOrder, int i_Top,
            String i_ProcessName, int i_BaseSenderID)
        {
            int m_FullMargin = 3 * i_Designer.CommonMargin;
            int m_ItemWidth = i_Designer.Width - m_FullMargin - i_Designer.CommonMargin;
            int m_ItemHeight = i_Designer.CommonMargin + i_Designer.Title1Height + i_Designer.MinimalMargin + i_Designer.Title1Height + i_Designer.MinimalMargin +
                i_Designer.Title2Height + i_Designer.CommonMargin;

            //Sélection highlight
            int m_HiLeft = i_Designer.CommonMargin;
            // The highlight strip is one CommonMargin wide and inset by a margin at top and
            // bottom; with the numbers above it is 10 wide and 64 tall.
            int m_HiWidth = i_Designer.CommonMargin;
            int m_HiTop = i_Top + i_Designer.CommonMargin;
            int m_HiHeight = m_ItemHeight - (2 * i_Designer.CommonMargin);
            
            //TXT1
            TalledorLabel m_TxtTitle = i_Designer.GetTitle1(i_Designer.Color_Text1);
            // Text labels share i_BaseZOrder; only the button sits one level higher, so it lies
            // over them and receives the click.
            m_TxtTitle.Zorder = i_BaseZOrder;
            m_TxtTitle.Top = i_Top + i_Designer.CommonMargin;
            m_TxtTitle.Left = m_FullMargin;
            m_TxtTitle.Width = m_ItemWidth;
            m_TxtTitle.TextAlign = TextAlign.LeftAligned;
            //add attributes for RS
            m_TxtTitle.RecordSet = i_Recordset;
            m_TxtTitle.Id = i_ObjectID.ToString();
            // Maps the label's Caption to record field item_id and its visibility to field
            // visible; RecordSetToString writes these pairs.
            m_TxtTitle.AddAttribute("Caption", "item_id");
            m_TxtTitle.AddAttribute("Visible", "visible");
            i_Service.AddObject(m_TxtTitle);

            //TXT2
            TalledorLabel m_TxtDetails = i_Designer.GetTitle1(i_Designer.Color_Text1);
            m_TxtDetails.Zorder = i_BaseZOrder;
            // Each line is stacked under the previous line's Bottom, so the spacing depends on the
            // label heights the designer returns.
            m_TxtDetails.Top = m_TxtTitle.Bottom + i_Designer.MinimalMargin;
            m_TxtDetails.Left = m_TxtTitle.Left;
            m_TxtDetails.Width = m_TxtTitle.Width;
            m_TxtDetails.TextAlign = TextAlign.LeftAligned;
            //add attributes for RS
            m_TxtDetails.RecordSet = i_Recordset;
            m_TxtDetails.Id = i_ObjectID.ToString();
            m_TxtDetails.AddAttribute("Caption", "item_title");
            m_TxtDetails.AddAttribute("Visible", "visible");
            i_Service.AddObject(m_TxtDetails);

            //Subtitle
            TalledorLabel m_TxtSubTitle = i_Designer.GetTitle2(i_Designer.Color_Text2);
            m_TxtSubTitle.Zorder = i_BaseZOrder;
            m_TxtSubTitle.Index = 0;
            m_TxtSubTitle.Top = m_TxtDetails.Bottom + i_Designer.MinimalMargin;
            m_TxtSubTitle.Left = m_TxtTitle.Left;
            m_TxtSubTitle.Width = m_TxtTitle.Width;
            m_TxtSubTitle.TextAlign = TextAlign.LeftAligned;
            //add attributes for RS
            m_TxtSubTitle.RecordSet = i_Recordset;
            m_TxtSubTitle.Id = i_ObjectID.ToString();
            m_TxtSubTitle.AddAttribute("Caption", "item_details");
            m_TxtSubTitle.AddAttribute("Visible", "visible");
            i_Service.AddObject(m_TxtSubTitle);

            //Highlighter
            TalledorLabel m_Highlighter = new TalledorLabel();
            m_Highlighter.Index = 0;
            m_Highlighter.Zorder = i_BaseZOrder;
            m_Highlighter.BackGroundType = BackGroundTypeEnum.opaque;
            m_Highlighter.BackColor = "240240240";
            m_Highlighter.Top = m_HiTop;
            m_Highlighter.Left = m_HiLeft;
            m_Highlighter.Width = m_HiWidth;
            m_Highlighter.Height = m_HiHeight;
            // Starts hidden; its visibility and BackColor are mapped to the record fields visible
            // and revcolor.
            m_Highlighter.Visible = VisiblityEnum.invisible;
            //add attributes for RS
            m_Highlighter.RecordSet = i_Recordset;
            m_Highlighter.Id = i_ObjectID.ToString();
            m_Highlighter.AddAttribute("BackColor", "revcolor");
            m_Highlighter.AddAttribute("Visible", "visible");
            i_Service.AddObject(m_Highlighter);

            //Graph Separator
            TalledorLabel m_Separator = new TalledorLabel();
            m_Separator.Zorder = i_BaseZOrder;
            m_Separator.Left = 0;
            // A 2-unit full-width bar below the subtitle, whose Bottom defines the returned item
            // height.
            m_Separator.Top = m_TxtSubTitle.Bottom + i_Designer.CommonMargin;
            m_Separator.Width = i_Designer.Width;
            m_Separator.Height = 2;
            m_Separator.BackColor = i_Designer.Color_ShapeBack1;
            m_Separator.BackGroundType = BackGroundTypeEnum.opaque;
            //add attributes for RS
            m_Separator.RecordSet = i_Recordset;
            m_Separator.Id = i_ObjectID.ToString();
            m_Separator.AddAttribute("Visible", "visible");
            i_Service.AddObject(m_Separator);

            //Button to launch service
            TalledorLabel m_ButtonName = new TalledorLabel();
            m_ButtonName.Zorder = i_BaseZOrder + 1;
            m_ButtonName.Left = 0;
            m_ButtonName.Top = i_Top;
            m_ButtonName.Width = m_FullMargin + m_ItemWidth;
            m_ButtonName.Height = m_ItemHeight;
            // Goes through TalledorObject.ActionType, so the stored action becomes SCRIPT or SEND
            // depending on the selected launch mode.
            m_ButtonName.ActionType = ActionNameEnum.EXECUTE;
            m_ButtonName.ProcessName = i_ProcessName;
            // Base 5000 and object id 2 give sender id 5003.
            m_ButtonName.SenderId = i_BaseSenderID + i_ObjectID + 1;
            m_ButtonName.BackGroundType = BackGroundTypeEnum.transparent;
            m_ButtonName.Caption = "";
            //add attributes for RS
            m_ButtonName.RecordSet = i_Recordset;
            m_ButtonName.Id = i_ObjectID.ToString();
            m_ButtonName.AddAttribute("PageName", "senderid");
            m_ButtonName.AddAttribute("Visible", "visible");
            i_Service.AddObject(m_ButtonName);

            // Height from i_Top to the separator's bottom edge, including the margin below the
            // subtitle and the 2-unit bar.
            return m_Separator.Bottom - i_Top;

        }
        /// <summary>
        /// Grid cell variant: col picks the cell's left edge, and ColorAlt chooses between the
        /// designer's two alternating background colors.
        /// </summary>
        public static int AddToService(DeviceDesigner i_Designer, Template i_service, TalledorRecordSet i_Recordset, int i_ObjectID, int i_BaseZorder,
            int i_Top, String i_ProcessName, int i_BaseSenderID, int col, bool ColorAlt)
        {
            //Calcul des positions relatives
            
            //Topboundaries des menus
            int m_TopText1 = i_Top + i_Designer.MinimalMargin;
            // Lines are spaced by Title2Height plus MinimalMargin; with i_Top 100, MinimalMargin 4
            // and Title2Height 16 they start at 104, 124 and 144.
            int m_TopText2 = m_TopText1 + i_Designer.Title2Height + i_Designer.MinimalMargin;
            int m_TopText3 = m_TopText2 + i_Designer.Title2Height + i_Designer.MinimalMargin;
            //Couleur du menu
            String m_BackColor;
            if(ColorAlt)
            {
                m_BackColor = i_Designer.Coloralt1;
            }
            else
            {
                m_BackColor = i_Designer.Coloralt2;
            }
            //Colonnes du menu
            int m_MenuLeft = 0;
            // Uses integer division, so with width 320 the columns start at 0, 106 and 212; any
            // other col value falls back to the first column.
            switch (col)
            {
                case 1:
                    m_MenuLeft = 0;
                    break;
                case 2:
                    m_MenuLeft = i_Designer.Width / 3;
                    break;
                case 3:
                    m_MenuLeft = (i_Designer.Width / 3) * 2;
                    break;
                default :
                    m_MenuLeft = 0;
                    break;
            }

            //Left des textes du menu
            int m_LeftText = m_MenuLeft + i_Designer.MinimalMargin + (i_Designer.CommonMargin / 2) + i_Designer.MinimalMargin;
            // Width 320, MinimalMargin 4 and ElementSpacing 6 give 106 - 8 - 6 = 92.
            int m_WidthText = (i_Designer.Width / 3) - (i_Designer.MinimalMargin * 2) - i_Designer.ElementSpacing;

            //TXT1
            TalledorLabel m_Txt1 = i_Designer.GetContent2(i_Designer.Color_Text_Contrast);
            m_Txt1.RecordSet = i_Recordset;
            m_Txt1.Id = i_ObjectID.ToString();
            m_Txt1.Zorder = i_BaseZorder + 2;
            m_Txt1.Index = 0;
            m_Txt1.Top = m_TopText1;
            m_Txt1.Left = m_LeftText;
            m_Txt1.Width = m_WidthText;
            m_Txt1.TextAlign = TextAlign.LeftAligned;
            // Every element of the cell starts invisible, and visibility is mapped to a record
            // field through its Visible attribute.
            m_Txt1.Visible = VisiblityEnum.invisible;
            //Attributes uptade
            m_Txt1.AddAttribute("Caption", "item_id");
            m_Txt1.AddAttribute("Visible", "visible");
            i_service.AddObject(m_Txt1);

            //TXT2
            TalledorLabel m_Txt2 = i_Designer.GetContent3(i_Designer.Color_Accent);
            m_Txt2.RecordSet = i_Recordset;
            m_Txt2.Id = i_ObjectID.ToString();
            m_Txt2.Zorder = i_BaseZorder + 2;
            m_Txt2.Index = 1;
            m_Txt2.Top = m_TopText2;
            m_Txt2.Left = m_LeftText;
            m_Txt2.Width = m_WidthText;
            m_Txt2.TextAlign = TextAlign.LeftAligned;
            m_Txt2.Visible = VisiblityEnum.invisible;
            //Attributes uptade
            m_Txt2.AddAttribute("Caption", "item_details");
            m_Txt2.AddAttribute("Visible", "visible");
            i_service.AddObject(m_Txt2);

            //TXT3
            TalledorLabel m_Txt3 = i_Designer.GetContent2(i_Designer.Color_Text_Contrast);
            m_Txt3.RecordSet = i_Recordset;
            m_Txt3.Id = i_ObjectID.ToString();
            m_Txt3.Zorder = i_BaseZorder + 2;
            m_Txt3.Index = 2;
            m_Txt3.Top = m_TopText3;
            m_Txt3.Left = m_LeftText;
            m_Txt3.Width = m_WidthText;
            // The third line is made taller by one Content2Height plus a margin, which also pushes
            // down the background block's bottom.
            m_Txt3.Height = m_Txt3.Height + i_Designer.Content2Height + i_Designer.MinimalMargin;
            m_Txt3.TextAlign = TextAlign.LeftAligned;
            m_Txt3.Visible = VisiblityEnum.invisible;
            //Attributes uptade
            m_Txt3.AddAttribute("Caption", "item_title");
            m_Txt3.AddAttribute("Visible", "visible");
            i_service.AddObject(m_Txt3);

            //Background block
            TalledorLabel m_BackGroundBlock = new TalledorLabel();
            m_BackGroundBlock.RecordSet = i_Recordset;
            m_BackGroundBlock.Id = i_ObjectID.ToString();
            m_BackGroundBlock.Index = 0;
            m_BackGroundBlock.Zorder = i_BaseZorder;
            m_BackGroundBlock.BackGroundType = BackGroundTypeEnum.opaque;
            m_BackGroundBlock.BackColor = m_BackColor;
            m_BackGroundBlock.Top = i_Top;
            m_BackGroundBlock.Left = m_MenuLeft;
            m_BackGroundBlock.Width = i_Designer.Width / 3;
            // Spans from i_Top to one margin below the third line, so its height depends on the
            // label heights from the designer.
            m_BackGroundBlock.Height = m_Txt3.Bottom + i_Designer.MinimalMargin - i_Top;
            m_BackGroundBlock.Visible = VisiblityEnum.invisible;
            m_BackGroundBlock.AddAttribute("Visible", "visible");
            i_service.AddObject(m_BackGroundBlock);

            TalledorLabel m_BackgroundHi = new TalledorLabel();
            m_BackgroundHi.RecordSet = i_Recordset;
            m_BackgroundHi.Id = i_ObjectID.ToString();
            m_BackgroundHi.Index = 0;
            // Right-edge border strip, MinimalMargin wide, drawn above the texts and the
            // background.
            m_BackgroundHi.Zorder = i_BaseZorder + 3;
            m_BackgroundHi.BackGroundType = BackGroundTypeEnum.opaque;
            m_BackgroundHi.BackColor = "240240240";
            m_BackgroundHi.Top = m_BackGroundBlock.Top;
            m_BackgroundHi.Left = m_BackGroundBlock.Right - i_Designer.MinimalMargin;
            m_BackgroundHi.Width = i_Designer.MinimalMargin;
            m_BackgroundHi.Height = m_BackGroundBlock.Height;
            m_BackgroundHi.Visible = VisiblityEnum.invisible;
            // A base sender id of exactly 5000 binds the border to the hi_bordVisible and
            // hi_bordcolor fields; any other base uses bordcolor and bordVisible.
            if (i_BaseSenderID == 5000)
            {
                m_BackgroundHi.AddAttribute("Visible", "hi_bordVisible");
                m_BackgroundHi.AddAttribute("BackColor", "hi_bordcolor");
            } 
            else
            {
                m_BackgroundHi.AddAttribute("BackColor", "bordcolor");
                m_BackgroundHi.AddAttribute("Visible", "bordVisible");
            }
            i_service.AddObject(m_BackgroundHi);

            TalledorLabel m_Highlighter = new TalledorLabel();
            m_Highlighter.RecordSet = i_Recordset;
            m_Highlighter.Id = i_ObjectID.ToString();
            m_Highlighter.Index = 0;
            // Left-edge highlight strip, inset by MinimalMargin at top, bottom and left.
            m_Highlighter.Zorder = i_BaseZorder + 2;
            m_Highlighter.BackGroundType = BackGroundTypeEnum.opaque;
            m_Highlighter.BackColor = "240240240";
            m_Highlighter.Top = m_BackGroundBlock.Top + i_Designer.MinimalMargin;
            m_Highlighter.Left = m_BackGroundBlock.Left + i_Designer.MinimalMargin;
            m_Highlighter.Width = i_Designer.CommonMargin / 2;
            m_Highlighter.Height = m_BackGroundBlock.Height - (i_Designer.MinimalMargin * 2);
            m_Highlighter.Visible = VisiblityEnum.invisible;
            m_Highlighter.AddAttribute("BackColor", "revcolor");
            m_Highlighter.AddAttribute("Visible", "visible");
            i_service.AddObject(m_Highlighter);

            TalledorLabel m_Button = new TalledorLabel();
            m_Button.RecordSet = i_Recordset;
            m_Button.Id = i_ObjectID.ToString();
            m_Button.Caption = "";
            // Highest z-order of the cell, base + 4, and covers the whole background block, so it
            // takes the click over every other element.
            m_Button.Zorder = i_BaseZorder + 4;
            m_Button.Index = 0;
            m_Button.BackGroundType = BackGroundTypeEnum.transparent;
            m_Button.Left = m_BackGroundBlock.Left;
            m_Button.Top = m_BackGroundBlock.Top;
            m_Button.Width = m_BackGroundBlock.Width;
            m_Button.Height = m_BackGroundBlock.Height;
            m_Button.ActionType = ActionNameEnum.EXECUTE;
            m_Button.ProcessName = i_ProcessName;
            m_Button.SenderId = i_BaseSenderID + i_ObjectID + 1;
            m_Button.Visible = VisiblityEnum.invisible;
            m_Button.AddAttribute("PageName", "senderid");
            m_Button.AddAttribute("Visible", "visible");
            i_service.AddObject(m_Button);

            TalledorLabel m_Separator = i_Designer.GetSeparator(i_Designer.Color_ShapeBack1, 2, i_Designer.Width / 3);
            m_Separator.Zorder = i_BaseZorder + 3;
            m_Separator.Left = m_MenuLeft;
            m_Separator.Top = m_BackGroundBlock.Bottom + i_Designer.MinimalMargin;


            // Returns the background block's height, measured from i_Top.
            return m_BackGroundBlock.Bottom - i_Top;

        }
    }
}
