/*
 * Builds and saves the PDF viewer service page. It creates a master recordset named after the
 * template and a LOADS recordset, then registers the page with the master page. Below the header
 * it places one hundred hidden internal PDF loads bound to fields file1 to file100. On top of
 * those sit a visible progress-bar load, whose related text pad reads from LOADS, and a final
 * hidden PDF load bound to the aprint fields.
 */
using System;
using MRO.CORE;
using System.IO;
namespace ServiceBoot
{
	#region class ServicePDFViewer
	internal class ServicePDFViewer
	{
		#region public services
		public static void Create(DeviceDesigner i_Designer)
		{
			Template PageTemplate = new Template();
			PageTemplate.PageNbr = (int)ServicePageEnum.PDF_VIEWER;
			TalledorRecordSet RSMasterPage = new TalledorRecordSet();
			RSMasterPage.Name = PageTemplate.Name;
			RSMasterPage.Mode = (int)RsModeEnum.RsByField;
			RSMasterPage.RecordKey = "id";
			PageTemplate.AddRecordset(RSMasterPage);
			TalledorRecordSet RSLoads;
			RSLoads = new TalledorRecordSet();
			RSLoads.Name = "LOADS";
			RSLoads.Mode = (int)RsModeEnum.RsByField;
			RSLoads.RecordKey = "id";

			// Both recordsets are added to the template before AddToService is called.
			PageTemplate.AddRecordset(RSLoads);
			MasterPage.AddToService(i_Designer, PageTemplate, new string[] { "PDF View" }, new double[] { 1.0 });
			int OCX_DisplayArea_Top = i_Designer.HeaderTop + i_Designer.HeaderHeight;
			int OCX_DisplayArea_Left = 0;
			int OCX_DisplayArea_Width = i_Designer.Width;
			// The display area runs from the bottom of the header to the bottom of the designer,
			// at full width.
			int OCX_DisplayArea_Height = i_Designer.Height - OCX_DisplayArea_Top;
			// Runs from r = 1 to 100 inclusive, creating exactly one hundred loads in the same
			// rectangle at z-order 2; each binds File to "file" + r, for example file1 and
			// file100.
			for (int r = 1; r <= 100; r++)
			{
				TalledorLoad ocx = new TalledorLoad();
				ocx.Zorder = 2;
				ocx.Range = 1;
				ocx.Left = OCX_DisplayArea_Left;
				ocx.Top = OCX_DisplayArea_Top;
				ocx.Width = OCX_DisplayArea_Width;
				ocx.Height = OCX_DisplayArea_Height;
				ocx.Type = (int)LoadTypeEnum.PDFTOOL6;
				ocx.ScrollBarColor = "0";
				ocx.ScrollBarHeight = "0";
				ocx.Visible = VisiblityEnum.invisible;
				ocx.Index = (int)ViewerIndexEnum.Internal;
				ocx.RecordSet = RSMasterPage;
				ocx.Id = "0";
				ocx.AddAttribute("File", "file" + r.ToString());
				PageTemplate.AddObject(ocx);
			}
			TalledorLoad ocx1 = new TalledorLoad();
			ocx1.Zorder = 35;
			ocx1.Range = 1;
			ocx1.Left = OCX_DisplayArea_Left;
			ocx1.Top = OCX_DisplayArea_Top;
			ocx1.Width = OCX_DisplayArea_Width;
			// Only a designer whose Type is exactly "IPAD" gets the full remaining height; every
			// other type loses ElementSpacing. For example, a height of 768, a top of 100 and a
			// spacing of 8 give 668 on IPAD and 660 elsewhere.
			if (i_Designer.Type == "IPAD")
			{
				ocx1.Height = i_Designer.Height - ocx1.Top ;
			}

			else
				{
					ocx1.Height = i_Designer.Height - ocx1.Top  - i_Designer.ElementSpacing;
				}
				ocx1.Type = (int)LoadTypeEnum.PROGRESSBAR;
				ocx1.ScrollBarColor = "127127127";
				ocx1.ScrollBarHeight = "1";
				ocx1.Visible = VisiblityEnum.visible;
				ocx1.Index = (int)ViewerIndexEnum.External;
				ocx1.RecordSet = RSMasterPage;
				ocx1.Id = "0";
				ocx1.AddAttribute("File", "pdf");
				ocx1.AddAttribute("Visible", "pdfVisile");
				// The related text pad reads Index and Caption from LOADS fields, while the load
				// itself reads its file and visibility from the master recordset.
				ocx1.RelatedTextPad.RecordSet = RSLoads;
				ocx1.RelatedTextPad.AddAttribute("Index", "index");
				ocx1.RelatedTextPad.AddAttribute("Caption", "transition");
				PageTemplate.AddObject(ocx1);

			TalledorLoad ocx2 = new TalledorLoad();
			ocx2.Zorder = 36;
			ocx2.Range = 1;
			ocx2.Left = OCX_DisplayArea_Left;
			ocx2.Top = OCX_DisplayArea_Top;
			ocx2.Width = OCX_DisplayArea_Width;
			// Uses ocx1.Top, which equals the shared display-area top, so ocx2 always gets the
			// full remaining height whichever IPAD branch ran; z-order 36 puts it above the
			// progress bar at 35.
			ocx2.Height = i_Designer.Height - ocx1.Top ;

			ocx2.Type = (int)LoadTypeEnum.PDFTOOL6;
			ocx2.ScrollBarColor = color.Color_ScrollBar;
			ocx2.ScrollBarHeight = "1";
			ocx2.Visible = VisiblityEnum.invisible;
			ocx2.Index = (int)ViewerIndexEnum.Internal;
			ocx2.RecordSet = RSMasterPage;
			ocx2.Id = "0";
			ocx2.AddAttribute("File", "aprint");
			ocx2.AddAttribute("Visible", "aprintVisible");
			PageTemplate.AddObject(ocx2);
			PageTemplate.Save(ServicesBuilder.OutPutFolder);
		}
		#endregion
	}
	#endregion
}
