/*
 * Builds and saves the layout for the MCM status service page in one Create call that runs from
 * start to finish. It creates a template, registers it with the master page and binds the page to
 * the MASTER_PAGE recordset for its status-action attributes. It then adds pairs of objects: an
 * invisible dynamic-text pad holding an index from ServiceTextpadIndexEnums, followed by a visible
 * label that copies that index. Each label's Top comes from the Bottom of the label before it, so
 * the blocks must be built in the order shown. Save runs last, after every object has been added.
 */
using System;
using MRO.CORE;

namespace ServiceBoot
{
    public class ServiceMCMStatus
    {
		/// <summary>
		/// Nothing is returned; the designer supplies sizes, colours and the label factory, and the
		/// finished page is written out by Save.
		/// </summary>
		public static void Create(DeviceDesigner i_Designer)
		{
			Template Page = new Template();
			Page.PageNbr = (int)ServicePageEnum.MCM_STATUS;
			// The page properties below are assigned after this call, so they override any values
			// it may have set on Page.Page; the caption array and the weight array each hold one
			// entry.
			MasterPage.AddToService(i_Designer, Page, new string[] { "McmStatus" }, new double[] { 1.0 });
			Page.Page.Backcolor = i_Designer.Color_ShapeBack5 ;
			Page.Page.Tempo = 0;
			Page.Page.ActionType = ActionNameEnum.NONE;
			Page.Page.ProcessName = "";
			Page.Page.SenderId = 0;
			// Looks through the template's recordsets for one named MASTER_PAGE, binds the page to
			// it with Id "0" and maps Period, Action, PageName and ServiceName to the StatusAction
			// fields. If no recordset has that name, the page gets no recordset and no attributes.
			// If several match, the last one becomes the RecordSet, but the four attributes are
			// added once for each match.
			foreach (TalledorRecordSet RS in Page.RsList)
			{
				if (RS.Name == "MASTER_PAGE")
				{
					Page.Page.RecordSet = RS;
					Page.Page.Id = "0";
					Page.Page.AddAttribute("Period", "StatusActionPeriod");
					Page.Page.AddAttribute("Action", "StatusActionType");
					Page.Page.AddAttribute("PageName", "StatusActionSenderId");
					Page.Page.AddAttribute("ServiceName", "StatusActionProcess");
				}
			}

			#region Locals
			// Content starts two margins below the header and spans the designer width minus one
			// margin on each side; for example, a width of 1024 and a margin of 10 give Left 10
			// and Width 1004.
			int Top = i_Designer.HeaderBottom + i_Designer.CommonMargin *2;
			int Left = i_Designer.CommonMargin;
			int Width = i_Designer.Width - i_Designer.CommonMargin * 2;
			// Base z-order; the labels use zorder + 1 to zorder + 3 so the progress-bar layers
			// stack in a fixed order.
			int zorder = 20;
			#endregion

			#region Test Setup
			// The test-setup pad is the only pad here with no companion label; it is added
			// invisible with its own index.
			TalledorTextPad tpd_TestSetup = new TalledorTextPad();
			tpd_TestSetup.Visible = VisiblityEnum.invisible;
			tpd_TestSetup.Type = (int)TalledorTextPadTypeEnum.TestSetup;
			tpd_TestSetup.Index = (int)ServiceTextpadIndexEnums.AdminTestSetupInfo;
			Page.AddObject(tpd_TestSetup);

			TalledorTextPad tpd_AdminMcmInfo = new TalledorTextPad();
			tpd_AdminMcmInfo.Visible = VisiblityEnum.invisible;
			tpd_AdminMcmInfo.Type = (int)TalledorTextPadTypeEnum.DynamicText;
			tpd_AdminMcmInfo.Index = (int)ServiceTextpadIndexEnums.AdminMcmInfo;
			Page.AddObject(tpd_AdminMcmInfo);

			// The label copies the Index of the pad created just before it, so the pad and label
			// share one index value; the pairs below follow the same pattern.
			TalledorLabel lbl_AdminMcmInfo = i_Designer.GetLabel(i_Designer.Color_Text1);
			lbl_AdminMcmInfo.Index = tpd_AdminMcmInfo.Index;
			lbl_AdminMcmInfo.Zorder = zorder + 1;
			lbl_AdminMcmInfo.FontSize = i_Designer.UnitToPixels(1.5);
			lbl_AdminMcmInfo.Top = Top;
			lbl_AdminMcmInfo.Left = Left;
			lbl_AdminMcmInfo.Width = Width;
			// The row is twice the font size tall; for example, a 24-pixel font gives a 48-pixel
			// row.
			lbl_AdminMcmInfo.Height = lbl_AdminMcmInfo.FontSize * 2;
			lbl_AdminMcmInfo.TextAlign = TextAlign.Center;
			lbl_AdminMcmInfo.FontStyle = FontStyleEnum.bold;
			lbl_AdminMcmInfo.BackGroundType = BackGroundTypeEnum.transparent;
			lbl_AdminMcmInfo.Visible = VisiblityEnum.visible;
			lbl_AdminMcmInfo.Caption = "Please Wait ...";
			Page.AddObject(lbl_AdminMcmInfo);

			TalledorTextPad tpd_MCMFirstmessage = new TalledorTextPad();
			tpd_MCMFirstmessage.Visible = VisiblityEnum.invisible;
			tpd_MCMFirstmessage.Type = (int)TalledorTextPadTypeEnum.DynamicText;
			tpd_MCMFirstmessage.Index = (int)ServiceTextpadIndexEnums.MCMFirstmessageInfo;
			Page.AddObject(tpd_MCMFirstmessage);

			TalledorLabel lbl_MCMFirstmessage = i_Designer.GetLabel(i_Designer.Color_Text1);
			lbl_MCMFirstmessage.Index = tpd_MCMFirstmessage.Index;
			lbl_MCMFirstmessage.Zorder = zorder + 1;
			lbl_MCMFirstmessage.FontSize = i_Designer.UnitToPixels(1.5);
			// Placed one margin below the previous label, so resizing or removing a label higher
			// up moves every label below it.
			lbl_MCMFirstmessage.Top = lbl_AdminMcmInfo.Bottom + i_Designer.CommonMargin ;
			lbl_MCMFirstmessage.Left = Left;
			lbl_MCMFirstmessage.Width = Width;
			lbl_MCMFirstmessage.Height = lbl_MCMFirstmessage.FontSize * 2;
			lbl_MCMFirstmessage.TextAlign = TextAlign.Center;
			lbl_MCMFirstmessage.FontStyle = FontStyleEnum.bold;
			lbl_MCMFirstmessage.BackGroundType = BackGroundTypeEnum.transparent;
			lbl_MCMFirstmessage.Visible = VisiblityEnum.visible;
			lbl_MCMFirstmessage.Caption = "Dynamic Text : MCM First Info Message";
			Page.AddObject(lbl_MCMFirstmessage);

			TalledorTextPad tpd_MCMSecondmessage = new TalledorTextPad();
			tpd_MCMSecondmessage.Visible = VisiblityEnum.invisible;
			tpd_MCMSecondmessage.Type = (int)TalledorTextPadTypeEnum.DynamicText;
			tpd_MCMSecondmessage.Index = (int)ServiceTextpadIndexEnums.MCMSecondmessageInfo;
			Page.AddObject(tpd_MCMSecondmessage);

			TalledorLabel lbl_MCMSecondmessage = i_Designer.GetLabel(i_Designer.Color_Text1);
			lbl_MCMSecondmessage.Index = tpd_MCMSecondmessage.Index;
			lbl_MCMSecondmessage.Zorder = zorder + 1;
			lbl_MCMSecondmessage.FontSize = i_Designer.UnitToPixels(1.5);
			lbl_MCMSecondmessage.Top = lbl_MCMFirstmessage.Bottom + i_Designer.CommonMargin;
			lbl_MCMSecondmessage.Left = Left;
			lbl_MCMSecondmessage.Width = Width;
			lbl_MCMSecondmessage.Height = lbl_MCMSecondmessage.FontSize * 2;
			lbl_MCMSecondmessage.TextAlign = TextAlign.Center;
			lbl_MCMSecondmessage.FontStyle = FontStyleEnum.bold;
			lbl_MCMSecondmessage.BackGroundType = BackGroundTypeEnum.transparent;
			lbl_MCMSecondmessage.Visible = VisiblityEnum.visible;
			lbl_MCMSecondmessage.Caption = "Dynamic Text : MCM Second Info Message";
			Page.AddObject(lbl_MCMSecondmessage);

			// The progress bar has three overlapping layers in one rectangle: this opaque
			// background label, the sub-bar label above it and the percentage text on top.
			TalledorTextPad tpd_ProgBarr = new TalledorTextPad();
			tpd_ProgBarr.Visible = VisiblityEnum.invisible;
			tpd_ProgBarr.Type = (int)TalledorTextPadTypeEnum.DynamicText;
			tpd_ProgBarr.Index = (int)ServiceTextpadIndexEnums.ProgressBarInfo;
			Page.AddObject(tpd_ProgBarr);

			TalledorLabel lbl_ProgBarr = i_Designer.GetLabel(i_Designer.Color_Text1);
			lbl_ProgBarr.Index = tpd_ProgBarr.Index;
			lbl_ProgBarr.Zorder = zorder + 1;
			lbl_ProgBarr.FontSize = i_Designer.UnitToPixels(2);
			lbl_ProgBarr.Top = lbl_MCMSecondmessage.Bottom + i_Designer.CommonMargin ;
			// Inset one extra margin on each side: Left gains one margin and Width loses two, so
			// the bar stays centred in the content area.
			lbl_ProgBarr.Left = Left + i_Designer.CommonMargin ;
			lbl_ProgBarr.Width = Width - 2 * i_Designer.CommonMargin ;
			lbl_ProgBarr.Height = lbl_ProgBarr.FontSize ;
			lbl_ProgBarr.TextAlign = TextAlign.Center;
			lbl_ProgBarr.FontStyle = FontStyleEnum.bold;
			lbl_ProgBarr.BackGroundType = BackGroundTypeEnum.opaque;
			// In C#, the literal 089089089 is the integer 89089089; the nine-digit format puts the
			// leading zero back and yields the string "089089089". The other colour literals below
			// use the same pattern.
			lbl_ProgBarr.BackColor = 089089089.ToString("000000000");
			lbl_ProgBarr.Visible = VisiblityEnum.visible;
			Page.AddObject(lbl_ProgBarr);

			TalledorTextPad tpd_SubProgBarr = new TalledorTextPad();
			tpd_SubProgBarr.Visible = VisiblityEnum.invisible;
			tpd_SubProgBarr.Type = (int)TalledorTextPadTypeEnum.DynamicText;
			tpd_SubProgBarr.Index = (int)ServiceTextpadIndexEnums.SubProgressBarInfo;
			Page.AddObject(tpd_SubProgBarr);

			TalledorLabel lbl_SubProgBarr = i_Designer.GetLabel(i_Designer.Color_Text1);
			lbl_SubProgBarr.Index = tpd_SubProgBarr.Index;
			// Zorder + 2 draws the sub-bar above the background bar at zorder + 1, and it copies
			// that bar's Top, Left, Width and Height, so the two cover exactly the same area.
			lbl_SubProgBarr.Zorder = zorder + 2;
			lbl_SubProgBarr.FontSize = i_Designer.UnitToPixels(2);
			lbl_SubProgBarr.Top = lbl_ProgBarr.Top ;
			lbl_SubProgBarr.Left = lbl_ProgBarr.Left ;
			lbl_SubProgBarr.Width  = lbl_ProgBarr.Width ;
			lbl_SubProgBarr.Height = lbl_ProgBarr.Height ;
			lbl_SubProgBarr.TextAlign = TextAlign.Center;
			lbl_SubProgBarr.FontStyle = FontStyleEnum.bold;
			lbl_SubProgBarr.BackGroundType = BackGroundTypeEnum.opaque;
			lbl_SubProgBarr.BackColor = 000255000.ToString("000000000");
			lbl_SubProgBarr.Visible = VisiblityEnum.visible;
			Page.AddObject(lbl_SubProgBarr);

			TalledorTextPad tpd_ProgBarrText = new TalledorTextPad();
			tpd_ProgBarrText.Visible = VisiblityEnum.invisible;
			tpd_ProgBarrText.Type = (int)TalledorTextPadTypeEnum.DynamicText;
			tpd_ProgBarrText.Index = (int)ServiceTextpadIndexEnums.ProgressBarTextInfo;
			Page.AddObject(tpd_ProgBarrText);

			// This GetLabel call takes a colour string directly instead of a designer colour
			// property.
			TalledorLabel lbl_ProgBarrText = i_Designer.GetLabel("000000000");
			lbl_ProgBarrText.Index = tpd_ProgBarrText.Index;
			lbl_ProgBarrText.Zorder = zorder + 3;
			lbl_ProgBarrText.FontSize = i_Designer.UnitToPixels(1);
			// Moved down half a unit so the one-unit-high text sits inside the two-unit-high bar;
			// zorder + 3 keeps it above both bar layers.
			lbl_ProgBarrText.Top = lbl_ProgBarr.Top + i_Designer.UnitToPixels (1) / 2;
			lbl_ProgBarrText.Left = lbl_ProgBarr.Left;
			lbl_ProgBarrText.Width  = lbl_ProgBarr.Width ;
			lbl_ProgBarrText.Height = lbl_ProgBarrText.FontSize ;
			lbl_ProgBarrText.TextAlign = TextAlign.Center;
			lbl_ProgBarrText.FontStyle = FontStyleEnum.bold;
			lbl_ProgBarrText.BackGroundType = BackGroundTypeEnum.transparent;
			lbl_ProgBarrText.Visible = VisiblityEnum.visible;
			lbl_ProgBarrText.Caption = "Dynamic Text : % Downloaded";
			Page.AddObject(lbl_ProgBarrText);

			TalledorTextPad tpd_UpdateButtonAction = new TalledorTextPad();
			tpd_UpdateButtonAction.Visible = VisiblityEnum.invisible;
			tpd_UpdateButtonAction.Type = (int)TalledorTextPadTypeEnum.DynamicText;
			tpd_UpdateButtonAction.Index = (int)ServiceTextpadIndexEnums.UpdateInfo;
			Page.AddObject(tpd_UpdateButtonAction);

			TalledorLabel lbl_UpdateButtonAction = i_Designer.GetLabel("255255255");
			lbl_UpdateButtonAction.Index = tpd_UpdateButtonAction.Index;
			lbl_UpdateButtonAction.Zorder = zorder + 1;
			lbl_UpdateButtonAction.FontSize = i_Designer.UnitToPixels(3);
			// Sits two margins below the progress bar in the middle third of the content width;
			// with Width 1004, Left becomes Left + 334 and the label is 334 wide.
			lbl_UpdateButtonAction.Top = lbl_ProgBarr.Bottom + 2 * i_Designer.CommonMargin ;
			lbl_UpdateButtonAction.Left  = Left + Width / 3;
			lbl_UpdateButtonAction.Width = Width / 3;
			// Height is one and a half times the font size, with the multiplication done before
			// the division.
			lbl_UpdateButtonAction.Height = lbl_UpdateButtonAction.FontSize * 3 / 2;
			lbl_UpdateButtonAction.TextAlign = TextAlign.VCenter;
			lbl_UpdateButtonAction.FontStyle = FontStyleEnum.CellBoldBorders;
			lbl_UpdateButtonAction.BackGroundType = BackGroundTypeEnum.opaque;
			lbl_UpdateButtonAction.BackColor = 018047089.ToString("000000000");
			lbl_UpdateButtonAction.Visible = VisiblityEnum.visible;
			lbl_UpdateButtonAction.Caption = "Dynamic Text : UPDATE ACTION";
			Page.AddObject(lbl_UpdateButtonAction);

			// Saved only after every object above has been added to the template.
			Page.Save(ServicesBuilder.OutPutFolder);
			#endregion
		}


	}
}
