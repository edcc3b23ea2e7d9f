/*
 * Builds and saves the page-18 template: a centred header toggle, a row of five column titles, a
 * scrolling list area filled by EffectivitySelector, and a Cancel/OK footer. The recordsets are
 * registered first. Labels then bind to record "0" of EFFECT_TITLE through AddAttribute, which
 * supplies their captions, a back colour and the OK visibility. Layout flows top to bottom: each
 * block's Top is taken from the Bottom of the block above, so resizing one element shifts
 * everything after it. Every clickable area is a transparent EXECUTE/FUNCTION label stacked over
 * its text, each with its own SenderId, and the template is saved only after all objects are
 * added.
 */
using System;
using System.Collections.Generic;

namespace ServiceBoot
{
	class ServiceEffectivity
	{
		public static void Create(DeviceDesigner i_Designer)
		{
			Template tTemplate = new Template();
			// Each page builder shown here sets its own PageNbr (3, 5, 8, 9, 10 or
			// ServicePageEnum.TOC); this page uses 18.
			tTemplate.PageNbr = 18;

			MasterPage.AddToService(i_Designer, tTemplate, new string[] { "effectivity" }, new double[] { 1 });

			// EFFECT_LIST is the filtered list behind the scrolling area; NbStep is int.MaxValue,
			// and VStep is assigned only further down, from the value
			// EffectivitySelector.AddToService returns.
			TalledorRecordSet TocEffectivity = new TalledorRecordSet();
			TocEffectivity.Name = "EFFECT_LIST";
			TocEffectivity.Mode = eTalledorRecordSetMode.FILTER_MODE;
			TocEffectivity.NbStep = int.MaxValue;
			TocEffectivity.Padding = 0;
			tTemplate.AddRecordset(TocEffectivity);

			// EFFECT_TITLE is keyed on "id". The header plate, the five column titles and the
			// three OK layers all bind to its record "0", and each AddAttribute pair names a label
			// property and a field, e.g. Caption with FSNtitle.
			TalledorRecordSet LabelsRec = new TalledorRecordSet();
			LabelsRec.Name = "EFFECT_TITLE";
			LabelsRec.Mode = eTalledorRecordSetMode.LIST_MODE;
			LabelsRec.RecordKey = "id";
			tTemplate.AddRecordset(LabelsRec);

			// LOADS is read only by the list area's RelatedTextPad below, through its "index" and
			// "transition" fields.
			TalledorRecordSet LoadsRec = new TalledorRecordSet();
			LoadsRec.Name = "LOADS";
			LoadsRec.Mode = eTalledorRecordSetMode.LIST_MODE;
			LoadsRec.RecordKey = "id";
			tTemplate.AddRecordset(LoadsRec);

			// Recordset "IHM" wich contains internationalised labels id
			TalledorRecordSet IHMRec = new TalledorRecordSet();
			IHMRec.Name = "IHM_Record";
			IHMRec.Mode = eTalledorRecordSetMode.LIST_MODE;
			IHMRec.RecordKey = "id";
			tTemplate.AddRecordset(IHMRec);

			// Header title
			// --------------------

			int hHeaderTitle = i_Designer.HeaderHeight + i_Designer.CommonMargin;
			int wHeaderTitle = i_Designer.PercentMargedWidthToPixels(20);

			TalledorLabel lblHeaderTitle = i_Designer.GetTitle2(i_Designer.Color_Label);
			// The Zorder values stack three layers on one rectangle: 4 for the opaque plate, 5 for
			// this text and 6 for the transparent action label, so the text shows over its plate
			// and the action label is topmost.
			lblHeaderTitle.Zorder = 5;
			lblHeaderTitle.FontStyle = FontStyleEnum.bold;
			lblHeaderTitle.TextAlign = TextAlign.Center;
			lblHeaderTitle.Left = (i_Designer.Width - wHeaderTitle) / 2;
			lblHeaderTitle.Top = hHeaderTitle;
			lblHeaderTitle.Width = wHeaderTitle;
			lblHeaderTitle.ForeColor = "000000000";
			lblHeaderTitle.Caption = "**ON A/C ALL";
			tTemplate.AddObject(lblHeaderTitle);

			// The plate starts half a CommonMargin above the title and is one full CommonMargin
			// taller, which pads it equally above and below. With CommonMargin 10 and a title at
			// Top 100 with Height 30, the plate spans 95 to 135. Its BackColor comes from the
			// AcAllBackcolor field of EFFECT_TITLE record "0".
			TalledorLabel lblBackAll = new TalledorLabel();
			lblBackAll.Zorder = 4;
			lblBackAll.Left = lblHeaderTitle.Left;
			lblBackAll.Top = lblHeaderTitle.Top - i_Designer.CommonMargin / 2;
			lblBackAll.Width = lblHeaderTitle.Width;
			lblBackAll.Height = lblHeaderTitle.Height + i_Designer.CommonMargin;
			lblBackAll.Caption = "";
			lblBackAll.BackColor = i_Designer.Color_ShapeBack1;
			lblBackAll.BackGroundType = BackGroundTypeEnum.opaque;
			lblBackAll.RecordSet = LabelsRec;
			lblBackAll.Id = "0";
			lblBackAll.AddAttribute("BackColor", "AcAllBackcolor");
			tTemplate.AddObject(lblBackAll);

			// This label copies the plate's rectangle exactly, so any change to the plate's
			// geometry must be mirrored here. SenderId 2155 differs from every other action on the
			// page (2150 to 2152, 2160, 2161).
			TalledorLabel lblSelector = new TalledorLabel();
			lblSelector.Zorder = 6;
			lblSelector.Left = lblBackAll.Left;
			lblSelector.Top = lblBackAll.Top;
			lblSelector.Width = lblBackAll.Width;
			lblSelector.Height = lblBackAll.Height;
			lblSelector.Caption = "";
			lblSelector.BackGroundType = BackGroundTypeEnum.transparent;
			lblSelector.ActionType = ActionNameEnum.EXECUTE;
			lblSelector.ProcessName = "FUNCTION";
			lblSelector.SenderId = 2155;
			tTemplate.AddObject(lblSelector);

			// Separator
			TalledorLabel lblSep1 = new TalledorLabel();
			lblSep1.Zorder = 6;
			lblSep1.Top = lblHeaderTitle.Bottom + i_Designer.CommonMargin;
			lblSep1.Left = 0;
			lblSep1.Width = i_Designer.Width;
			lblSep1.Height = 2;
			lblSep1.BackColor = i_Designer.Color_Borders;
			lblSep1.BackGroundType = BackGroundTypeEnum.opaque;
			lblSep1.Caption = "";
			tTemplate.AddObject(lblSep1);

			// Title subheader
			// --------------------
			int hSubHeaderTitle = lblSep1.Bottom + i_Designer.CommonMargin;

			int wFsnTitle = i_Designer.PercentMargedWidthToPixels(15);
			int wMsnTitle = i_Designer.PercentMargedWidthToPixels(15);
			int wAcnTitle = i_Designer.PercentMargedWidthToPixels(15);
			int wFirstAddInfoTitle = i_Designer.PercentMargedWidthToPixels(15);
			int wSecondAddInfoTitle = i_Designer.PercentMargedWidthToPixels(15);

			// FSN title
			TalledorLabel lblFSN = i_Designer.GetTitle2(i_Designer.Color_Label);
			lblFSN.Zorder = 5;
			lblFSN.Left = i_Designer.CommonMargin;
			lblFSN.Top = hSubHeaderTitle;
			lblFSN.Width = wFsnTitle;
			lblFSN.TextAlign = TextAlign.Center;
			// The literal caption is followed by an AddAttribute call that binds Caption to the
			// FSNtitle field of EFFECT_TITLE record "0"; the MSN, ACN and both ADD INFO titles
			// repeat this with their own fields.
			lblFSN.Caption = "FSN??";
			lblFSN.RecordSet = LabelsRec;
			lblFSN.Id = "0";
			lblFSN.AddAttribute("Caption", "FSNtitle");
			tTemplate.AddObject(lblFSN);

			// A transparent EXECUTE overlay one Zorder above the FSN title that copies its
			// rectangle, so it must be built after the title's geometry is final.
			TalledorLabel lblFSNClick = new TalledorLabel();
			lblFSNClick.Zorder = lblFSN.Zorder + 1;
			lblFSNClick.Left = lblFSN.Left;
			lblFSNClick.Top = lblFSN.Top;
			lblFSNClick.Width = lblFSN.Width;
			lblFSNClick.Height = lblFSN.Height;
			lblFSNClick.BackGroundType = BackGroundTypeEnum.transparent;
			lblFSNClick.ActionType = ActionNameEnum.EXECUTE;
			lblFSNClick.ProcessName = "FUNCTION";
			lblFSNClick.SenderId = 2150;
			lblFSNClick.Visible = VisiblityEnum.visible;
			tTemplate.AddObject(lblFSNClick);

			// MSN title
			TalledorLabel lblMSN = i_Designer.GetTitle2(i_Designer.Color_Label);
			lblMSN.Zorder = 5;
			lblMSN.Left = lblFSN.Right;
			lblMSN.Top = hSubHeaderTitle;
			lblMSN.Width = wMsnTitle;
			lblMSN.TextAlign = TextAlign.Center;
			lblMSN.Caption = "MSN??";
			lblMSN.RecordSet = LabelsRec;
			lblMSN.Id = "0";
			lblMSN.AddAttribute("Caption", "MSNtitle");
			tTemplate.AddObject(lblMSN);

			// Same overlay pattern as FSN, with SenderId 2151.
			TalledorLabel lblMSNClick = new TalledorLabel();
			lblMSNClick.Zorder = lblMSN.Zorder + 1;
			lblMSNClick.Left = lblMSN.Left;
			lblMSNClick.Top = lblMSN.Top;
			lblMSNClick.Width = lblMSN.Width;
			lblMSNClick.Height = lblMSN.Height;
			lblMSNClick.BackGroundType = BackGroundTypeEnum.transparent;
			lblMSNClick.ActionType = ActionNameEnum.EXECUTE;
			lblMSNClick.ProcessName = "FUNCTION";
			lblMSNClick.SenderId = 2151;
			lblMSNClick.Visible = VisiblityEnum.visible;
			tTemplate.AddObject(lblMSNClick);

			// ACN title
			TalledorLabel lblACN = i_Designer.GetTitle2(i_Designer.Color_Label);
			lblACN.Zorder = 5;
			lblACN.Left = lblMSN.Right;
			lblACN.Top = hSubHeaderTitle;
			lblACN.Width = wAcnTitle;
			lblACN.TextAlign = TextAlign.Center;
			lblACN.Caption = "ACN??";
			lblACN.RecordSet = LabelsRec;
			lblACN.Id = "0";
			lblACN.AddAttribute("Caption", "ACNtitle");
			tTemplate.AddObject(lblACN);

			// Same overlay pattern again, with SenderId 2152.
			TalledorLabel lblACNClick = new TalledorLabel();
			lblACNClick.Zorder = lblACN.Zorder + 1;
			lblACNClick.Left = lblACN.Left;
			lblACNClick.Top = lblACN.Top;
			lblACNClick.Width = lblACN.Width;
			lblACNClick.Height = lblACN.Height;
			lblACNClick.BackGroundType = BackGroundTypeEnum.transparent;
			lblACNClick.ActionType = ActionNameEnum.EXECUTE;
			lblACNClick.ProcessName = "FUNCTION";
			lblACNClick.SenderId = 2152;
			lblACNClick.Visible = VisiblityEnum.visible;
			tTemplate.AddObject(lblACNClick);

			// FIRST ADD INFO title
			TalledorLabel lblFirstAddInfo = i_Designer.GetTitle2(i_Designer.Color_Label);
			lblFirstAddInfo.Zorder = 5;
			lblFirstAddInfo.Left = lblACN.Right;
			lblFirstAddInfo.Top = hSubHeaderTitle;
			lblFirstAddInfo.Width = wFirstAddInfoTitle;
			lblFirstAddInfo.TextAlign = TextAlign.Center;
			lblFirstAddInfo.Caption = "FIRST ADD INFO";
			lblFirstAddInfo.RecordSet = LabelsRec;
			lblFirstAddInfo.Id = "0";
			lblFirstAddInfo.AddAttribute("Caption", "FirstAddInfoTitle");
			tTemplate.AddObject(lblFirstAddInfo);

			// SECOND ADD INFO title
			TalledorLabel lblSecondAddInfo = i_Designer.GetTitle2(i_Designer.Color_Label);
			lblSecondAddInfo.Zorder = 5;
			lblSecondAddInfo.Left = lblFirstAddInfo.Right;
			lblSecondAddInfo.Top = hSubHeaderTitle;
			lblSecondAddInfo.Width = wSecondAddInfoTitle;
			lblSecondAddInfo.TextAlign = TextAlign.Center;
			lblSecondAddInfo.Caption = "SECOND ADD INFO";
			lblSecondAddInfo.RecordSet = LabelsRec;
			lblSecondAddInfo.Id = "0";
			lblSecondAddInfo.AddAttribute("Caption", "SecondAddInfoTitle");
			tTemplate.AddObject(lblSecondAddInfo);

			// Separator
			TalledorLabel lblSep2 = new TalledorLabel();
			lblSep2.Zorder = 6;
			// The second separator is placed one CommonMargin below the ACN title's Bottom.
			lblSep2.Top = lblACN.Bottom + i_Designer.CommonMargin;
			lblSep2.Left = 0;
			lblSep2.Width = i_Designer.Width;
			lblSep2.Height = 2;
			lblSep2.BackColor = i_Designer.Color_Borders;
			lblSep2.BackGroundType = BackGroundTypeEnum.opaque;
			lblSep2.Caption = "";
			tTemplate.AddObject(lblSep2);

			// List
			// ---------
			int dYLabels = lblSep2.Bottom - lblSep1.Bottom;
			int lWindowTopMargin = 10;
			int lWindowBottomMargin = 5;
			int lWindowWidth = 6;
			int hEffectivity = i_Designer.Height - lblSep2.Bottom - dYLabels;

			// lWindowTopMargin (10) becomes the load's Zorder here, and lWindowTopMargin + 1 (11)
			// is later handed to EffectivitySelector.
			TalledorLoad eEffectivities = new TalledorLoad();
			eEffectivities.Zorder = lWindowTopMargin;     // Almost mandatory
			eEffectivities.Range = lWindowBottomMargin;   // Almost mandatory
			eEffectivities.Left = 0;
			eEffectivities.Top = lblSep2.Bottom;
			eEffectivities.Width = i_Designer.Width;
			eEffectivities.Height = hEffectivity;
			eEffectivities.ScrollBarColor = "127127127";
			eEffectivities.Type = 1;
			eEffectivities.Index = lWindowWidth;          // Mandatory
			eEffectivities.Visible = VisiblityEnum.visible;
			eEffectivities.ScrollBarHeight = "1";
			tTemplate.AddObject(eEffectivities);

			// The related text pad reads LOADS, binding Index to the "index" field and Caption to
			// "transition"; these are set on the same eEffectivities instance after AddObject.
			eEffectivities.RelatedTextPad.RecordSet = LoadsRec;
			eEffectivities.RelatedTextPad.AddAttribute("Index", "index");
			eEffectivities.RelatedTextPad.AddAttribute("Caption", "transition");

			// EffectivitySelector receives the list recordset, 0, the value 11 and the list's Top,
			// and its return value becomes EFFECT_LIST's VStep. The call must stay after
			// eEffectivities.Top is set.
			TocEffectivity.VStep = EffectivitySelector.AddToService(i_Designer, tTemplate, TocEffectivity, 0, lWindowTopMargin + 1,
						eEffectivities.Top);

			// Footer resizing
			// --------------------

			// Separator
			TalledorLabel lblSepFoot = new TalledorLabel();
			lblSepFoot.Zorder = 6;
			// The footer separator starts exactly at the list's Bottom, which is the top of the
			// strip left free by hEffectivity.
			lblSepFoot.Top = eEffectivities.Bottom;
			lblSepFoot.Left = 0;
			lblSepFoot.Width = i_Designer.Width;
			lblSepFoot.Height = 2;
			lblSepFoot.BackColor = i_Designer.Color_Borders;
			lblSepFoot.BackGroundType = BackGroundTypeEnum.opaque;
			lblSepFoot.Caption = "";
			tTemplate.AddObject(lblSepFoot);

			// Footer title
			// --------------------
			int hFooterTitle = lblSepFoot.Bottom + i_Designer.CommonMargin;
			int wFooterTitle = i_Designer.PercentMargedWidthToPixels(20);


			//Cancel button
			TalledorLabel lblCancelButton = i_Designer.GetTitle2(i_Designer.Color_TextIcon);
			lblCancelButton.Zorder = 5;
			lblCancelButton.FontStyle = FontStyleEnum.bold;
			lblCancelButton.TextAlign = TextAlign.Center;
			// The OK button mirrors Cancel, so its right edge is Width minus Cancel's Left. With
			// Width 1000, CommonMargin 10 and a footer width of 200, Cancel spans 40 to 240 and OK
			// spans 760 to 960.
			lblCancelButton.Left = i_Designer.CommonMargin * 4;
			lblCancelButton.Top = hFooterTitle;
			lblCancelButton.Width = wFooterTitle;
			lblCancelButton.Caption = "CANCEL";
			tTemplate.AddObject(lblCancelButton);

			// This plate uses the same padding pattern as the header plate (half a margin above,
			// one margin taller), with Color_Header behind the text.
			TalledorLabel lblCancelBackBtn = new TalledorLabel();
			lblCancelBackBtn.Zorder = 4;
			lblCancelBackBtn.Left = lblCancelButton.Left;
			lblCancelBackBtn.Top = lblCancelButton.Top - i_Designer.CommonMargin / 2;
			lblCancelBackBtn.Width = lblCancelButton.Width;
			lblCancelBackBtn.Height = lblCancelButton.Height + i_Designer.CommonMargin;
			lblCancelBackBtn.Caption = "";
			lblCancelBackBtn.BackColor = i_Designer.Color_Header;
			lblCancelBackBtn.BackGroundType = BackGroundTypeEnum.opaque;
			tTemplate.AddObject(lblCancelBackBtn);

			// The Cancel action, SenderId 2161, has no Visible binding, unlike the three OK
			// layers.
			TalledorLabel lblCancelClick = new TalledorLabel();
			lblCancelClick.Zorder = 6;
			lblCancelClick.Left = lblCancelBackBtn.Left;
			lblCancelClick.Top = lblCancelBackBtn.Top;
			lblCancelClick.Width = lblCancelBackBtn.Width;
			lblCancelClick.Height = lblCancelBackBtn.Height;
			lblCancelClick.Caption = "";
			lblCancelClick.BackGroundType = BackGroundTypeEnum.transparent;
			lblCancelClick.ActionType = ActionNameEnum.EXECUTE;
			lblCancelClick.ProcessName = "FUNCTION";
			lblCancelClick.SenderId = 2161;
			tTemplate.AddObject(lblCancelClick);


			//Ok button
			TalledorLabel lblOkButton = i_Designer.GetTitle2(i_Designer.Color_TextIcon);
			lblOkButton.Zorder = 5;
			lblOkButton.FontStyle = FontStyleEnum.bold;
			lblOkButton.TextAlign = TextAlign.Center;
			lblOkButton.Left = i_Designer.Width - lblCancelButton.Left - wFooterTitle;
			lblOkButton.Top = hFooterTitle;
			lblOkButton.Width = wFooterTitle;
			lblOkButton.Caption = "OK";
			lblOkButton.RecordSet = LabelsRec;
			lblOkButton.Id = "0";
			// The OK text, plate and action label each read Visible from the same OkEnabled field
			// of record "0"; keep all three bound to it when editing any one of them.
			lblOkButton.AddAttribute("Visible", "OkEnabled");
			tTemplate.AddObject(lblOkButton);

			TalledorLabel lblOkBackBtn = new TalledorLabel();
			lblOkBackBtn.Zorder = 4;
			lblOkBackBtn.Left = lblOkButton.Left;
			lblOkBackBtn.Top = lblOkButton.Top - i_Designer.CommonMargin / 2;
			lblOkBackBtn.Width = lblOkButton.Width;
			lblOkBackBtn.Height = lblOkButton.Height + i_Designer.CommonMargin;
			lblOkBackBtn.Caption = "";
			lblOkBackBtn.BackColor = i_Designer.Color_Header;
			lblOkBackBtn.BackGroundType = BackGroundTypeEnum.opaque;
			lblOkBackBtn.RecordSet = LabelsRec;
			lblOkBackBtn.Id = "0";
			lblOkBackBtn.AddAttribute("Visible", "OkEnabled");
			tTemplate.AddObject(lblOkBackBtn);

			TalledorLabel lblOkClick = new TalledorLabel();
			lblOkClick.Zorder = 6;
			lblOkClick.Left = lblOkBackBtn.Left;
			lblOkClick.Top = lblOkBackBtn.Top;
			lblOkClick.Width = lblOkBackBtn.Width;
			lblOkClick.Height = lblOkBackBtn.Height;
			lblOkClick.Caption = "";
			lblOkClick.BackGroundType = BackGroundTypeEnum.transparent;
			lblOkClick.ActionType = ActionNameEnum.EXECUTE;
			lblOkClick.ProcessName = "FUNCTION";
			// The OK action uses SenderId 2160.
			lblOkClick.SenderId = 2160;
			lblOkClick.RecordSet = LabelsRec;
			lblOkClick.Id = "0";
			lblOkClick.AddAttribute("Visible", "OkEnabled");
			tTemplate.AddObject(lblOkClick);

			// Saved last, after every recordset and object has been added; every page builder
			// shown writes to ServicesBuilder.OutPutFolder.
			tTemplate.Save(ServicesBuilder.OutPutFolder);
		}
	}
}
