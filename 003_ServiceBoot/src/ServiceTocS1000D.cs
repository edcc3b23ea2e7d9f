/*
 * Builds and saves page 10: one scrolling load under the header for the filtered TOC_S1000D
 * recordset, whose rows come from S1000DTocItemSelector rather than TocItemSelector. An error
 * popup is added before the save.
 */
using System;

namespace ServiceBoot
{
	public class ServiceTocS1000D
	{

		public static void Create(DeviceDesigner i_Designer)
		{
			Template tTemplate = new Template();
			tTemplate.PageNbr = 10;

			MasterPage.AddToService(i_Designer, tTemplate, new string[] { "document" },
				new double[] { 1 });

			TalledorRecordSet RelatedToS1000DRecSet = new TalledorRecordSet();
			RelatedToS1000DRecSet.Name = "TOC_S1000D";
			RelatedToS1000DRecSet.Mode = eTalledorRecordSetMode.FILTER_MODE;
			RelatedToS1000DRecSet.NbStep = int.MaxValue;
			RelatedToS1000DRecSet.Padding = 0;
			tTemplate.AddRecordset(RelatedToS1000DRecSet);

			TalledorRecordSet LoadsRec = new TalledorRecordSet();
			LoadsRec.Name = "LOADS";
			LoadsRec.Mode = eTalledorRecordSetMode.LIST_MODE;
			LoadsRec.RecordKey = "id";
			tTemplate.AddRecordset(LoadsRec);

			int wGridLimit = 10;
			int wGridMargin = 5;
			int wCurrentItem = 15;

			// This load uses Index 15 and the same Zorder, Range and full-below-header geometry as
			// the other single-list pages.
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

			// 60000 is passed as the points value, far above the 1000 to 5000 used on the other
			// list pages; wHStep equals the load's Top.
			int wItemPoints = 60000;
			int wHStep = i_Designer.HeaderHeight;

			RelatedToS1000DRecSet.VStep =
				 S1000DTocItemSelector.AddToService(i_Designer, tTemplate, RelatedToS1000DRecSet,
											0, wGridLimit, wHStep, "TOC_S1000D_SELECT", wItemPoints);

			// Error popup
			ErrorPopup.AddToService(tTemplate, i_Designer);

			tTemplate.Save(ServicesBuilder.OutPutFolder);
		}
	}
}
