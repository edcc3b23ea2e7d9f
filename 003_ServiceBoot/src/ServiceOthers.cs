/*
 * Fills the load area with fifteen tiles, one OtherItemSelector call per index from 0 to 14, each
 * bound to the OTHERS results recordset, and then saves the template.
 */
using System;
using MRO.CORE;

namespace ServiceBoot
{
	/// <summary>
	/// Builds the TOC page, where the dispatcher shows the other items: a fixed grid of 3 columns
	/// by 5 rows of item tiles inside one load area.
	/// </summary>
	public class ServiceOthers
	{
		public static void Create(DeviceDesigner i_Designer)
		{
			Template tTemplate = new Template();
			tTemplate.PageNbr = (int)ServicePageEnum.TOC;
			tTemplate.Page.Backcolor = "230230230";

			MasterPage.AddToService(i_Designer, tTemplate, new string[] { "database", "registration", "document" }, new double[] { 1 });

			TalledorRecordSet Results = new TalledorRecordSet();
			Results.Name = ServicePageEnum.OTHERS + "_RESULTS";
			Results.Mode = eTalledorRecordSetMode.LIST_MODE;
			Results.RecordKey = "id";
			tTemplate.AddRecordset(Results);

			TalledorLoad Load1 = new TalledorLoad();
			Load1.Top = i_Designer.HeaderTop + i_Designer.HeaderHeight;
			Load1.Left = 0;
			Load1.Height = i_Designer.Height - Load1.Top - i_Designer.ElementSpacing;
			Load1.Width = i_Designer.Width;
			tTemplate.AddObject(Load1);

			int yMax = 5;
			int xMax = 3;

			// Items is the last index, 3 * 5 - 1 = 14, so the loop runs 15 times.
			int Items = (xMax * yMax) - 1;

			int YSep = 4 * i_Designer.ElementSpacing;
			int XSep = 4 * i_Designer.ElementSpacing;
			int LoadSep = i_Designer.ElementSpacing;

			// Tile size is what remains after yMax + 1 vertical gaps and xMax + 1 horizontal gaps
			// of 4 * ElementSpacing. A load height of 1000 with ElementSpacing 5 gives (1000 - 6 *
			// 20) / 5 = 176.
			int LoadHeigt = Load1.Height - ((yMax + 1) * YSep);
			int LoadWidth = Load1.Width - ((xMax + 1) * XSep);

			int ItemHeight = Convert.ToInt32(LoadHeigt / yMax);
			int itemWidth = Convert.ToInt32(LoadWidth / xMax);

			// x holds the vertical position and y the horizontal one, and they are passed to
			// OtherItemSelector in the order y, x.
			int x = Load1.Top + YSep;
			int y = Load1.Left + XSep;


			// This overrides the 230230230 set earlier, so the page is saved with this value.
			tTemplate.Page.Backcolor = "255255255";

			for (int i = 0; i <= Items; i++)
			{
				OtherItemSelector.AddToService(i_Designer, tTemplate, Results, i, Load1.Zorder, y, x, itemWidth, ItemHeight);

				// After every third tile (i = 2, 5, 8, ...) x moves down one tile height plus a
				// gap and y returns to the left start; otherwise y moves right one tile width plus
				// a gap.
				if ((i + 1) % xMax == 0)
				{
					x = x + ItemHeight + YSep;
					y = Load1.Left + XSep;
				}
				else
				{
					y = y + itemWidth + XSep;
				}
			}

			tTemplate.Save(ServicesBuilder.OutPutFolder);
		}
	}
}
