/*
 * Builds and saves page 5: a full-width scrolling load under the header, filled by TocItemSelector
 * for the filtered HILIGHTS_CHAPTER_LIST recordset using CHAPTER_SELECT and 5000. The value
 * returned becomes VStep.
 */
using System;


namespace ServiceBoot
{
	public class ServiceTocLevelOne
	{
		public static void Create(DeviceDesigner i_Designer)
		{
			Template tTemplate = new Template();
			tTemplate.PageNbr = 5;

			MasterPage.AddToService(i_Designer, tTemplate, new string[] { "document" }, new double[] { 1 });

			TalledorRecordSet HLChaptersRecSet = new TalledorRecordSet();
			HLChaptersRecSet.Name = "HILIGHTS_CHAPTER_LIST";
			HLChaptersRecSet.Mode = eTalledorRecordSetMode.FILTER_MODE;
			// NbStep is 99 here, whereas the other filtered lists shown use int.MaxValue.
			HLChaptersRecSet.NbStep = 99;
			HLChaptersRecSet.Padding = 0;
			tTemplate.AddRecordset(HLChaptersRecSet);

			TalledorRecordSet LoadsRec = new TalledorRecordSet();
			LoadsRec.Name = "LOADS";
			LoadsRec.Mode = eTalledorRecordSetMode.LIST_MODE;
			LoadsRec.RecordKey = "id";
			tTemplate.AddRecordset(LoadsRec);

			int wGridLimit = 10;
			int wGridMargin = 5;
			int wCurrentItem = 3;

			// The load's Zorder (10) is passed again to TocItemSelector. Index 3 matches the
			// chapters grid on page 3.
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

			int wItemPoints = 5000;
			// wHStep equals HeaderHeight, the load's Top.
			int wHStep = i_Designer.HeaderHeight;

			HLChaptersRecSet.VStep = TocItemSelector.AddToService(i_Designer, tTemplate, HLChaptersRecSet,
									0, wGridLimit, wHStep, "CHAPTER_SELECT", wItemPoints);

			tTemplate.Save(ServicesBuilder.OutPutFolder);
		}
	}
}
