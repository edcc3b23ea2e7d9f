/*
 * Builds and saves page 9: one scrolling load under the header for the filtered SUBJECT_LIST
 * recordset. TocItemSelector fills it using SUBJECT_SELECT and 1400, and its return value is
 * stored as VStep.
 */
using System;


namespace ServiceBoot
{
	public class ServiceSubjects
	{
		public static void Create(DeviceDesigner i_Designer)
		{
			Template tTemplate = new Template();
			tTemplate.PageNbr = 9;

			MasterPage.AddToService(i_Designer, tTemplate, new string[] { "document" }, new double[] { 1 });

			TalledorRecordSet ResultsRecSet = new TalledorRecordSet();
			ResultsRecSet.Name = "SUBJECT_LIST";
			ResultsRecSet.Mode = eTalledorRecordSetMode.FILTER_MODE;
			ResultsRecSet.NbStep = int.MaxValue;
			ResultsRecSet.Padding = 0;
			tTemplate.AddRecordset(ResultsRecSet);

			TalledorRecordSet LoadsRec = new TalledorRecordSet();
			LoadsRec.Name = "LOADS";
			LoadsRec.Mode = eTalledorRecordSetMode.LIST_MODE;
			LoadsRec.RecordKey = "id";
			tTemplate.AddRecordset(LoadsRec);

			int wGridLimit = 10;
			int wGridMargin = 5;
			int wCurrentItem = 5;

			// The load spans the full width and everything below the header. Its Zorder of 10 is
			// passed again to TocItemSelector, and Index 5 is also the subjects grid's Index on
			// page 3.
			TalledorLoad SelectGrid = new TalledorLoad();
			SelectGrid.Zorder = wGridLimit;
			SelectGrid.Range = wGridMargin;
			SelectGrid.Left = 0;
			SelectGrid.Top = i_Designer.HeaderHeight;
			SelectGrid.Width = i_Designer.Width;
			SelectGrid.Height = i_Designer.Height - i_Designer.HeaderHeight;
			SelectGrid.ScrollBarColor = "127127127";
			SelectGrid.Type = 1;
			SelectGrid.Index = wCurrentItem;
			SelectGrid.Visible = VisiblityEnum.visible;
			SelectGrid.ScrollBarHeight = "1";
			SelectGrid.RelatedTextPad.RecordSet = LoadsRec;
			SelectGrid.RelatedTextPad.AddAttribute("Index", "index");
			SelectGrid.RelatedTextPad.AddAttribute("Caption", "transition");
			tTemplate.AddObject(SelectGrid);

			int wItemPoints = 1400;
			// wHStep equals HeaderHeight, the same value as the load's Top.
			int wHStep = i_Designer.HeaderHeight;

			ResultsRecSet.VStep = TocItemSelector.AddToService(i_Designer, tTemplate, ResultsRecSet, 0, wGridLimit, wHStep, "SUBJECT_SELECT", wItemPoints);

			tTemplate.Save(ServicesBuilder.OutPutFolder);
		}
	}
}
