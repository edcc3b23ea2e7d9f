/*
 * Builds and saves page 34, a three-column job card screen: a user list in the left quarter, a job
 * card list in the second quarter and a detail area in the right half, each a scrolling
 * TalledorLoad panel. After MasterPage.AddToService and a page background color, it declares the
 * JOB_CARDS, JOB_LEADER, IHM_Record and LOADS record sets. It then lays out two titles with
 * separators, two vertical dividers, a background panel and the export and import buttons,
 * deriving positions from earlier controls' Bottom and Right. Two independent loops have
 * JobCardLeaderSelector add 100 user rows and 100 job card rows, AddDetails adds the detail block,
 * ErrorPopup the failure message, and Save writes the page last.
 */
using System;
using System.Collections.Generic;

namespace ServiceBoot
{
    /// <summary>
    /// Has only static code; the whole page is built by the single Create call.
    /// </summary>
    public class ServiceJobcardLeader
	{
		public static void Create(DeviceDesigner i_Designer)
		{
            Template service = new Template();
            // PageNbr 34; the page built by ServiceJobCards uses 29 and the supervisor page 35.
            service.PageNbr = 34;

            MasterPage.AddToService(i_Designer,
                                    service,
                                    new string[] { "document" },
                                    new double[] { 1.0 });

            // The page background is set right after the master page, from the shared
            // ServicesBuilder color set rather than from the designer.
            service.Page.Backcolor = ServicesBuilder.ColorsSet.Color_ShapeBack5;

            #region models

            // JOB_CARDS feeds the job card column rows and the detail block, while JOB_LEADER
            // below feeds the user rows.
            TalledorRecordSet jobcards = new TalledorRecordSet();
            jobcards.Name = "JOB_CARDS";
            jobcards.Mode = (int)RecordSetModeEnum.normal;
            jobcards.RecordKey = "id";
            service.AddRecordset(jobcards);

            TalledorRecordSet jobRecord = new TalledorRecordSet();
            jobRecord.Name = "JOB_LEADER";
            jobRecord.Mode = (int)RecordSetModeEnum.normal;
            jobRecord.RecordKey = "id";
            service.AddRecordset(jobRecord);

            TalledorRecordSet ihmRecord = new TalledorRecordSet();
            ihmRecord.Name = "IHM_Record";
            ihmRecord.Mode = (int)RecordSetModeEnum.normal;
            ihmRecord.RecordKey = "id";
            service.AddRecordset(ihmRecord);

            TalledorRecordSet partRecord = new TalledorRecordSet();
            // LOADS is bound to the RelatedTextPad of all three panels, each time with Index
            // mapped to index and Caption to transition.
            partRecord.Name = "LOADS";
            partRecord.Mode = (int)RecordSetModeEnum.normal;
            partRecord.RecordKey = "id";
            service.AddRecordset(partRecord);


            #endregion


            #region layout stuff

            // Titles and separators

            TalledorLabel jobareaTitle = i_Designer.GetTitle1(i_Designer.Color_Text_Contrast2);
            // The two column titles share one Top, so they line up. This one heads the second
            // quarter at Left Width / 4, and the next one heads the first quarter at Left 0.
            jobareaTitle.Zorder = 10;
            jobareaTitle.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin + i_Designer.ElementSpacing;
            jobareaTitle.Left = i_Designer.Width / 4;
            jobareaTitle.Width = i_Designer.Width / 4;
            jobareaTitle.TextAlign = TextAlignEnum.ALIGN_CENTER;
            jobareaTitle.Caption = "";
            jobareaTitle.RecordSet = ihmRecord;
            jobareaTitle.Id = "0";
            jobareaTitle.AddAttribute("Caption", "JobcardListTitle");
            service.AddObject(jobareaTitle);


            TalledorLabel jobareaTitleUsers = i_Designer.GetTitle1(i_Designer.Color_Text_Contrast2);
            jobareaTitleUsers.Zorder = 10;
            jobareaTitleUsers.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin + i_Designer.ElementSpacing;
            jobareaTitleUsers.Left = 0;
            jobareaTitleUsers.Width = i_Designer.Width / 4;
            jobareaTitleUsers.TextAlign = TextAlignEnum.ALIGN_CENTER;
            // This title has a fixed "Users List" caption and also a Caption attribute mapped to
            // JobLUserList on IHM_Record record "0".
            jobareaTitleUsers.Caption = "Users List";
            jobareaTitleUsers.RecordSet = ihmRecord;
            jobareaTitleUsers.Id = "0";
            jobareaTitleUsers.AddAttribute("Caption", "JobLUserList");
            service.AddObject(jobareaTitleUsers);


            // Both separators take their Top from jobareaTitle's Bottom, so the two columns' rules
            // align. area_Sep1's Bottom is then the y reference for the icon band, both list
            // panels and both row loops.
            TalledorLabel area_Sep1 = i_Designer.GetSeparator(i_Designer.Color_Accent2, 2, i_Designer.Width / 4);
            area_Sep1.Zorder = 10;
            area_Sep1.Top = jobareaTitle.Bottom + i_Designer.CommonMargin;
            area_Sep1.Left = i_Designer.Width / 4;
            service.AddObject(area_Sep1);

            TalledorLabel area_Sep1u = i_Designer.GetSeparator(i_Designer.Color_Accent2, 2, i_Designer.Width / 4);
            area_Sep1u.Zorder = 10;
            area_Sep1u.Top = jobareaTitle.Bottom + i_Designer.CommonMargin;
            area_Sep1u.Left = 0;
            service.AddObject(area_Sep1u);

           

            TalledorLabel vSep = i_Designer.GetSeparator(i_Designer.Color_Accent2, (i_Designer.Height * 2), 1);
            vSep.Zorder = (int)LayersEnum.Layer_Separator;
            // Vertical dividers on Layer_Separator: this one is centred on Width / 2, between the
            // job card column and the details, and vSep2 on Width / 4, between users and job
            // cards. Each is twice the designer height long, starting at HeaderBottom.
            vSep.Left = i_Designer.Width / 2 - vSep.Width / 2;
            vSep.Top = i_Designer.HeaderBottom;
            service.AddObject(vSep);


            TalledorLabel vSep2 = i_Designer.GetSeparator(i_Designer.Color_Accent2, (i_Designer.Height * 2), 1);
            vSep2.Zorder = (int)LayersEnum.Layer_Separator;
            vSep2.Left = i_Designer.Width / 4 - vSep.Width / 2;
            vSep2.Top = (int)(i_Designer.HeaderBottom);
            service.AddObject(vSep2);

            // the action bar
            TalledorLabel actionBar = new TalledorLabel();
            actionBar.Zorder = (int)LayersEnum.Layer_BackGround;
            actionBar.Top = i_Designer.HeaderBottom;
            actionBar.Left = 0;
            // Background behind both list columns, Width / 2 wide, on Layer_BackGround in the page
            // color.
            actionBar.Width = i_Designer.Width / 2;
            actionBar.Height = i_Designer.Height - i_Designer.HeaderHeight;
            actionBar.BackColor = i_Designer.Color_Page;
            actionBar.BackGroundType = BackGroundTypeEnum.opaque;
            actionBar.Visible = VisiblityEnum.visible;
            service.AddObject(actionBar);


            // This is the height of the band between the header and the separators, used to centre
            // both icons. Example: HeaderHeight 80 and separator Bottom 170 give 90, so a 40-high
            // icon gets Top 80 + (45 - 20) - MinimalMargin.
            int SubTotalHight = area_Sep1.Bottom - i_Designer.HeaderHeight;

            TalledorPicture picExportPart = i_Designer.GetIcons("job_export.apc");
            picExportPart.Zorder = 10;
            picExportPart.Top = i_Designer.HeaderHeight + (SubTotalHight / 2 - picExportPart.Height / 2) - i_Designer.MinimalMargin;
            picExportPart.Left = i_Designer.ElementSpacing;
            picExportPart.ActionType = ActionNameEnum.EXECUTE;
            picExportPart.ProcessName = "FUNCTION";
            // The icon and the caption below share SenderId 2210, EXECUTE and "FUNCTION", so both
            // raise the export action; the import pair shares 2211.
            picExportPart.SenderId = 2210;
            picExportPart.Visible = VisiblityEnum.visible;
            picExportPart.BackGroundType = BackGroundTypeEnum.transparent;
            service.AddObject(picExportPart);

            // The export icon and its caption are both passed to AddObject, so both are placed on
            // this page.
            TalledorLabel exptartTextBG = i_Designer.GetContent4("255255255");
            exptartTextBG.Zorder = picExportPart.Zorder;
            exptartTextBG.Top = picExportPart.Bottom + i_Designer.MinimalMargin;
            exptartTextBG.Left = 0;
            // Two ElementSpacing wider than the icon and starting ElementSpacing to its left, the
            // caption keeps the icon centred above it.
            exptartTextBG.Width = picExportPart.Width + i_Designer.ElementSpacing * 2;
            exptartTextBG.Height = i_Designer.Title2Height + i_Designer.ElementSpacing;
            exptartTextBG.ActionType = ActionNameEnum.EXECUTE;
            exptartTextBG.ProcessName = "FUNCTION";
            exptartTextBG.SenderId = 2210;
            exptartTextBG.TextAlign = TextAlignEnum.ALIGN_CENTER;
            exptartTextBG.Visible = VisiblityEnum.visible;
            exptartTextBG.Caption = "";
            exptartTextBG.RecordSet = ihmRecord;
            exptartTextBG.Id = "0";
            exptartTextBG.AddAttribute("Caption", "JobExport");
            service.AddObject(exptartTextBG);

            // NextLeft starts the import caption one MinimalMargin right of the export icon. The
            // import icon goes one ElementSpacing further in, keeping the same centring as the
            // export pair.
            int NextLeft = picExportPart.Right + i_Designer.MinimalMargin;
            TalledorPicture picImportPart = i_Designer.GetIcons("job_import.apc");
            picImportPart.Zorder = 10;
            picImportPart.Top = i_Designer.HeaderHeight + (SubTotalHight / 2 - picImportPart.Height / 2) - i_Designer.MinimalMargin;
            picImportPart.Left = i_Designer.ElementSpacing + NextLeft;
            picImportPart.ActionType = ActionNameEnum.EXECUTE;
            picImportPart.ProcessName = "FUNCTION";
            picImportPart.SenderId = 2211;
            picImportPart.Visible = VisiblityEnum.visible;
            picImportPart.BackGroundType = BackGroundTypeEnum.transparent;
            service.AddObject(picImportPart);
            

            TalledorLabel importTextBG = i_Designer.GetContent4("255255255");
            importTextBG.Zorder = picImportPart.Zorder;
            importTextBG.Top = picImportPart.Bottom + i_Designer.MinimalMargin;
            importTextBG.Left = NextLeft;
            importTextBG.Width = picImportPart.Width + i_Designer.ElementSpacing * 2;
            importTextBG.Height = i_Designer.Title2Height + i_Designer.ElementSpacing;
            importTextBG.ActionType = ActionNameEnum.EXECUTE;
            importTextBG.ProcessName = "FUNCTION";
            importTextBG.SenderId = 2211;
            importTextBG.TextAlign = TextAlignEnum.ALIGN_CENTER;
            importTextBG.Visible = VisiblityEnum.visible;
            importTextBG.Caption = "";
            importTextBG.RecordSet = ihmRecord;
            importTextBG.Id = "0";
            importTextBG.AddAttribute("Caption", "JobImport");
            service.AddObject(importTextBG);



            #endregion




            #region part scrolls

            // Layers step up by 10 from the user list to the job list to the details panel,
            // starting one above Layer_Interface. Each selector call below reuses its panel's
            // value, and AddDetails' Part_Load2_Zorder + 10 equals Part_Load3_Zorder.
            int Part_Load_Zorder = (int)LayersEnum.Layer_Interface + 1;
            int Part_Load_Range = 5;

            // User list panel in the left quarter, from the separator's Bottom down to the page
            // bottom.
            TalledorLoad JobcardArea_UserList = new TalledorLoad();
            JobcardArea_UserList.Zorder = Part_Load_Zorder;
            JobcardArea_UserList.Range = Part_Load_Range;
            JobcardArea_UserList.Left = 0;
            JobcardArea_UserList.Top = area_Sep1.Bottom;
            JobcardArea_UserList.Width = i_Designer.Width / 4;
            JobcardArea_UserList.Height = i_Designer.Height - area_Sep1.Bottom;
            JobcardArea_UserList.ScrollBarColor = ServicesBuilder.ColorsSet.Color_ScrollBar;
            JobcardArea_UserList.Type = 1;
            JobcardArea_UserList.Visible = VisiblityEnum.visible;
            JobcardArea_UserList.ScrollBarHeight = "0";
            JobcardArea_UserList.Index = 43;
            JobcardArea_UserList.RelatedTextPad.RecordSet = partRecord;
            JobcardArea_UserList.RelatedTextPad.AddAttribute("Index", "index");
            JobcardArea_UserList.RelatedTextPad.AddAttribute("Caption", "transition");
            service.AddObject(JobcardArea_UserList);

            int Part_Load2_Zorder = Part_Load_Zorder + 10;
            int Part_Load2_Range = 5;

            // Job card list panel in the second quarter, with the same vertical extent as the user
            // list.
            TalledorLoad JobcardArea_JobList = new TalledorLoad();
            JobcardArea_JobList.Zorder = Part_Load2_Zorder;
            JobcardArea_JobList.Range = Part_Load2_Range;
            JobcardArea_JobList.Left = i_Designer.Width / 4;
            JobcardArea_JobList.Top = area_Sep1.Bottom;
            JobcardArea_JobList.Width = i_Designer.Width / 4;
            JobcardArea_JobList.Height = i_Designer.Height - area_Sep1.Bottom;
            JobcardArea_JobList.ScrollBarColor = ServicesBuilder.ColorsSet.Color_ScrollBar;
            JobcardArea_JobList.Type = 1;
            JobcardArea_JobList.Visible = VisiblityEnum.visible;
            JobcardArea_JobList.ScrollBarHeight = "0";
            JobcardArea_JobList.Index = 40;
            JobcardArea_JobList.RelatedTextPad.RecordSet = partRecord;
            JobcardArea_JobList.RelatedTextPad.AddAttribute("Index", "index");
            JobcardArea_JobList.RelatedTextPad.AddAttribute("Caption", "transition");
            service.AddObject(JobcardArea_JobList);

            int Part_Load3_Zorder = Part_Load2_Zorder + 10;
            int Part_Load3_Range = 5;


            // Detail panel on the right half, from HeaderHeight to the page bottom, on the highest
            // of the three layers.
            TalledorLoad JobcardArea_load = new TalledorLoad();
            JobcardArea_load.Zorder = Part_Load3_Zorder;
            JobcardArea_load.Range = Part_Load3_Range;
            JobcardArea_load.Left = i_Designer.Width / 2;
            JobcardArea_load.Top = i_Designer.HeaderHeight;
            JobcardArea_load.Width = (i_Designer.Width / 2);
            JobcardArea_load.Height = i_Designer.Height - i_Designer.HeaderHeight;
            JobcardArea_load.ScrollBarColor = ServicesBuilder.ColorsSet.Color_ScrollBar;
            JobcardArea_load.Type = 1;
            JobcardArea_load.Visible = VisiblityEnum.visible;
            JobcardArea_load.ScrollBarHeight = "0";
            JobcardArea_load.Index = 41;
            JobcardArea_load.RelatedTextPad.RecordSet = partRecord;
            JobcardArea_load.RelatedTextPad.AddAttribute("Index", "index");
            JobcardArea_load.RelatedTextPad.AddAttribute("Caption", "transition");
            service.AddObject(JobcardArea_load);



            #endregion


            #region load of parts on the left

            // cnt tracks the next top in the user column. It starts at the separator's Bottom and
            // grows by each height AddUser returns. Example: start 170 and rows of 50 give tops
            // 170, 220, 270.
            int cnt = area_Sep1.Bottom;

            bool isEven;
            // Adds user rows 0 to 99, bound to JOB_LEADER on the user list layer, with isEven true
            // on even i.
            for (int i = 0; i <= 99; i++)
            {
                if(i % 2 == 0)
                {
                    isEven = true;
                }
                else
                {
                    isEven = false;
                }
                cnt = cnt + JobCardLeaderSelector.AddUser(i_Designer,
                    service,
                    jobRecord,
                    i,
                    Part_Load_Zorder,
                    cnt,
                    "JOB_LESU",
                    isEven);
            }

            // cntJ restarts at the separator's Bottom so the job card column stacks independently;
            // reusing cnt would put its first row below the hundredth user row.
            int cntJ = area_Sep1.Bottom;
            // Adds job card rows 0 to 99, bound to JOB_CARDS on the job list layer. isEven is
            // reassigned on each pass, so the value left over from the user loop is never read.
            for (int i = 0; i <= 99; i++)
            {
                if (i % 2 == 0)
                {
                    isEven = true;
                }
                else
                {
                    isEven = false;
                }
                cntJ = cntJ + JobCardLeaderSelector.AddJobcard(i_Designer,
                    service,
                    jobcards,
                    i,
                    Part_Load2_Zorder,
                    cntJ,
                    "JOBCARD_SELECT",
                    isEven);
            }

            // One detail block for JOB_CARDS row 0 on the detail panel's layer, tagged
            // "JOBCARDS_SELECT".
            JobCardLeaderSelector.AddDetails(i_Designer, service, jobcards, 0, Part_Load2_Zorder + 10, "JOBCARDS_SELECT");

            

            #endregion





            // failure message
            ErrorPopup.AddToService(service, i_Designer);



            #region save
            // Save is the last step, after ErrorPopup, and writes to ServicesBuilder.OutPutFolder.
            service.Save(ServicesBuilder.OutPutFolder);
			#endregion

		}

	}
}
