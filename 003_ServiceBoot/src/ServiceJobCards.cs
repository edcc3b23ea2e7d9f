/*
 * Builds and saves page 29, a two-column job card screen. The left third holds a title, a
 * separator, an action bar, export and import buttons and a scrolling list of job card rows, and
 * the right two thirds hold a scrolling detail area. Create makes a Template, lets
 * MasterPage.AddToService set up the shared page frame and declares the JOB_CARDS, IHM_Record and
 * LOADS record sets. It then places each control from the DeviceDesigner metrics, with later
 * controls taking their coordinates from the Bottom or Right of earlier ones. JobCardSelector adds
 * 100 rows and a detail block, ErrorPopup adds the failure message, and Save writes the page as
 * the final step.
 */
using System;

namespace ServiceBoot
{
    /// <summary>
    /// Has only static code, and Create reads its sizes and colors from the designer passed in, so
    /// the same steps lay out the page for whichever DeviceDesigner is given.
    /// </summary>
    public class ServiceJobCards
	{
		/// <summary>
		/// create the service declaration
		/// </summary>
		public static void Create(DeviceDesigner i_Designer)
		{
            // PageNbr 29 is this page's number; the other job card builders in this program use 34
            // and 35.
            Template service = new Template();
            service.PageNbr = 29;

            // The master page is added before anything else. Its string array and double array are
            // passed with one entry each.
            MasterPage.AddToService(i_Designer,
                                    service,
                                    new string[] { "document" },
                                    new double[] { 1.0 });

            #region models

            // the list of object
            TalledorRecordSet jobcards = new TalledorRecordSet();
            // JOB_CARDS feeds the left-hand rows: it is the record set handed to every
            // JobCardSelector.AddToService call and to Adddetails, and the vertical separator also
            // carries it. RecordKey "id" names its key field.
            jobcards.Name = "JOB_CARDS";
            jobcards.Mode = (int)RecordSetModeEnum.normal;
            jobcards.RecordKey = "id";
            service.AddRecordset(jobcards);

            TalledorRecordSet ihmRecord = new TalledorRecordSet();
            // IHM_Record supplies the texts of the title and both button captions. Each of those
            // labels has an empty Caption, RecordSet set to this set, Id "0", and a Caption
            // attribute naming JobcardListTitle, JobExport or JobImport.
            ihmRecord.Name = "IHM_Record";
            ihmRecord.Mode = (int)RecordSetModeEnum.normal;
            ihmRecord.RecordKey = "id";
            service.AddRecordset(ihmRecord);



           

            #endregion


            #region layout stuff

            // Titles and separators

            TalledorLabel jobareaTitle = i_Designer.GetTitle1(i_Designer.Color_Text_Contrast);
            jobareaTitle.Zorder = 10;
            // Top stacks header height, CommonMargin and ElementSpacing. This title's Bottom then
            // positions the separator, which in turn fixes the icon band, the list panel and the
            // first row.
            jobareaTitle.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin + i_Designer.ElementSpacing;
            jobareaTitle.Left = 0;
            jobareaTitle.Width = i_Designer.Width / 3;
            jobareaTitle.TextAlign = TextAlignEnum.ALIGN_CENTER;
            jobareaTitle.Caption = "";
            jobareaTitle.RecordSet = ihmRecord;
            jobareaTitle.Id = "0";
            jobareaTitle.AddAttribute("Caption", "JobcardListTitle");
            service.AddObject(jobareaTitle);


            // Horizontal rule of thickness 2 and length Width / 3, one CommonMargin under the
            // title. Its Bottom is the y reference for the icons, the list panel and the row loop.
            TalledorLabel area_Sep1 = i_Designer.GetSeparator(i_Designer.Color_Borders, 2, i_Designer.Width / 3);
            area_Sep1.Zorder = 10;
            area_Sep1.Top = jobareaTitle.Bottom + i_Designer.CommonMargin;
            area_Sep1.Left = 0;
            service.AddObject(area_Sep1);

            TalledorLabel vSep = i_Designer.GetSeparator(i_Designer.Color_Borders, (i_Designer.Height * 2), 1);
            vSep.Zorder = 10;
            // Subtracting half the separator's own width centres the line on Width / 3, the column
            // boundary. Its length of twice the designer height runs from HeaderBottom past the
            // page bottom, whatever the header height.
            vSep.Left = i_Designer.Width / 3 - vSep.Width / 2;
            vSep.Top = i_Designer.HeaderBottom;
            vSep.RecordSet = jobcards;
            service.AddObject(vSep);
            // the action bar
            TalledorLabel actionBar = new TalledorLabel();
            // Background panel behind the left column, on Layer_BackGround, filling from
            // HeaderBottom for Height - HeaderHeight in the action bar color.
            actionBar.Zorder = (int)LayersEnum.Layer_BackGround;
            actionBar.Top = i_Designer.HeaderBottom;
            actionBar.Left = 0;
            actionBar.Width = i_Designer.Width / 3;
            actionBar.Height = i_Designer.Height - i_Designer.HeaderHeight;
            actionBar.BackColor = i_Designer.Color_ActionBar;
            actionBar.BackGroundType = BackGroundTypeEnum.opaque;
            actionBar.Visible = VisiblityEnum.visible;
            service.AddObject(actionBar);



            // This is the height of the band between the header and the separator, and both icons
            // are centred vertically in it. Example: HeaderHeight 80 and separator Bottom 180 give
            // 100, so a 40-high icon gets Top 80 + (50 - 20) - MinimalMargin = 110 -
            // MinimalMargin.
            int actionBarSubHeight = area_Sep1.Bottom - i_Designer.HeaderHeight;

            TalledorPicture picExportPart = i_Designer.GetIcons("job_export.apc");
            picExportPart.Zorder = 10;
            picExportPart.Top = i_Designer.HeaderHeight + (actionBarSubHeight / 2 - picExportPart.Height / 2) - i_Designer.MinimalMargin;
            picExportPart.Left = i_Designer.ElementSpacing;
            // The icon and its caption below share ActionType EXECUTE, process "FUNCTION" and
            // SenderId 2210, so both raise the same export action; the import pair shares 2211 the
            // same way.
            picExportPart.ActionType = ActionNameEnum.EXECUTE;
            picExportPart.ProcessName = "FUNCTION";
            picExportPart.SenderId = 2210;
            picExportPart.Visible = VisiblityEnum.visible;
            picExportPart.BackGroundType = BackGroundTypeEnum.transparent;
            service.AddObject(picExportPart);

            // The export caption is placed under the export icon.
            TalledorLabel exptartTextBG = i_Designer.GetContent4("255255255");
            // Copying the icon's Zorder keeps icon and caption on one layer.
            exptartTextBG.Zorder = picExportPart.Zorder;
            exptartTextBG.Top = picExportPart.Bottom + i_Designer.MinimalMargin;
            exptartTextBG.Left = 0;
            // The caption is two ElementSpacing wider than the icon and starts at 0 while the icon
            // starts at ElementSpacing, so the icon sits centred over its caption.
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


            // importLeft lies one MinimalMargin past the export icon's right edge. The import
            // caption starts there and the import icon one ElementSpacing further in, repeating
            // the export pair's centring. Example: with Right 50, MinimalMargin 4 and
            // ElementSpacing 10, the caption starts at 54 and the icon at 64.
            int importLeft = picExportPart.Right + i_Designer.MinimalMargin;
            TalledorPicture picImportfile = i_Designer.GetIcons("job_import.apc");
            picImportfile.Zorder = 10;
            picImportfile.Top = i_Designer.HeaderHeight + (actionBarSubHeight / 2 - picImportfile.Height / 2) - i_Designer.MinimalMargin;
            picImportfile.Left = i_Designer.ElementSpacing + importLeft;
            picImportfile.ActionType = ActionNameEnum.EXECUTE;
            picImportfile.ProcessName = "FUNCTION";
            picImportfile.SenderId = 2211;
            picImportfile.Visible = VisiblityEnum.visible;
            picImportfile.BackGroundType = BackGroundTypeEnum.transparent;
            service.AddObject(picImportfile);


            TalledorLabel fileImportTxtBg = i_Designer.GetContent4("255255255");
            fileImportTxtBg.Zorder = picImportfile.Zorder;
            fileImportTxtBg.Top = picImportfile.Bottom + i_Designer.MinimalMargin;
            fileImportTxtBg.Left = importLeft;
            fileImportTxtBg.Width = picImportfile.Width + i_Designer.ElementSpacing * 2;
            fileImportTxtBg.Height = i_Designer.Title2Height + i_Designer.ElementSpacing;
            fileImportTxtBg.ActionType = ActionNameEnum.EXECUTE;
            fileImportTxtBg.ProcessName = "FUNCTION";
            fileImportTxtBg.SenderId = 2211;
            fileImportTxtBg.TextAlign = TextAlignEnum.ALIGN_CENTER;
            fileImportTxtBg.Visible = VisiblityEnum.visible;
            fileImportTxtBg.Caption = "";
            fileImportTxtBg.RecordSet = ihmRecord;
            fileImportTxtBg.Id = "0";
            fileImportTxtBg.AddAttribute("Caption", "JobImport");
            service.AddObject(fileImportTxtBg);


            #endregion



            #region models

            TalledorRecordSet part = new TalledorRecordSet();
            // LOADS is declared after the layout region but before its first use, by the two
            // panels' RelatedTextPad below.
            part.Name = "LOADS";
            part.Mode = (int)RecordSetModeEnum.normal;
            part.RecordKey = "id";
            service.AddRecordset(part);
            #endregion

            #region part scrolls

            // The list panel sits one layer above Layer_Interface and the detail panel ten above
            // that. Each selector call later gets the Zorder of the panel its content belongs to.
            int Part_Load_Zorder = (int)LayersEnum.Layer_Interface + 1;
            int Part_Load_Range = 5;

            TalledorLoad JobcardArea_load = new TalledorLoad();
            JobcardArea_load.Zorder = Part_Load_Zorder;
            JobcardArea_load.Range = Part_Load_Range;
            JobcardArea_load.Left = 0;
            // Left list panel, in the left third, from the separator's Bottom down to the page
            // bottom.
            JobcardArea_load.Top = area_Sep1.Bottom;
            JobcardArea_load.Width = i_Designer.Width / 3;
            JobcardArea_load.Height = i_Designer.Height - area_Sep1.Bottom;
            JobcardArea_load.ScrollBarColor = ServicesBuilder.ColorsSet.Color_ScrollBar;
            JobcardArea_load.Type = 2;
            JobcardArea_load.Visible = VisiblityEnum.visible;
            JobcardArea_load.ScrollBarHeight = "0";
            JobcardArea_load.Index = 40;
            JobcardArea_load.RelatedTextPad.RecordSet = part;
            JobcardArea_load.RelatedTextPad.AddAttribute("Index", "index");
            JobcardArea_load.RelatedTextPad.AddAttribute("Caption", "transition");
            service.AddObject(JobcardArea_load);

            int Part_Load2_Zorder = Part_Load_Zorder + 10;
            int Part_Load2_Range = 5;
            TalledorLoad JobcardArea_Details = new TalledorLoad();
            JobcardArea_Details.Zorder = Part_Load2_Zorder;
            JobcardArea_Details.Range = Part_Load2_Range;
            // Detail panel in the right two thirds, from HeaderHeight down, stopping
            // ActionBarHeight short of the page bottom. With integer sizes, Width 1000 gives Left
            // 333 and Width 333 * 2 = 666.
            JobcardArea_Details.Left = (i_Designer.Width / 3);
            JobcardArea_Details.Top = i_Designer.HeaderHeight;
            JobcardArea_Details.Width = (i_Designer.Width / 3 * 2);
            JobcardArea_Details.Height = i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight;
            JobcardArea_Details.ScrollBarColor = ServicesBuilder.ColorsSet.Color_ScrollBar;
            JobcardArea_Details.Type = 1;
            JobcardArea_Details.Visible = VisiblityEnum.visible;
            JobcardArea_Details.ScrollBarHeight = "0";
            JobcardArea_Details.Index = 41;
            JobcardArea_Details.RelatedTextPad.RecordSet = part;
            JobcardArea_Details.RelatedTextPad.AddAttribute("Index", "index");
            JobcardArea_Details.RelatedTextPad.AddAttribute("Caption", "transition");
            service.AddObject(JobcardArea_Details);


            #endregion



            #region load of parts on the left

            // cnt is the running y position. It starts at the separator's Bottom, and each
            // AddToService call returns a height that is added, so the next row starts below the
            // last. Example: Bottom 180 and rows of 60 give tops 180, 240, 300.
            int cnt = area_Sep1.Bottom;

            bool isEven;
            // Adds 100 rows, i from 0 to 99 inclusive. i goes to the selector as the row number,
            // and isEven is true for i 0, 2, 4 and so on and false for odd i.
            for(int i = 0 ; i <= 99 ; i++)
            {
                if(i % 2 == 0)
                {
                    isEven = true;
                }
                else
                {
                    isEven = false;
                }
                cnt = cnt + JobCardSelector.AddToService(i_Designer, 
                    service, 
                    jobcards,
                    i,
                    Part_Load_Zorder, 
                    cnt, 
                    "JOBCARD_SELECT", 
                    isEven);
            }

            // One detail block, bound to JOB_CARDS with row 0 and the detail panel's Zorder. Its
            // tag "JOBCARDS_SELECT" differs from the rows' "JOBCARD_SELECT".
            JobCardSelector.Adddetails(i_Designer, service, jobcards, 0, Part_Load2_Zorder, "JOBCARDS_SELECT");

            #endregion

            // failure message
            ErrorPopup.AddToService(service, i_Designer);

            #region save

            

            // Save comes after every addition, including ErrorPopup's, and writes to
            // ServicesBuilder.OutPutFolder.
            service.Save(ServicesBuilder.OutPutFolder);

            #endregion

        }
    }
}
