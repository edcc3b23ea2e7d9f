/*
 * Builds and saves page 3, a three-column browser for chapters, sections and subjects, each column
 * one third of the width. Every column has a title bound to IHM_Record, an underline and a
 * scrolling TalledorLoad. Each load holds 100 rows added by TocItemSelector in a loop that
 * accumulates the returned steps into a running offset. Vertical borders sit on the two column
 * boundaries, and the template is saved once all three columns are built.
 */
using System;

namespace ServiceBoot
{
	public class ServiceToc
	{
		public static void Create(DeviceDesigner i_Designer)
		{
			Template tTemplate = new Template();
			tTemplate.PageNbr = 3;

			// Three header keys with weights of 0.0, where the single-key pages shown pass { 1 }.
			MasterPage.AddToService(i_Designer, tTemplate, new string[] { "chapter", "section", "subject" },
				new double[] { 0.0, 0.0, 0.0 });

			// The chapter, section and subject lists here are LIST_MODE keyed on id, while pages 8
			// and 9 declare SECTION_LIST and SUBJECT_LIST in FILTER_MODE.
			TalledorRecordSet TocChaptersRecSet = new TalledorRecordSet();
			TocChaptersRecSet.Name = "CHAPTER_LIST";
			TocChaptersRecSet.Mode = eTalledorRecordSetMode.LIST_MODE;
			TocChaptersRecSet.RecordKey = "id";
			tTemplate.AddRecordset(TocChaptersRecSet);

			TalledorRecordSet TocSectionsRecSet = new TalledorRecordSet();
			TocSectionsRecSet.Name = "SECTION_LIST";
			TocSectionsRecSet.Mode = eTalledorRecordSetMode.LIST_MODE;
			TocSectionsRecSet.RecordKey = "id";
			tTemplate.AddRecordset(TocSectionsRecSet);

			TalledorRecordSet TocSubjectsRecSet = new TalledorRecordSet();
			TocSubjectsRecSet.Name = "SUBJECT_LIST";
			TocSubjectsRecSet.Mode = eTalledorRecordSetMode.LIST_MODE;
			TocSubjectsRecSet.RecordKey = "id";
			tTemplate.AddRecordset(TocSubjectsRecSet);

			TalledorRecordSet LoadsRec = new TalledorRecordSet();
			LoadsRec.Name = "LOADS";
			LoadsRec.Mode = eTalledorRecordSetMode.LIST_MODE;
			LoadsRec.RecordKey = "id";
			tTemplate.AddRecordset(LoadsRec);

			// Recordset "IHM" wich contains internationalised labels id
			TalledorRecordSet IHMRec = new TalledorRecordSet();
			// The three column titles read their captions from record "0" through the fields
			// TOCChapTitle, TOCSectionTitle and TOCSubjectTitle.
			IHMRec.Name = "IHM_Record";
			IHMRec.Mode = eTalledorRecordSetMode.LIST_MODE;
			IHMRec.RecordKey = "id";
			tTemplate.AddRecordset(IHMRec);

			// Recomputed for each row in all three loops (true for even i) and passed as
			// TocItemSelector's last argument.
			bool IsPaire;

			// Chapters
			// ---------
			int wGridTopMargin1 = 10;
			int wGridBottomMargin1 = 5;
			int lGridLeftMargin1 = 0;

			// Sections
			// --------------------
			int wGridTopMargin2 = 16;
			int wGridBottomMargin2 = 5;
			int lGridLeftMargin2 = i_Designer.Width / 3;

			// Subjects
			// --------------------
			int wGridTopMargin3 = 25;
			int wGridBottomMargin3 = 5;
			int lGridLeftMargin3 = (i_Designer.Width / 3) * 2;

			// Chapter title
			TalledorLabel lblChaptersTitle = i_Designer.GetTitle1(i_Designer.Color_Text_Contrast2);
			// The title starts one CommonMargin before the middle of the first column and runs to
			// that column's right edge: with Width 900 and CommonMargin 10, Left = 150 - 10 = 140
			// and Width = 300 - 140 = 160.
			lblChaptersTitle.Zorder = 42;
			lblChaptersTitle.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin;
			lblChaptersTitle.Left = (i_Designer.Width / 3) / 2 - i_Designer.CommonMargin;
			lblChaptersTitle.Width = i_Designer.Width / 3 - lblChaptersTitle.Left;
			lblChaptersTitle.TextAlign = TextAlign.LeftAligned;
			lblChaptersTitle.Caption = "";
			lblChaptersTitle.RecordSet = IHMRec;
			lblChaptersTitle.Id = "0";
			lblChaptersTitle.AddAttribute("Caption", "TOCChapTitle");
			tTemplate.AddObject(lblChaptersTitle);

			// Under col1 header's title
			TalledorLabel lblSep1 = i_Designer.GetSeparator(i_Designer.Color_Accent2, 2, i_Designer.Width / 3);
			// The first underline's Bottom becomes the Top of all three grids.
			lblSep1.Zorder = 42;
			lblSep1.Top = lblChaptersTitle.Bottom + i_Designer.CommonMargin;
			lblSep1.Left = 0;
			tTemplate.AddObject(lblSep1);

			// border separator1 between columns
			TalledorLabel lblBorder1 = i_Designer.GetSeparator(i_Designer.Color_Accent2, i_Designer.Height * 2, 1);
			lblBorder1.Zorder = 42;
			// Subtracting half the border's own width from Width / 3 centres it on the first
			// column boundary.
			lblBorder1.Left = i_Designer.Width / 3 - lblBorder1.Width / 2;
			lblBorder1.Top = i_Designer.HeaderBottom;
			lblBorder1.RecordSet = TocChaptersRecSet;
			tTemplate.AddObject(lblBorder1);

			// Sections title
			TalledorLabel lblSectionsTitle = i_Designer.GetTitle1(i_Designer.Color_Text_Contrast2);
			lblSectionsTitle.Zorder = 42;
			lblSectionsTitle.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin;
			// The same offset shifted by one column (440 in the example above). Width reuses
			// lblChaptersTitle.Left, so all three titles are 160 wide.
			lblSectionsTitle.Left = (i_Designer.Width / 3) / 2 - i_Designer.CommonMargin + i_Designer.Width / 3;
			lblSectionsTitle.Width = i_Designer.Width / 3 - lblChaptersTitle.Left;
			lblSectionsTitle.TextAlign = TextAlign.LeftAligned;
			lblSectionsTitle.Caption = "";
			lblSectionsTitle.RecordSet = IHMRec;
			lblSectionsTitle.Id = "0";
			lblSectionsTitle.AddAttribute("Caption", "TOCSectionTitle");
			tTemplate.AddObject(lblSectionsTitle);

			// Under col2 header's title
			TalledorLabel lblSep2 = i_Designer.GetSeparator(i_Designer.Color_Accent2, 2, i_Designer.Width / 3);
			lblSep2.Zorder = 42;
			// All three underlines take their Top from the chapters title, since the three titles
			// share the same Top.
			lblSep2.Top = lblChaptersTitle.Bottom + i_Designer.CommonMargin;
			lblSep2.Left = i_Designer.Width / 3;
			tTemplate.AddObject(lblSep2);

			// border separator2 between columns
			TalledorLabel lblBorder2 = i_Designer.GetSeparator(i_Designer.Color_Accent2, i_Designer.Height * 2, 1);
			lblBorder2.Zorder = 42;
			// Centred on the second boundary using lblBorder1's width.
			lblBorder2.Left = i_Designer.Width / 3 * 2 - lblBorder1.Width / 2;
			lblBorder2.Top = i_Designer.HeaderBottom;
			lblBorder2.RecordSet = TocChaptersRecSet;
			tTemplate.AddObject(lblBorder2);

			// Subjects title
			TalledorLabel lblSubjectsTitle = i_Designer.GetTitle1(i_Designer.Color_Text_Contrast2);
			lblSubjectsTitle.Zorder = 42;
			lblSubjectsTitle.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin;
			lblSubjectsTitle.Left = (i_Designer.Width / 3) / 2 - i_Designer.CommonMargin + 2 * (i_Designer.Width / 3);
			lblSubjectsTitle.Width = i_Designer.Width / 3 - lblChaptersTitle.Left;
			lblSubjectsTitle.TextAlign = TextAlign.LeftAligned;
			lblSubjectsTitle.Caption = "";
			lblSubjectsTitle.RecordSet = IHMRec;
			lblSubjectsTitle.Id = "0";
			lblSubjectsTitle.AddAttribute("Caption", "TOCSubjectTitle");
			tTemplate.AddObject(lblSubjectsTitle);

			// Under col3 header's title
			TalledorLabel lblSep3 = i_Designer.GetSeparator(i_Designer.Color_Accent2, 2, i_Designer.Width / 3);
			lblSep3.Zorder = 42;
			lblSep3.Top = lblChaptersTitle.Bottom + i_Designer.CommonMargin;
			lblSep3.Left = i_Designer.Width / 3 * 2;
			tTemplate.AddObject(lblSep3);


			// Col 1 : Chapters browser
			// -------------------------
			TalledorLoad ChaptersGrid = new TalledorLoad();
			// This grid runs from the underline to the page bottom, and the other two grids copy
			// its Height. Its Index of 3 and the other grids' 4 and 5 match the single-list pages
			// 5, 8 and 9.
			ChaptersGrid.Zorder = wGridTopMargin1;     // Almost mandatory
			ChaptersGrid.Range = wGridBottomMargin1;   // Almost mandatory
			ChaptersGrid.Left = lGridLeftMargin1;
			ChaptersGrid.Top = lblSep1.Bottom;
			ChaptersGrid.Width = i_Designer.Width / 3;
			ChaptersGrid.Height = i_Designer.Height - ChaptersGrid.Top;
			ChaptersGrid.ScrollBarColor = color.Color_ScrollBar;
			ChaptersGrid.Type = 1;
			ChaptersGrid.Index = 3;          // Mandatory
			ChaptersGrid.Visible = VisiblityEnum.visible;
			ChaptersGrid.ScrollBarHeight = "0";
			ChaptersGrid.RelatedTextPad.RecordSet = LoadsRec;
			ChaptersGrid.RelatedTextPad.AddAttribute("Index", "index");
			ChaptersGrid.RelatedTextPad.AddAttribute("Caption", "transition");
			tTemplate.AddObject(ChaptersGrid);

			// wChapters is the last row index, so each loop adds 100 rows (0 to 99). The item
			// counts 1, 2 and 3 and the points values 1000, 1200 and 1400 are passed unchanged to
			// every row of their column.
			int wChapters = 99;
			int wChaptersItems = 1;
			int lChaptersPoints = 1000;

			// ChaptersHStep starts at the underline's Bottom, and each call receives the running
			// total of all earlier return values, so a change in one row's returned step moves
			// every later row.
			int ChaptersHStep = lblSep1.Bottom;
			for (int i = 0; i <= wChapters; i++)
			{
				IsPaire = (i % 2 == 0) ? true : false;
				ChaptersHStep += TocItemSelector.AddToService(i_Designer, tTemplate, TocChaptersRecSet,
									i, wGridTopMargin1, ChaptersHStep, "CHAPTER_SELECT", lChaptersPoints, wChaptersItems, IsPaire);
			}

			// Col 2 : Sections browser
			// -------------------------
			TalledorLoad SectionsGrid = new TalledorLoad();
			SectionsGrid.Zorder = wGridTopMargin2;     // Almost mandatory
			SectionsGrid.Range = wGridBottomMargin2;   // Almost mandatory
			SectionsGrid.Left = lGridLeftMargin2;
			SectionsGrid.Top = lblSep1.Bottom;
			SectionsGrid.Width = i_Designer.Width / 3;
			SectionsGrid.Height = ChaptersGrid.Height;
			SectionsGrid.ScrollBarColor = color.Color_ScrollBar;
			SectionsGrid.Type = 1;
			SectionsGrid.Index = 4;          // Mandatory
			SectionsGrid.Visible = VisiblityEnum.visible;
			SectionsGrid.ScrollBarHeight = "0";
			SectionsGrid.RelatedTextPad.RecordSet = LoadsRec;
			SectionsGrid.RelatedTextPad.AddAttribute("Index", "index");
			SectionsGrid.RelatedTextPad.AddAttribute("Caption", "transition");
			tTemplate.AddObject(SectionsGrid);

			int wSections = 99;
			int wSectionsItems = 2;
			int lSectionsPoints = 1200;

			// The sections column starts from the second underline's Bottom, and the subjects
			// column from the third's.
			int SectionsHStep = lblSep2.Bottom;
			for (int i = 0; i <= wSections; i++)
			{
				IsPaire = (i % 2 == 0) ? true : false;
				SectionsHStep += TocItemSelector.AddToService(i_Designer, tTemplate, TocSectionsRecSet,
									i, wGridTopMargin2, SectionsHStep, "SECTION_SELECT", lSectionsPoints, wSectionsItems, IsPaire);
			}

			// Col 3 : Subjects browser
			TalledorLoad SubjectsGrid = new TalledorLoad();
			SubjectsGrid.Zorder = wGridTopMargin3;     // Almost mandatory
			SubjectsGrid.Range = wGridBottomMargin3;   // Almost mandatory
			SubjectsGrid.Left = lGridLeftMargin3;
			SubjectsGrid.Top = lblSep1.Bottom;
			SubjectsGrid.Width = i_Designer.Width / 3;
			SubjectsGrid.Height = ChaptersGrid.Height;
			SubjectsGrid.ScrollBarColor = color.Color_ScrollBar;
			SubjectsGrid.Type = 1;
			SubjectsGrid.Index = 5;          // Mandatory
			SubjectsGrid.Visible = VisiblityEnum.visible;
			SubjectsGrid.ScrollBarHeight = "0";
			SubjectsGrid.RelatedTextPad.RecordSet = LoadsRec;
			SubjectsGrid.RelatedTextPad.AddAttribute("Index", "index");
			SubjectsGrid.RelatedTextPad.AddAttribute("Caption", "transition");
			tTemplate.AddObject(SubjectsGrid);

			int wSubjects = 99;
			int wSubjectsItems = 3;
			int lSubjectsPoints = 1400;

			int SubjectsHStep = lblSep3.Bottom;
			for (int i = 0; i <= wSubjects; i++)
			{
				IsPaire = (i % 2 == 0) ? true : false;
				SubjectsHStep += TocItemSelector.AddToService(i_Designer, tTemplate,
										TocSubjectsRecSet, i, wGridTopMargin3, SubjectsHStep,
										"SUBJECT_SELECT", lSubjectsPoints, wSubjectsItems, IsPaire);
			}

			// Saved only after all three columns and their 300 rows are in the template.
			tTemplate.Save(ServicesBuilder.OutPutFolder);
		}
	}
}
