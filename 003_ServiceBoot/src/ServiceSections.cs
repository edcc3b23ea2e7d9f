/*
 * Builds and saves page 8: a single scrolling load below the header for the filtered SECTION_LIST
 * recordset. Its rows come from TocItemSelector with SECTION_SELECT and 1200, and the value
 * TocItemSelector returns becomes the recordset's VStep.
 */
using System;


namespace ServiceBoot
{
	public class ServiceSections
	{
		public static void Create(DeviceDesigner i_Designer)
		{
			Template tTemplate = new Template();
			tTemplate.PageNbr = 8;

			MasterPage.AddToService(i_Designer, tTemplate, new string[] { "document" }, new double[] { 1 });

			TalledorRecordSet SemTocRecSet = new TalledorRecordSet();
			SemTocRecSet.Name = "SECTION_LIST";
			SemTocRecSet.Mode = eTalledorRecordSetMode.FILTER_MODE;
			SemTocRecSet.NbStep = int.MaxValue;
			SemTocRecSet.Padding = 0;
			tTemplate.AddRecordset(SemTocRecSet);

			TalledorRecordSet LoadsRec = new TalledorRecordSet();
			LoadsRec.Name = "LOADS";
			LoadsRec.Mode = eTalledorRecordSetMode.LIST_MODE;
			LoadsRec.RecordKey = "id";
			tTemplate.AddRecordset(LoadsRec);

			int wGridLimit = 10;
			int wGridMargin = 5;
			int wCurrentItem = 4;

			// wGridLimit (10) is used as the load's Zorder and passed again to TocItemSelector.
			// Index 4 is also the sections grid's Index on page 3.
			TalledorLoad SelectGrid = new TalledorLoad();
			SelectGrid.Zorder = wGridLimit;
			SelectGrid.Range = wGridMargin;
			SelectGrid.Left = 0;
			SelectGrid.Top = i_Designer.HeaderHeight;
			SelectGrid.Width = i_Designer.Width;
			// The load fills the page below the header: with Height 800 and HeaderHeight 60, Top
			// is 60 and Height is 740.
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

			int wItemPoints = 1200;
			// wHStep is HeaderHeight, the same value as the load's Top.
			int wHStep = i_Designer.HeaderHeight;

			SemTocRecSet.VStep = TocItemSelector.AddToService(i_Designer, tTemplate, SemTocRecSet, 0, wGridLimit, wHStep, "SECTION_SELECT", wItemPoints);

			tTemplate.Save(ServicesBuilder.OutPutFolder);
		}
	}
}
