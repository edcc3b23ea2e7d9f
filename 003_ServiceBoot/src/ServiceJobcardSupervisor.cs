/*
 * Builds and saves page 35, with an aircraft list in the left third and a detail area in the right
 * two thirds, each a scrolling TalledorLoad panel. After MasterPage.AddToService and the page
 * background, it declares the JOB_SUPER_DETAILS, JOB_SUPER_LIST and LOADS record sets and an
 * IHM_Record set. It then lays out a title, separators, a vertical divider, a background panel and
 * the export and import buttons, taking later positions from earlier controls' Bottom and Right.
 * JobCardsSuperSelector adds 100 aircraft rows and then the detail block, and Save writes the page
 * to ServicesBuilder.OutPutFolder.
 */
using System;
using System.Collections.Generic;

namespace ServiceBoot
{
    /// <summary>
    /// The Jobsupervisor's JobCard screen
    /// </summary>
    public class ServiceJobcardSupervisor
    {
        /// <summary>
        /// Builds the page in one pass. Order matters wherever a value reads an earlier control, as
        /// the separators, icons and list panel read jobareaTitle and area_Sep1.
        /// </summary>
        public static void Create(DeviceDesigner i_Designer)
        {
            Template service = new Template();
            // PageNbr 35, alongside 29 and 34 on the other job card pages.
            service.PageNbr = 35;

            MasterPage.AddToService(i_Designer,
                                    service,
                                    new string[] { "document" },
                                    new double[] { 1.0 });

            service.Page.Backcolor = ServicesBuilder.ColorsSet.Color_ShapeBack5;


            #region models

            // the list of object
            
            TalledorRecordSet jobDetailsLine = new TalledorRecordSet();
            // JOB_SUPER_DETAILS feeds the detail block. Unlike the other sets, it uses queryAll
            // mode with NbStep at int.MaxValue and has no RecordKey.
            jobDetailsLine.Name = "JOB_SUPER_DETAILS";
            jobDetailsLine.Mode = (int)RecordSetModeEnum.queryAll;
            jobDetailsLine.NbStep = int.MaxValue;
            service.AddRecordset(jobDetailsLine);

            TalledorRecordSet aircraftList = new TalledorRecordSet();
            // JOB_SUPER_LIST is the set every aircraft row is bound to.
            aircraftList.Name = "JOB_SUPER_LIST";
            aircraftList.Mode = (int)RecordSetModeEnum.normal;
            aircraftList.RecordKey = "id";
            service.AddRecordset(aircraftList);

            TalledorRecordSet ihmRecord = new TalledorRecordSet();
            ihmRecord.Name = "IHM_Record";
            ihmRecord.Mode = (int)RecordSetModeEnum.normal;
            ihmRecord.RecordKey = "id";

            TalledorRecordSet jobcards = new TalledorRecordSet();
            // The variable jobcards holds the LOADS set, which is bound to both panels'
            // RelatedTextPad with index and transition attributes.
            jobcards.Name = "LOADS";
            jobcards.Mode = (int)RecordSetModeEnum.normal;
            jobcards.RecordKey = "id";
            service.AddRecordset(jobcards);

            

            #endregion


            #region layout stuff

            // Titles and separators

            TalledorLabel jobareaTitle = i_Designer.GetTitle1(i_Designer.Color_Text_Contrast2);
            jobareaTitle.Zorder = 10;
            // jobareaTitle's Bottom sets the Top of both separators, and through area_Sep1 it
            // fixes the icon band, the list panel and the rows.
            jobareaTitle.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin + i_Designer.ElementSpacing;
            jobareaTitle.Left = (i_Designer.Width / 4);
            jobareaTitle.Width = (i_Designer.Width / 4);
            jobareaTitle.TextAlign = TextAlignEnum.ALIGN_CENTER;
            jobareaTitle.Caption = "";
            jobareaTitle.RecordSet = ihmRecord;
            jobareaTitle.Id = "0";
            jobareaTitle.AddAttribute("Caption", "JobcardListTitle");


            TalledorLabel jobareaTitleUsers = i_Designer.GetTitle1(i_Designer.Color_Text_Contrast2);
            jobareaTitleUsers.Zorder = 10;
            jobareaTitleUsers.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin + i_Designer.ElementSpacing;
            jobareaTitleUsers.Left = 0;
            // The aircraft title spans the left third, matching the list panel and the background
            // panel, with a fixed "Aircraft List" caption.
            jobareaTitleUsers.Width = (i_Designer.Width / 3);
            jobareaTitleUsers.TextAlign = TextAlignEnum.ALIGN_CENTER;
            jobareaTitleUsers.Caption = "Aircraft List";
            jobareaTitleUsers.RecordSet = ihmRecord;
            jobareaTitleUsers.Id = "0";
            service.AddObject(jobareaTitleUsers);


            TalledorLabel area_Sep1 = i_Designer.GetSeparator(i_Designer.Color_Accent2, 2, i_Designer.Width / 4);
            area_Sep1.Zorder = 10;
            // area_Sep1's Bottom is the y reference for SubTotalHight, the list panel's Top and
            // the first aircraft row, while area_Sep1u draws the rule across the left third.
            area_Sep1.Top = jobareaTitle.Bottom + i_Designer.CommonMargin;
            area_Sep1.Left = i_Designer.Width / 4;

            TalledorLabel area_Sep1u = i_Designer.GetSeparator(i_Designer.Color_Accent2, 2, i_Designer.Width / 3);
            area_Sep1u.Zorder = 10;
            area_Sep1u.Top = jobareaTitle.Bottom + i_Designer.CommonMargin;
            area_Sep1u.Left = 0;
            service.AddObject(area_Sep1u);


            TalledorLabel vSep = i_Designer.GetSeparator(i_Designer.Color_Accent2, (i_Designer.Height * 2), 1);
            vSep.Zorder = (int)LayersEnum.Layer_Separator;
            vSep.Left = (i_Designer.Width / 2 - vSep.Width / 2);
            vSep.Top = (int)(i_Designer.HeaderBottom);


            TalledorLabel vSep2 = i_Designer.GetSeparator(i_Designer.Color_Accent2, (i_Designer.Height * 2), 1);
            vSep2.Zorder = (int)LayersEnum.Layer_Separator;
            // vSep2 is centred on Width / 3, the boundary between the list and the details.
            // Subtracting half the separator width centres the line, and twice the designer height
            // makes it run from HeaderBottom past the page bottom.
            vSep2.Left = (i_Designer.Width / 3 - vSep.Width / 2);
            vSep2.Top = (int)(i_Designer.HeaderBottom);
            service.AddObject(vSep2);


            // the action bar
            TalledorLabel actionBar = new TalledorLabel();
            // Background panel for the left third, on Layer_BackGround in the page color.
            actionBar.Zorder = (int)LayersEnum.Layer_BackGround;
            actionBar.Top = (int)(i_Designer.HeaderBottom);
            actionBar.Left = 0;
            actionBar.Width = (i_Designer.Width / 3);
            actionBar.Height = (i_Designer.Height - i_Designer.HeaderHeight);
            actionBar.BackColor = i_Designer.Color_Page;
            actionBar.BackGroundType = BackGroundTypeEnum.opaque;
            actionBar.Visible = VisiblityEnum.visible;
            service.AddObject(actionBar);


            // This is the height of the band between the header and the separator, used to centre
            // both icons. Example: HeaderHeight 80 and separator Bottom 160 give 80, so a 40-high
            // icon gets Top 80 + (40 - 20) - MinimalMargin.
            int SubTotalHight = area_Sep1.Bottom - i_Designer.HeaderHeight;

            TalledorPicture picExportPart = i_Designer.GetIcons("job_export.apc");
            picExportPart.Zorder = 10;
            picExportPart.Top = i_Designer.HeaderHeight + (SubTotalHight / 2 - picExportPart.Height / 2) - i_Designer.MinimalMargin;
            picExportPart.Left = i_Designer.ElementSpacing;
            picExportPart.ActionType = ActionNameEnum.EXECUTE;
            picExportPart.ProcessName = "FUNCTION";
            // SenderId 2210 is shared with the caption below, so both raise one export action; the
            // import pair shares 2211.
            picExportPart.SenderId = 2210;
            picExportPart.Visible = VisiblityEnum.visible;
            picExportPart.BackGroundType = BackGroundTypeEnum.transparent;
            service.AddObject(picExportPart);

            TalledorLabel exptartTextBG = i_Designer.GetContent4("255255255");
            exptartTextBG.Zorder = picExportPart.Zorder;
            exptartTextBG.Top = picExportPart.Bottom + i_Designer.MinimalMargin;
            exptartTextBG.Left = 0;
            // Two ElementSpacing wider than the icon and starting ElementSpacing to its left, the
            // caption sits centred under the icon.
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

            // NextLeft starts the import caption one MinimalMargin right of the export icon, and
            // the import icon goes one ElementSpacing further in.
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

            // The aircraft list sits one layer above Layer_Interface and the detail panel at
            // Layer_Interface + 10. Each selector call reuses the value of the panel its content
            // goes in.
            int JobcardList_Zorder = (int)LayersEnum.Layer_Interface + 1;
            int JobcardList_Range = 5;

            // Left list panel with Range 5, in the left third, from the separator's Bottom down to
            // the page bottom.
            TalledorLoad JobcardList_Load = new TalledorLoad();
            JobcardList_Load.Zorder = JobcardList_Zorder;
            JobcardList_Load.Range = JobcardList_Range;
            JobcardList_Load.Left = 0;
            JobcardList_Load.Top = (int)(area_Sep1.Bottom);
            JobcardList_Load.Width = (i_Designer.Width / 3);
            JobcardList_Load.Height = i_Designer.Height - area_Sep1.Bottom;
            JobcardList_Load.ScrollBarColor = ServicesBuilder.ColorsSet.Color_ScrollBar;
            JobcardList_Load.Type = 1;
            JobcardList_Load.Visible = VisiblityEnum.visible;
            JobcardList_Load.ScrollBarHeight = "0";
            JobcardList_Load.Index = 43;
            JobcardList_Load.RelatedTextPad.RecordSet = jobcards;
            JobcardList_Load.RelatedTextPad.AddAttribute("Index", "index");
            JobcardList_Load.RelatedTextPad.AddAttribute("Caption", "transition");
            service.AddObject(JobcardList_Load);

            int EmployeList_Zorder = (int)LayersEnum.Layer_Interface + 10;
            int EmployeList_Range = 15;


            // Detail panel across the right two thirds from HeaderBottom, with Range 15, Type
            // loadRIGHT and ScrollBarHeight "1", unlike the list panel's "0".
            TalledorLoad JobcardList_Details = new TalledorLoad();
            JobcardList_Details.Zorder = EmployeList_Zorder;
            JobcardList_Details.Range = EmployeList_Range;
            JobcardList_Details.Left = (i_Designer.Width / 3);
            JobcardList_Details.Top = i_Designer.HeaderBottom;
            JobcardList_Details.Width = (i_Designer.Width / 3 * 2);
            JobcardList_Details.Height= i_Designer.Height - i_Designer.HeaderHeight;
            JobcardList_Details.ScrollBarColor = ServicesBuilder.ColorsSet.Color_ScrollBar;
            JobcardList_Details.Type = (int)LoadTypeEnum.loadRIGHT;
            JobcardList_Details.Visible = VisiblityEnum.visible;
            JobcardList_Details.ScrollBarHeight = "1";
            JobcardList_Details.Index = 41;
            JobcardList_Details.RelatedTextPad.RecordSet = jobcards;
            JobcardList_Details.RelatedTextPad.AddAttribute("Index", "index");
            JobcardList_Details.RelatedTextPad.AddAttribute("Caption", "transition");
            service.AddObject(JobcardList_Details);


            #endregion


            #region load of parts on the left

            // cnt is the next aircraft row's top. It starts at the separator's Bottom, and each
            // AddAircraft call returns the height to add. Example: 160 and rows of 55 give tops
            // 160, 215, 270.
            int cnt = area_Sep1.Bottom;

            bool isEven;
            // Adds 100 aircraft rows, i from 0 to 99, bound to JOB_SUPER_LIST, with isEven true
            // for even i. The tag "JOB_LESU" is the same string the leader page passes for its
            // user rows.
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
                cnt = cnt + JobCardsSuperSelector.AddAircraft(i_Designer, service, aircraftList, i, JobcardList_Zorder, cnt, "JOB_LESU", isEven);
            }

            // One detail block for JOB_SUPER_DETAILS row 0, on the detail panel's layer.
            JobCardsSuperSelector.AddDetails(i_Designer, service, jobDetailsLine, 0, EmployeList_Zorder, "JOBCARDS_SELECT");

            #endregion

            #region save
            // Save runs last and writes the page to ServicesBuilder.OutPutFolder.
            service.Save(ServicesBuilder.OutPutFolder);

            #endregion
        }
    }
}
