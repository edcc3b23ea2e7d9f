/*
 * Answers each request of the page service. Perform reads the process name, the sender ID and
 * field 99 (the sending page) from TalledorServiceBuilder, and lets a handler update MRO_CONTEXT
 * and the recordsets and return a DisplayTypesEnum. It maps that type to the ServicePageEnum page
 * to draw, pushes a back entry and writes that page's .srx service to the output file. A BACK pops
 * the back stack, reloads the saved DCF state and runs Perform again with BackManager.Replay set,
 * so handlers test Replay before clearing fields, resetting scroll or printing. All state is
 * static and lasts across requests: the sender ID, saved scroll positions, the HasSeeAmm flag that
 * each request clears, and the effectivity snapshot that OpenEffectPage takes and CloseEffectPage
 * restores or compares. The print sender renders the current document into paper-sized .srx pages,
 * numbers them and saves them as one PDF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MRO.CORE;
using ATA_V6 = MRO.CORE.ATA_V6;
using static MRO.CORE.Recordsets;
using System.IO;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO
{
/// <summary>
/// Every member is static, so each field keeps its value from one call of Perform to the next, and
/// a nested Perform (replay, recovery) shares them with the call that started it.
/// </summary>
public class ProcessManager
{
	#region Attributes
	/// <summary>
	/// ProcessConnection treats any value other than ERROR_04, the starting value, as a start-up
	/// failure: it shows that code and opens the reader page instead of analysing the command line.
	/// </summary>
	public static GeneralErrorEnum InitError
	{
		get { return m_InitError; }
		set { m_InitError = value; }
	}

	/// <summary>
	/// Set at the start of every Perform, from the argument when it is not -1 and otherwise from
	/// TalledorServiceBuilder.SenderID. The handlers switch on it, or subtract a base from it to
	/// get a row index.
	/// </summary>
	private static int m_CurrentSenderId = 40000;
	private static float m_DPIForPdf = 96;
	/// <summary>
	/// Vertical position of Text_Area_3. A forward request reads it from the loads recordset and
	/// copies it to BackManager.LastTextPosition; a BACK takes that saved value. The ATA_V6 branch
	/// of the display mapping writes it back after a replay, so the previous view reopens at the
	/// same scroll.
	/// </summary>
	private static int m_ActivePosition = 0;
	/// <summary>
	/// Reset to 0 at each Perform. Display toggles, PDF-settings senders and print store the
	/// current Text_Area_3 position in it before the page is rebuilt, and it is written back
	/// afterwards; 0 means there is nothing to restore.
	/// </summary>
	private static int m_SwitchDisplayPosition = 0;
	/// <summary>
	/// True only while the error handler of Perform is retrying a failed replay. A second failure
	/// inside that retry then goes to the error page instead of popping and recursing again.
	/// </summary>
	private static bool m_BackError = false;
	/// <summary>
	/// Perform clears MRO_CONTEXT.HasSeeAmm on every request. This keeps the value it had, so
	/// senders that leave the shown document in place (menus, sheet and graphic moves, page moves,
	/// error pages, the PDF viewer) can put it back.
	/// </summary>
	private static bool m_MemoSeeAmm = false;
	/// <summary>
	/// Directory handed to TalledorServiceBuilder.DisplayChangeCleanup at the start of the next
	/// Perform, and then emptied so the cleanup runs once. Empty means nothing is pending.
	/// </summary>
	private static string m_PC_DisplayToBeCleaned = "";
	/// <summary>
	/// Page from which OpenEffectPage was reached. CloseEffectPage returns to it with BACK, except
	/// when it is OTHER_SELECT, which leads on to the document list or the reader instead.
	/// </summary>
	private static ServicePageEnum m_OpenEffectFromPage = ServicePageEnum.UNDEFINED;
	/// <summary>
	/// Copy of RecordsetEffectivities made when the effectivity page opens. Cancel rebuilds the
	/// live recordset from it, and validate reads its selected rows to tell whether the choice
	/// changed.
	/// </summary>
	private static RS_Effectivities m_MemoEffectRecordset = null;
	/// <summary>
	/// Copy of the entries of MRO_CONTEXT.CurrentEffectivities taken when the effectivity page
	/// opens, keyed as in that dictionary; cancel puts this copy back in place.
	/// </summary>
	private static System.Collections.Generic.Dictionary<string, EFFECTIVITY> m_MemoSelectedEffect = new System.Collections.Generic.Dictionary<string, EFFECTIVITY>();
	private static GeneralErrorEnum m_InitError = GeneralErrorEnum.ERROR_04;
	#endregion

	#region Methods

	/// <summary>
	/// Handles one request end to end: preparation, dispatch on the process name, mapping of the
	/// display type to the next page, back push, and writing the service. Every handler only sets
	/// state and returns a display type; the page itself is produced once, near the end. i_senderID
	/// overrides the request's sender; recursive calls pass -1, so they reuse the sender of the
	/// request being replayed.
	/// </summary>
	public static void Perform(int i_senderID = -1)
	{
		RessourcesManager.InitRessource();

		RecordsetMasterPage.MCMStatusPageAction = SendersIdEnum.UNDEFINED;
		ServicePageEnum serviceName = ServicePageEnum.OTHER_SELECT;
		// A display change left a directory to clean; it is removed only if it still exists, and
		// the name is cleared either way so the cleanup is not retried.
		if (m_PC_DisplayToBeCleaned != "")
		{
			if (Directory.Exists(m_PC_DisplayToBeCleaned))
			{
				TalledorServiceBuilder.DisplayChangeCleanup(m_PC_DisplayToBeCleaned);
			}
			m_PC_DisplayToBeCleaned = "";
		}
		MRO_CONTEXT.TableIndentEnable = false;
		// The font size is computed once per process from the larger side of the device. Up to
		// 1280 it stays 17; above that it grows in proportion, for example 1920 gives 17 × 1920 /
		// 1280 = 25.5, truncated to 25.
		if (!MRO_CONTEXT.isDPIReady)
		{
			MRO_CONTEXT.ReferenceFontSize = 17;
			int s = TalledorServiceBuilder.DeviceWidth;
			if (s < TalledorServiceBuilder.DeviceHeight)
				s = TalledorServiceBuilder.DeviceHeight;
			if (s > 1280)
				MRO_CONTEXT.ReferenceFontSize = (int)(( double)17 * ((double)s / 1280));
			MRO_CONTEXT.isDPIReady = true;
		}

		// Field 99 carries the sending page as the integer value of a ServicePageEnum. A missing
		// or non-numeric field leaves OTHER_SELECT, and that value is also the page redrawn when a
		// handler returns a type without its own page.
		if (TalledorServiceBuilder.ContainsField(99))
		{
			try
			{
				serviceName = (ServicePageEnum)Int32.Parse(TalledorServiceBuilder.Fields(99));
			}
			catch (Exception)
			{
				serviceName = ServicePageEnum.OTHER_SELECT;
			}
		}

		// The process name is trimmed and upper-cased so that the case labels below match whatever
		// case the page sends.
		string upperProcess = TalledorServiceBuilder.ProcessName.Trim().ToUpperInvariant();
		if (i_senderID != -1)
			m_CurrentSenderId = i_senderID;
		else
			m_CurrentSenderId = TalledorServiceBuilder.SenderID;

		// Error, interactive content, PDF file and display file are emptied first, so a handler
		// that sets none of them does not resend those of the previous request.
		RecordSetError.HideError();
		RecordsetInteractive.Clean();


		RecordsetPdfViewer.PdfFileName = "";
		RecordsetMasterPage.DisplayFile = "";

		m_MemoSeeAmm = MRO_CONTEXT.HasSeeAmm;
		MRO_CONTEXT.HasSeeAmm = false;
		// Key of the XML item shown before this request. Comparing it with the key after dispatch
		// tells whether a link stayed inside the same document, which decides both the back push
		// and the scroll reset.
		string pageKey = MRO_CONTEXT.CurrentXmlItem.Key;

		m_SwitchDisplayPosition = 0;

		// On a replay the caller has already popped the entry and loaded its DCF, so the current
		// DCF must not overwrite it, and the scroll saved with the entry is used as it is.
		if (!BackManager.Replay)
		{
			RecordsetLoads.GetFromDCF(TalledorServiceBuilder.DCF);
			// For BACK the loads recordset holds the page being left, so the position saved by the
			// last forward request is used instead of the one in the DCF.
			if (upperProcess == "BACK")
				m_ActivePosition = BackManager.LastTextPosition;
			else
			{
				m_ActivePosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				BackManager.LastTextPosition = m_ActivePosition;
			}
		}

		// A replay must not add the page it rebuilds; ProcessBack and the full-screen toggle push
		// the rebuilt view themselves. Handlers may still set this to false for views that stay
		// off the back stack.
		BackManager.PushEnabled = !BackManager.Replay;

		MRO_CONTEXT.TextArea = MRO_CONTEXT.TextDefaultArea;
		MRO_CONTEXT.FromOther = false;
		// FromOther is set only when the sending page is the TOC page, and is cleared for every
		// other request.
		if (serviceName == ServicePageEnum.TOC)
			MRO_CONTEXT.FromOther = true;

		try
		{
			switch (upperProcess)
			{
				case "CONNECTION":
				{
				// Start-up request. A publication counts as available when the publication list is
				// not empty, or when DocPortalRoot exists and holds at least one .pdf file in any
				// subfolder.
				Recordsets.Initialize(VERSIONS.FULL_IDENT);

				bool hasAvailablePublication = (MRO_CONTEXT.Publications.Count != 0);
				if (!hasAvailablePublication && MRO_CONTEXT.DocPortalRoot != "" 
				    && Directory.Exists(MRO_CONTEXT.DocPortalRoot) && Directory.GetFiles(MRO_CONTEXT.DocPortalRoot, "*.pdf", SearchOption.AllDirectories).Length > 0)
				    hasAvailablePublication = true;

				if (TalledorContext.ExecutionMode == ExecutionModes.Connected)
				{
					// In connected mode, an existing build control file means a catalog update is
					// waiting: its data are made ready and the welcome page shows the MCM status
					// action.
					MCMV2.MCMDirectory.GetAllPath(MRO_CONTEXT.PathConfigFile);
					if (File.Exists(MCMV2.MCMManagement.ControlToBuildFile))
					{
						MCMV2.MCMManagement.DataReady(MRO_CONTEXT.PathConfigFile);
						RecordsetMasterPage.MCMStatusPageAction = SendersIdEnum.MCM_STATUS;
						DisplayManager.DisplayType = DisplayTypesEnum.WELCOME_PAGE;
					}
					else if (!hasAvailablePublication)
					{
						// Without publications, a running MCM leads to the welcome page; otherwise
						// error code ERROR_02 is set with a warning and the reader page is shown.
						if (MRO_CONTEXT.MCM_isRunning)
							DisplayManager.DisplayType = DisplayTypesEnum.WELCOME_PAGE;
						else
						{
							RecordSetError.ErrorCode = GeneralErrorEnum.ERROR_02;
							RecordSetError.ShowMessage("WARNING", "NO PUBLICATION AVAILABLE\\nUse Action Menu and Try to Switch to Connected Mode");
							DisplayManager.DisplayType = DisplayTypesEnum.READER;
						}
					}
					else
					{
						MRO_CONTEXT.MCM_Param_BaseValidityLocked = MCMV2.MCMContext.XmlIntParam("BASE_VALIDITY_LOCKED", 540);
						// When the back stack holds exactly three entries and the third has a
						// database ID of 0 or more, that database is reopened through
						// ProcessDbSelect. Otherwise the back stack is reset and ProcessConnection
						// decides the first view from the command line.
						if (BackManager.BakEntries.Count == 3 && BackManager.BakEntries[2].CurrentDatabaseID >= 0)
							DisplayManager.DisplayType = ProcessDbSelect(BackManager.BakEntries[2].CurrentDatabaseID);
						else
						{
							BackManager.Init();
							DisplayManager.DisplayType = ProcessConnection();
						}
					}
				}
				else if (hasAvailablePublication)
				{
					// Local mode with publications follows the same reopen-or-analyse rule as
					// connected mode, without the build-file and MCM checks.
					MRO_CONTEXT.MCM_Param_BaseValidityLocked = MCMV2.MCMContext.XmlIntParam("BASE_VALIDITY_LOCKED", 540);
					if (BackManager.BakEntries.Count == 3 && BackManager.BakEntries[2].CurrentDatabaseID >= 0)
						DisplayManager.DisplayType = ProcessDbSelect(BackManager.BakEntries[2].CurrentDatabaseID);
					else
					{
						BackManager.Init();
						DisplayManager.DisplayType = ProcessConnection();
					}
				}
				else
				{
					RecordSetError.ShowMessage("WARNING", "NO PUBLICATION AVAILABLE\\nUse Action Menu and Try to Switch to Local Mode");
					DisplayManager.DisplayType = DisplayTypesEnum.READER;
				}

					break;
				}
				case "BACK":
				{
					// ProcessBack pops, replays, pushes and writes the page itself, so the mapping
					// and flush below must not run a second time.
					ProcessBack(serviceName);
					return;
				}
				case "FUNCTION":
				{
					// ProcessFunction receives serviceName by reference because a job-card report
					// sender changes the page to draw. A BACK result, from effectivity cancel or
					// validate and report cancel, is handled as a real back move.
					DisplayManager.DisplayType = ProcessFunction(ref serviceName);
					if (DisplayManager.DisplayType == DisplayTypesEnum.BACK)
					{
						ProcessBack(serviceName);
						return;
					}
					if (MRO_CONTEXT.CurrentPublication != null)
					{
						// An ATA_DU result means the current document changed its mode or sheet
						// and must be redrawn, by the object that holds it in each category.
						if (DisplayManager.DisplayType == DisplayTypesEnum.ATA_DU)
						{
							switch (MRO_CONTEXT.CurrentPublication.Category)
							{
								case DataBaseCategories.ATA_100_S1000D_AIRBUS:
									DisplayManager.DisplayType = MRO_CONTEXT.CurrentATA_DU.Display();
									break;
								case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
									// In the S1000D_ category the possible-causes menu entry
									// reaches this point as ATA_DU, and here it draws the possible
									// causes of the data module instead of the module itself.
									if (m_CurrentSenderId == (int)SendersIdEnum.INTERNAL_MENU_POSSIBLE_CAUSES)
										DisplayManager.DisplayType = MRO_CONTEXT.CurrentDataModule.DisplayPossibleCauses();
									else
										DisplayManager.DisplayType = MRO_CONTEXT.CurrentDataModule.Display();
									break;
								case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
									DisplayManager.DisplayType = MRO_CONTEXT.CurrentDU.Display();
									break;
								default:
									// Full-screen toggle for other publications: the current view
									// is pushed with DU_FullScreen on, then that entry is popped
									// and replayed, so the page is rebuilt full screen from its
									// saved state. The flag is reset and the rebuilt view pushed,
									// and the nested Perform has already written the page, hence
									// the return.
									if (m_CurrentSenderId == (int)SendersIdEnum.INTERNAL_MENU_DISPLAY)
									{
										BackManager.Push();
										MRO_CONTEXT.DU_FullScreen = true;
										BackManager.Pop();
										RecordsetLoads.GetFromDCF(TalledorServiceBuilder.DCF);
										BackManager.Replay = true;
										Perform(-1);
										BackManager.Replay = false;
										MRO_CONTEXT.DU_FullScreen = false;
										BackManager.PushEnabled = true;
										BackManager.Push();
										return;
									}
									// From the S1000D TOC pages the last entry is popped and
									// replayed, so the sending page is rebuilt as it was saved
									// instead of a document view being drawn.
									if (serviceName == ServicePageEnum.TOC_S1000D || serviceName == ServicePageEnum.TOC_S1000D_SELECT)
									{
										/* No display management in new gui internal mode -> Refresh*/
										BackManager.Pop();
										RecordsetLoads.GetFromDCF(TalledorServiceBuilder.DCF);
										BackManager.Replay = true;
										Perform(-1);
										BackManager.Replay = false;
										return;
									}
								break;
							}
							// A display toggle saved the scroll before the redraw; writing it back
							// keeps the reader at the same place in the text. A saved 0 is not
							// restored.
							if (m_SwitchDisplayPosition > 0)
								RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.Text_Area_3, m_SwitchDisplayPosition);
							if (MRO_CONTEXT.Working_ATA_DU != null)
								MRO_CONTEXT.Working_ATA_DU.TrAlertEnable = false;
						}
					}
					break;
				}
				// The sender ID is the database chosen on the page and is passed as it is; IDs of
				// 100000 or more select a Document_Portal entry there.
				case "DB_SELECT":
				{
					DisplayManager.DisplayType = ProcessDbSelect(TalledorServiceBuilder.SenderID);
					break;
				}
				case "DOC_SELECT":
				{
					DisplayManager.DisplayType = ProcessDocSelect();
					break;
				}
				case "EFFECTIVITY_SELECT":
				{
					ProcessEffectivitySelect();
					// ProcessEffectivitySelect only toggles the clicked row, and the effectivity
					// page is always redrawn whatever it returns.
					DisplayManager.DisplayType = DisplayTypesEnum.EFFECTIVITY_PAGE;
					break;
				}
				case "TOC_S1000D_SELECT":
				{
					// The TOC handler is chosen by the publication category: ATA_V6, then FOPS_,
					// and the S1000D_ manager for all other categories. Each receives the sender
					// and whether this is a replay, so it can skip side effects on BACK.
					if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_100_S1000D_AIRBUS)
						DisplayManager.DisplayType = ATA_V6.TocManager.ProcessTocSelect(m_CurrentSenderId, BackManager.Replay);
					else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER)
						DisplayManager.DisplayType = MRO.CORE.FOPS_TocManager.ProcessTocSelect(m_CurrentSenderId, BackManager.Replay);
					else
						DisplayManager.DisplayType = MRO.CORE.S1000D_TocManager.ProcessTocSelect(m_CurrentSenderId, BackManager.Replay);
					break;
				}
				case "OTHER_SELECT":
				{
					DisplayManager.DisplayType = ProcessOtherSelect();
					break;
				}
				case "SEARCH":
				{
					// Categories with their own search manager handle the search page; all others
					// fall back to ProcessSearch, which builds a database request from fields 10
					// to 13.
					if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_100_S1000D_AIRBUS)
						DisplayManager.DisplayType = ATA_V6.SearchManager.Perform(m_CurrentSenderId, BackManager.Replay);
					else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_iSpec2200_S1000D_BOEING)
						DisplayManager.DisplayType = S1000D_SearchManager.Perform(m_CurrentSenderId, BackManager.Replay);
					else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER)
						DisplayManager.DisplayType = MRO.CORE.FOPS_SearchManager.Perform(m_CurrentSenderId, BackManager.Replay);
					else
						DisplayManager.DisplayType = ProcessSearch();
					break;
				}
				case "ERROR_MANAGEMENT":
				{
					// The error page keeps the tools of the document behind it and is never put on
					// the back stack; ERROR has no entry in the mapping below, so the sending page
					// is drawn again.
					MRO_CONTEXT.HasSeeAmm = m_MemoSeeAmm;
					BackManager.PushEnabled = false;
					DisplayManager.DisplayType = DisplayTypesEnum.ERROR;
					break;
				}
				case "SEEPDF":
				{
					// PageExternalLink maps the sender ID to a file name without extension, looked
					// up under DocPortalRoot and shown in the PDF viewer; an ID with no entry
					// throws and is caught by the error handler.
					DisplayManager.DisplayType = DisplayDocument(new ROW_Document { RootName = Path.Combine(MRO_CONTEXT.DocPortalRoot, MRO_CONTEXT.PageExternalLink[m_CurrentSenderId] + ".pdf"), Name = MRO_CONTEXT.PageExternalLink[m_CurrentSenderId], Type = "DOCUMENT" });
					break;
				}
				case "JOB_LESU":
				{
					// The sender ID is the aircraft row for a supervisor and the user row for a
					// leader; other user types do nothing. Either way the sending page is redrawn.
					switch (job_UpdateManager.JobUserType)
					{
						case enumJobUserType.SUPERVISOR:
						RecordsetJobcardsAircraft.SelectAircraft(m_CurrentSenderId);
						RecordsetJobcardsSupervisor.OpenSupervisorView();
						break;
						case enumJobUserType.LEADER:
						RecordsetJobcardsLeader.SelectUser(m_CurrentSenderId);
						break;
					}
					DisplayManager.DisplayType = DisplayTypesEnum.ERROR;
					break;
				}
				case "JOBCARD_SHOWDETAILS":
				{
					// Show-details rows send JOBS_SUPERVISOR_SHOW_DETAILS plus their row, so the
					// subtraction gives the index; for example base + 4 gives row 4. The
					// show-users rows below use the same scheme with their own base.
					RecordsetJobcardsSupervisor.ProcessShowDetails(m_CurrentSenderId - (int)SendersIdEnum.JOBS_SUPERVISOR_SHOW_DETAILS);
					DisplayManager.DisplayType = DisplayTypesEnum.ERROR;
					break;
				}
				case "JOBCARD_SHOWUSERS":
				{
					RecordsetJobcardsSupervisor.ProcessShowUsers(m_CurrentSenderId - (int)SendersIdEnum.JOBS_SUPERVISOR_SHOW_USERS);
					DisplayManager.DisplayType = DisplayTypesEnum.ERROR;
					break;
				}
				case "JOBCARD_SELECT":
				{
					// The card rows of the job-card pages send their place in the list.
					RecordsetJobcards.SelectJobCard(m_CurrentSenderId);
					DisplayManager.DisplayType = DisplayTypesEnum.ERROR;
					break;
				}
				case "JOBCARD":
				{
					// The attachment blocks of the job-card page send their place in the list; the
					// attachment's text goes to the job-card text page (page 32, ServiceTextJobCards).
					RecordsetJobcards.SelectAttachment(m_CurrentSenderId);
					// The steps already taken are shown again.
					RecordsetText.StepOpenTask();
					DisplayManager.DisplayType = DisplayTypesEnum.ERROR;
					serviceName = ServicePageEnum.AJCP_PICTURE_A3;
					break;
				}
				// The when guard lets this case match only history rows; a PROCESS request with a
				// smaller sender ID falls to the default link handling.
				case "PROCESS" when m_CurrentSenderId >= 2000000:
				{
					// A history row sends 2000000 plus its entry's Index: the entry is opened or searched again.
					DisplayManager.DisplayType = MRO_CONTEXT.CurrentPublication.SmartHistory.Find(e => e.Index == m_CurrentSenderId - 2000000).Replay();
					break;
				}
				default:
				{
					// A forward link leaves picture mode, so the target opens with its text; a
					// replay keeps the mode that was saved with the entry.
					if (DisplayManager.DisplayMode == DisplayModesEnum.PICTURE && !BackManager.Replay)
						DisplayManager.DisplayMode = DisplayModesEnum.TEXT;

					// Links are opened by the link manager of the category. Other categories use
					// Recordsets.GetReference on the sender, except the read-more button, whose
					// target comes from field 20.
					switch (MRO_CONTEXT.CurrentPublication.Category)
					{
						case DataBaseCategories.ATA_100_S1000D_AIRBUS:// ATA_V6
						{
							DisplayManager.DisplayType = ATA_V6.LinkManager.OpenLink(m_CurrentSenderId, false);
							break;
						}
						case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
						{
							DisplayManager.DisplayType = FOPS_LinkManager.OpenLink(m_CurrentSenderId, false);
							break;
						}
						case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
						{
							DisplayManager.DisplayType = MRO.CORE.S1000D_LinkManager.OpenLink(m_CurrentSenderId, false);
							break;
						}
						default:
						{
							if (m_CurrentSenderId == (int)SendersIdEnum.READ_MORE)
								DisplayManager.DisplayType = Recordsets.GetInteractiveReference(TalledorServiceBuilder.Fields(20));
							else
								DisplayManager.DisplayType = Recordsets.GetReference(TalledorServiceBuilder.SenderID);
							break;
						}
					}
					// A link to a document is not pushed when an error is shown, or when it stays
					// inside the XML item already displayed. For example, a jump to another
					// paragraph of the same item keeps one back entry for the whole item.
					if (!BackManager.Replay && DisplayManager.DisplayType == DisplayTypesEnum.ATA_DU)
					{
						if (RecordSetError.Visible)
							BackManager.PushEnabled = false;
						else
						{
							if (MRO_CONTEXT.CurrentXmlItem.Key != "" && MRO_CONTEXT.CurrentXmlItem.Key == pageKey)
								BackManager.PushEnabled = false;
						}
					}
					break;
				}
			}

			// The next page defaults to the sending page. Display types without a case below
			// (ERROR, UNDEFINED, BACK and others) therefore redraw the page that sent the request,
			// with the state the handler changed.
			ServicePageEnum nextPage = serviceName;

			switch (DisplayManager.DisplayType)
			{
				case DisplayTypesEnum.READER:
				{
					// The reader page triggers the MCM check only while the error code is
					// ERROR_04; the validity parameter is read first so that the check uses the
					// current configuration value.
					if (RecordSetError.ErrorCode == GeneralErrorEnum.ERROR_04)
					{
						MRO_CONTEXT.MCM_Param_BaseValidityLocked = MCMV2.MCMContext.XmlIntParam("BASE_VALIDITY_LOCKED", 540);
						ProcessMCMUpdate(upperProcess);
					}
					// The reader's texts are loaded on first use; a list already filled is kept.
					if (RecordsetIHM.IHMtext.Count == 0)
						RecordsetIHM.Init();
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.OTHER_SELECT;
					break;
				}
				case DisplayTypesEnum.DOC_SELECT:
				{
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.DOC_SELECT;
					break;
				}
				case DisplayTypesEnum.NAVIGATION:
				{
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.MAIN_VIEW;
					break;
				}
				case DisplayTypesEnum.TOC_OR_FLIST_NAV:
				{
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.TOC_OR_FLIST;
					break;
				}
				case DisplayTypesEnum.PI_NAV:
				{
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.PI;
					break;
				}
				case DisplayTypesEnum.PI_LIST_NAV:
				{
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.PI_LIST;
					break;
				}
				case DisplayTypesEnum.TOC_NAV:
				case DisplayTypesEnum.TOC_S1000D_NAV:
				{
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.TOC_NAVIGATION;
					break;
				}
				// Row clicks and sorts on the effectivity page only change the page shown, so they
				// are kept off the back stack; opening the page from elsewhere may still be
				// pushed.
				case DisplayTypesEnum.EFFECTIVITY_PAGE:
				{
					if (upperProcess == "EFFECTIVITY_SELECT")
						BackManager.PushEnabled = false;
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.EFFECTIVITY_SELECT;
					break;
				}
				case DisplayTypesEnum.WELCOME_PAGE:
				{
					// The welcome page is never a back target.
					BackManager.PushEnabled = false;
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.READER;
					break;
				}
				case DisplayTypesEnum.SEARCH_PAGE:
				{
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.SEARCH_PAGE;
					break;
				}
				case DisplayTypesEnum.HISTORY:
				{
					// The history is written in the text recordset, which a list page does not show.
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.NAVIGATION;
					break;
				}
				// Search results and pages without navigation show no document. The document flags
				// are cleared so that the action bar offers no highlights, supporting data, IPC,
				// causes, symptoms or part moves on them.
				case DisplayTypesEnum.CROSS_SOLR_SEARCH:
				case DisplayTypesEnum.NO_NAV:
				{
					MRO_CONTEXT.HasHilights = false;
					MRO_CONTEXT.HasTaskSupportingData = false;
					MRO_CONTEXT.HasSeeIpc = false;
					MRO_CONTEXT.HasPossibleCauses = false;
					MRO_CONTEXT.HasFaultSymptoms = false;
					MRO_CONTEXT.HasNextTextPart = false;
					MRO_CONTEXT.HasPreviousTextPart = false;
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.NAVIGATION;
					break;
				}
				case DisplayTypesEnum.OTHER_SELECT:
				{
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.TOC;
					break;
				}
				case DisplayTypesEnum.TOC_OR_FLIST_PICTURE:
				{
					DisplayManager.DisplayMode = DisplayModesEnum.PICTURE_NAV;
					nextPage = ServicePageEnum.TOC_OR_FLIST;
					break;
				}
				// Same clearing as NO_NAV, and the image/text switch is also disabled, because the
				// navigation page drawn here has no picture to switch to.
				case DisplayTypesEnum.NO_NAV_TO_NAV:
				{
					MRO_CONTEXT.HasHilights = false;
					MRO_CONTEXT.HasTaskSupportingData = false;
					MRO_CONTEXT.HasSeeIpc = false;
					MRO_CONTEXT.HasPossibleCauses = false;
					MRO_CONTEXT.HasFaultSymptoms = false;
					MRO_CONTEXT.HasNextTextPart = false;
					MRO_CONTEXT.HasPreviousTextPart = false;
					RecordsetActionBar.ImageSwitchDisplayModeEnabled = false;
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					nextPage = ServicePageEnum.NAVIGATION;
					break;
				}
				// Chooses between the navigation page with an image (NAVIGATION_IMAGE), text with
				// image (NAVIGATION_TEXT) and text alone (NAVIGATION), from the split mode or
				// display mode of the current document.
				case DisplayTypesEnum.ATA_DU:
				case DisplayTypesEnum.ATA_DU_TEXT_ONLY:
				{
					bool isNewDocument = false;
					switch (MRO.CORE.MRO_CONTEXT.CurrentPublication.Category)
					{
						case DataBaseCategories.ATA_100_S1000D_AIRBUS:
						{
							switch (MRO_CONTEXT.CurrentATA_DU.SplitMode)
							{
								// Illustration and full split modes draw the current illustration
								// on the image page. In text mode the page with text and image is
								// used only when DisplayCurrentIllustration reports an
								// illustration, and any other mode shows text alone with the
								// switch enabled when the unit has graphics.
								case SplitModeEnum.Illustration:
								case SplitModeEnum.Full:
									MRO.CORE.MRO_CONTEXT.CurrentATA_DU.DisplayCurrentIllustration();
									nextPage = ServicePageEnum.NAVIGATION_IMAGE;
									break;
								case SplitModeEnum.Text:
									// if no image navigation character exists in CurrentATA_DU => display native text
									if (MRO.CORE.MRO_CONTEXT.CurrentATA_DU.DisplayCurrentIllustration())
										nextPage = ServicePageEnum.NAVIGATION_TEXT;
									else
										nextPage = ServicePageEnum.NAVIGATION;
									break;
								default:
									RecordsetActionBar.ImageSwitchDisplayModeEnabled = (MRO.CORE.MRO_CONTEXT.CurrentATA_DU.GraphicList.Count > 0);
									nextPage = ServicePageEnum.NAVIGATION;
									break;
							}
							// After a replay the ATA_V6 view is scrolled back to the position
							// saved with the entry.
							if (BackManager.Replay)
								RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.Text_Area_3, m_ActivePosition);
							break;
						}
						case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
						{
							switch (MRO_CONTEXT.CurrentDataModule.SplitMode)
							{
								case SplitModeEnum.Illustration:
								case SplitModeEnum.Full:
									MRO_CONTEXT.CurrentDataModule.DisplayCurrentICN();
									nextPage = ServicePageEnum.NAVIGATION_IMAGE;
									break;
								case SplitModeEnum.Text:
									// if no image navigation character exists in CurrentDataModule => display native text
									if (MRO_CONTEXT.CurrentDataModule.DisplayCurrentICN())
										nextPage = ServicePageEnum.NAVIGATION_TEXT;
									else
										nextPage = ServicePageEnum.NAVIGATION;
									break;
								default:
									// The switch to images is offered when the data module has at
									// least one multimedia item or figure; for example 0 + 2
									// enables it.
									RecordsetActionBar.ImageSwitchDisplayModeEnabled = (MRO_CONTEXT.CurrentDataModule.MultimediaList.Count + MRO_CONTEXT.CurrentDataModule.FigureList.Count > 0);
									nextPage = ServicePageEnum.NAVIGATION;
									break;
							}
							break;
						}
						case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
						{
							// NO_TEXT shows only the illustration, and PICTURE is drawn on the
							// text page. Otherwise a shown illustration leads to text with image,
							// or image alone when the unit has no text, and no illustration leads
							// to text with the switch enabled when the unit has any.
							if (DisplayManager.DisplayMode == DisplayModesEnum.NO_TEXT)
							{
								nextPage = ServicePageEnum.NAVIGATION_IMAGE;
								MRO_CONTEXT.CurrentDU.DisplayCurrentIllustration();
							}
							else if (DisplayManager.DisplayMode == DisplayModesEnum.PICTURE)
							{
								nextPage = ServicePageEnum.NAVIGATION;
							}
							else
							{
								if (MRO_CONTEXT.CurrentDU.DisplayCurrentIllustration())
								{
									if (MRO_CONTEXT.CurrentDU.hasText)
										nextPage = ServicePageEnum.NAVIGATION_TEXT;
									else
										nextPage = ServicePageEnum.NAVIGATION_IMAGE;
								}
								else
								{
									RecordsetActionBar.ImageSwitchDisplayModeEnabled = (MRO_CONTEXT.CurrentDU.IllustrationList.Count > 0);
									nextPage = ServicePageEnum.NAVIGATION;
								}
							}
							break;
						}
						default:
						{
							// A view is new unless both keys are non-empty and equal; a new
							// document always opens in text mode, whatever mode the previous one
							// used.
							if (pageKey != "" && MRO_CONTEXT.CurrentXmlItem.Key != "" && pageKey == MRO_CONTEXT.CurrentXmlItem.Key)
								isNewDocument = false;
							else
							{
								isNewDocument = true;
								DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
							}
							// Text-only units and picture mode use the text page and NO_TEXT the
							// image page. Pictures referenced in the text open the first picture,
							// if none is visible, beside the text.
							if (DisplayManager.DisplayType == DisplayTypesEnum.ATA_DU_TEXT_ONLY)
								nextPage = ServicePageEnum.NAVIGATION;
							else if (DisplayManager.DisplayMode == DisplayModesEnum.NO_TEXT)
								nextPage = ServicePageEnum.NAVIGATION_IMAGE;
							else if (DisplayManager.DisplayMode == DisplayModesEnum.PICTURE)
								nextPage = ServicePageEnum.NAVIGATION;
							else if (RecordsetText.HasPictures)
							{
								if (!RecordsetPicture.Visible)
									Recordsets.OpenFirstPicture();
								nextPage = ServicePageEnum.NAVIGATION_TEXT;
							}
							else if (RecordsetPicture.Visible)
							{
								RecordsetActionBar.NextSheetEnabled = false;
								RecordsetActionBar.NextGraphicEnabled = false;
								RecordsetActionBar.PreviousGraphicEnabled = false;
								RecordsetActionBar.PreviousSheetEnabled = false;
								RecordsetActionBar.ImageSwitchDisplayModeEnabled = false;
								RecordsetActionBar.XMLWrite();
								nextPage = ServicePageEnum.NAVIGATION_IMAGE;
							}
							else
								nextPage = ServicePageEnum.NAVIGATION;
							break;
						}
					}

					/*Embraer directly view : FM Paging back issue*/
					if (MRO_CONTEXT.CurrentPublication == null || MRO_CONTEXT.CurrentPublication.Category != DataBaseCategories.ATA_100_S1000D_AIRBUS)
					{
						if (!BackManager.Replay)
						{
							// Outside ATA_V6, a forward view with a text offset scrolls so the
							// target sits about ly below the top, where ly is half of Top +
							// Height. For example Top 100 and Height 600 give ly 350; an offset of
							// 500 scrolls to 150, and an offset of 300 or less resets to the top.
							// A new document without offset also starts at the top.
							if (MRO_CONTEXT.TextOffset > 0)
							{
								int ly = Convert.ToInt32((MRO_CONTEXT.TextArea.Top + MRO_CONTEXT.TextArea.Height) / 2d);
								if (MRO_CONTEXT.TextOffset > ly)
									RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.Text_Area_3, MRO_CONTEXT.TextOffset - ly);
								else
									RecordsetLoads.ResetPosition(TextPadIndexEnum.Text_Area_3);
							}
							else if (isNewDocument)
								RecordsetLoads.ResetPosition(TextPadIndexEnum.Text_Area_3);
						}
					}

					break;
				}
				case DisplayTypesEnum.PDF_VIEWER:
				{
					// The viewer keeps the tools of the document behind it, and the master page is
					// told which file to show.
					MRO_CONTEXT.HasSeeAmm = m_MemoSeeAmm;
					DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
					RecordsetMasterPage.DisplayFile = RecordsetPdfViewer.PdfFileName;
					// A PDF to print goes to the PDF page, whose print load hands it to print.
					nextPage = RecordsetPdfViewer.PrintEnabled ? ServicePageEnum.PDF_VIEWER : serviceName;
					break;
				}
				case DisplayTypesEnum.ACTION:
				{
					// An action changed the sheet, graphic or highlight of the current document;
					// only its illustration and toolbar are redrawn on the sending page. Setting
					// the type to ERROR keeps later code from treating it as a document view, and
					// the view is not pushed.
					BackManager.PushEnabled = false;
					DisplayManager.DisplayType = DisplayTypesEnum.ERROR;
					nextPage = serviceName;
					switch (MRO_CONTEXT.CurrentPublication.Category)
					{
						case DataBaseCategories.ATA_100_S1000D_AIRBUS:
						{
							MRO_CONTEXT.CurrentATA_DU.DisplayCurrentIllustration();
							MRO_CONTEXT.CurrentATA_DU.UpdateToolBarDisplay();
							break;
						}
						case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
						{
							MRO_CONTEXT.CurrentDataModule.DisplayCurrentICN();
							break;
						}
					}
					break;
				}
			}

			// When a replayed operation ended in error ERROR_3C or ERROR_3F, the message is hidden
			// so the rebuilt page is shown without the error of its first run.
			if (BackManager.Replay && MRO_CONTEXT.hasLastOperationReturnError)
			{
				switch (RecordSetError.ErrorCode)
				{
					case GeneralErrorEnum.ERROR_3C:
					case GeneralErrorEnum.ERROR_3F:
					{
						RecordSetError.HideError();
						break;
					}
				}
			}

			// Moving from one TOC navigation page to another replaces the last back entry instead
			// of adding one, so BACK leaves the whole TOC walk in one step.
			if (serviceName == ServicePageEnum.TOC_NAVIGATION && nextPage == ServicePageEnum.TOC_NAVIGATION)
				BackManager.RemoveLastEntry(false);

			// The push comes after the handlers and the mapping have settled
			// BackManager.PushEnabled, so the value in force is the last one any of them set.
			BackManager.Push();

			// The master page, the search splitter position and the loads recordset are written
			// before the service is built, because the .srx page reads them.
			RecordsetMasterPage.SetForPage(nextPage);
			RecordsetLoads.ResetPosition(TextPadIndexEnum.Search_Page_Zone_Splitter);
			RecordsetLoads.XMLWrite();
			// The split mode is reset and then taken from the current ATA_V6 unit or S1000D module
			// when there is one, so other categories never keep the split mode of an earlier
			// document.
			RecordsetActionBar.SplitMode = SplitModeEnum.UNDEFINED;
			if (MRO_CONTEXT.CurrentPublication != null)
			{
				switch (MRO_CONTEXT.CurrentPublication.Category)
				{
					case DataBaseCategories.ATA_100_S1000D_AIRBUS:
					{
						if (MRO_CONTEXT.CurrentATA_DU != null)
							RecordsetActionBar.SplitMode = MRO_CONTEXT.CurrentATA_DU.SplitMode;
						break;
					}
					case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
					{
						if(MRO_CONTEXT.CurrentDataModule != null)
							RecordsetActionBar.SplitMode = MRO_CONTEXT.CurrentDataModule.SplitMode;
						break;
					}
				}
			}
			RecordsetActionBar.Update(nextPage);

			if (MRO_CONTEXT.Check_ClassRecord)
				MRO_CONTEXT.FlushClassCheckRecorder();

			// The service list is emptied and holds only the chosen page, whose .srx name is the
			// enum name; FlushService then builds and saves it.
			TalledorServiceBuilder.ClearAllServices();
			TalledorServiceBuilder.AddService(nextPage.ToString() + ".srx");
			FlushService();

			// Print is switched off once the page is written, so only the response of the print
			// request itself can ask the viewer to print; a replay keeps the state it has.
			if (!BackManager.Replay)
				RecordsetPdfViewer.Disabled_PdfViewer_Print();
		}
		catch (Exception)
		{
			try
			{
				// A replay that fails is retried once, one more entry back, through a nested
				// Perform with Replay still set. m_BackError marks the retry so that a failure
				// inside it takes the else branch instead of popping again.
				if (BackManager.Replay && !m_BackError)
				{
					BackManager.Pop();
					m_BackError = true;
					Perform();
					BackManager.Replay = false;
					m_BackError = false;
				}
				else
				{
					BackManager.Replay = false;
					// Outside a replay, or after a failed retry, error ERROR_0A is shown on the
					// sending page from field 99. A field that cannot be parsed throws here and
					// leads to the last fallback.
					ServicePageEnum page = ServicePageEnum.OTHER_SELECT;
					if (TalledorServiceBuilder.ContainsField(99))
						page = (ServicePageEnum)Int32.Parse(TalledorServiceBuilder.Fields(99));
					RecordSetError.ShowError(GeneralErrorEnum.ERROR_0A);
					TalledorServiceBuilder.ClearAllServices();
					TalledorServiceBuilder.AddService(page.ToString() + ".srx");
					FlushService();
				}
			}
			catch (Exception)
			{
				// The last fallback needs no request data: error ERROR_0A on the OTHER_SELECT
				// page.
				RecordSetError.ShowError(GeneralErrorEnum.ERROR_0A);
				TalledorServiceBuilder.ClearAllServices();
				TalledorServiceBuilder.AddService(ServicePageEnum.OTHER_SELECT.ToString() + ".srx");
				FlushService();
			}
		}
	}

	/// <summary>
	/// The page at the top of the back stack is popped and rebuilt by a replayed Perform, which
	/// also writes it. The rebuilt copy is then pushed again as a normal entry, and pushing is
	/// switched off so that nothing else done later in this request adds an entry.
	/// </summary>
	public static void ProcessBack(ServicePageEnum i_FromPage)
	{
		// Prepare recordset stored in Back move package

		// Pop pour ressortir la vue actuelle ...
		BackManager.Pop();
		// ... et charger le contexte au moment de la generation de cette vue en memoire
		RecordsetLoads.GetFromDCF(TalledorServiceBuilder.DCF);

		// Fermeture de vue specifique
		if (DisplayManager.DisplayMode == DisplayModesEnum.PICTURE || DisplayManager.DisplayMode == DisplayModesEnum.NO_TEXT)
		{
			// A view left in picture or image-only mode is collapsed back to text before the
			// previous page is rebuilt.
			DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
			Recordsets.CollapsePicture();
		}

		// The selected search row is kept only when coming back from the effectivity page, so a
		// search list reached again by BACK from anywhere else starts with no row selected.
		if (i_FromPage != ServicePageEnum.EFFECTIVITY_SELECT)
			BackManager.SearchSelectedRow = null;

		// Recalculer la page, en substituant le recordset en memoire sur le disque
		BackManager.Replay = true;
		Perform();
		BackManager.Replay = false;

		// Pop pour enlever du package la vue envoyee en mode replay ...
		BackManager.PushEnabled = true;
		BackManager.RemoveLastEntry(false);
		// ... et re envoyer page (pas en mode replay) avec bouton back desactive 
		BackManager.Push();
		BackManager.PushEnabled = false;
	}

	/// <summary>
	/// Returns the first view after start-up. A recorded init error is shown on the reader;
	/// otherwise the command line decides. A document list with no effectivity chosen goes through
	/// ProcessDbSelect, which may open the effectivity page first. Any exception empties the
	/// database parameters and falls back to the reader page.
	/// </summary>
	private static DisplayTypesEnum ProcessConnection()
	{
		try
		{
			if (m_InitError != GeneralErrorEnum.ERROR_04)
			{
				RecordSetError.ShowError(m_InitError);
				return DisplayTypesEnum.READER;
			}

			DisplayTypesEnum value = Recordsets.AnalyseCmd(MRO_CONTEXT.CommandLine);
			if (value == DisplayTypesEnum.DOC_SELECT && MRO_CONTEXT.CurrentEffectivities.Count == 0)
				value = ProcessDbSelect(MRO_CONTEXT.CurrentPubicationID);

			RecordsetIHM.Init();
			return value;
		}
		catch (Exception)
		{
			RecordsetDatabasesParams.Clean();
		}
		return DisplayTypesEnum.READER;
	}

	/// <summary>
	/// Runs the tool, menu or button named by the sender ID and returns what to draw. ERROR redraws
	/// the sending page, ACTION redraws its illustration, UNDEFINED is a no-op redraw, and BACK
	/// goes back. i_FromPage is the page from field 99, which the report-edit sender replaces.
	/// </summary>
	private static DisplayTypesEnum ProcessFunction(ref ServicePageEnum i_FromPage)
	{
		string documentRef = "";

		switch ((SendersIdEnum)m_CurrentSenderId)
		{
			case SendersIdEnum.OTHER_SELECT_ALL_PICTURES:
			{
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				// Lists every document of the current database, as the database list does, and
				// opens the document list page.
				Recordsets.GetAllDocuments(MRO_CONTEXT.CurrentPubicationID);
				return DisplayTypesEnum.DOC_SELECT;
			}
			case SendersIdEnum.OTHER_SELECT_TOC:
			{
				switch (MRO_CONTEXT.CurrentPublication.Category)
				{
					case DataBaseCategories.ATA_100_S1000D_AIRBUS:
						return ATA_V6.TocManager.OpenTocOnCurrentDocument();
					case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
						return S1000D_TocManager.OpenTocOnCurrentDocument();
					case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
						return FOPS_TocManager.OpenTocOnCurrentDocument();
					default:
					{
						BackManager.PushEnabled = false;
						return DisplayTypesEnum.ERROR;
					}
				}
			}
			case SendersIdEnum.OTHER_SELECT_HISTORY:
			{
				// With no publication or an empty history the sender is treated as an action, so
				// the sending page is redrawn as it is.
				if (MRO_CONTEXT.CurrentPublication == null
					|| MRO_CONTEXT.CurrentPublication.SmartHistory.Count == 0)
					return DisplayTypesEnum.ACTION;
				return MRO_CONTEXT.CurrentPublication.SmartHistory.Display();
			}
			case SendersIdEnum.MCM_STATUS_PAGE:
			{
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.WELCOME_PAGE;
			}
			case SendersIdEnum.MCM_STATUS:
			{
				BackManager.PushEnabled = false;
				// On a replay nothing is written again and the reader is shown. In connected mode
				// the build control file is removed and the catalog check file written with the
				// current UTC time; ProcessMCMUpdate later reads that time to lock or warn. In
				// local mode the welcome page shows the local status action.
				if (BackManager.Replay == true)
					return DisplayTypesEnum.READER;
				if (TalledorContext.ExecutionMode == ExecutionModes.Connected)
				{
					if (File.Exists(MCMV2.MCMManagement.ControlToBuildFile))
						File.Delete(MCMV2.MCMManagement.ControlToBuildFile);
					MRO_CONTEXT.MCMctrDir = MCMV2.MCMDirectory.CatalogDir;
					File.WriteAllText(Path.Combine(MRO_CONTEXT.MCMctrDir, "MCM_CATALOG_CHECK.ctr"), DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
					return DisplayTypesEnum.READER;
				}
				else
				{
					RecordsetMasterPage.MCMStatusPageAction = SendersIdEnum.MCM_STATUS_LOCAL;
					return DisplayTypesEnum.WELCOME_PAGE;
				}
			}
			// Both internal menus redraw the sending page off the back stack and differ only in
			// whether the action menu is enabled.
			case SendersIdEnum.INTERNAL_MENU:
			{
				BackManager.PushEnabled = false;
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				RecordsetMasterPage.ActionMenuEnabled = true;
				MRO_CONTEXT.HasSeeAmm = m_MemoSeeAmm;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.INTERNAL_MENU_FROM_TOC:
			{
				BackManager.PushEnabled = false;
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				RecordsetMasterPage.ActionMenuEnabled = false;
				MRO_CONTEXT.HasSeeAmm = m_MemoSeeAmm;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.OTHER_SELECT_CONNECTION_PAGE:
			{
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				// On a replay with the action menu disabled, the document list of the database
				// recorded in the last back entry is rebuilt; otherwise the reader page is shown.
				if (BackManager.Replay && !RecordsetMasterPage.ActionMenuEnabled)
				{
					Recordsets.GetAllDocuments(BackManager.BakEntries[(BackManager.BakEntries.Count - 1)].CurrentDatabaseID);
					return DisplayTypesEnum.DOC_SELECT;
				}
				RecordsetMasterPage.ActionMenuEnabled = false;
				return DisplayTypesEnum.READER;
			}
			case SendersIdEnum.IAS_SCREEN:
			{
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				RecordsetOtherItems.Init();
				RecordsetMasterPage.ActionMenuEnabled = false;
				return DisplayTypesEnum.OTHER_SELECT;
			}
			case SendersIdEnum.EXPORT_HIGHLIGHTS_TABLE:
			{
				BackManager.PushEnabled = false;
				// The CSV export exists only for ATA_V6 and S1000D_ publications; other categories
				// leave documentRef empty and get the warning. The viewer receives only the file
				// name, and the sending page is redrawn.
				switch (MRO_CONTEXT.CurrentPublication.Category)
				{
					case DataBaseCategories.ATA_100_S1000D_AIRBUS:
					{
						documentRef = MRO_CONTEXT.CurrentMroManual.CsvExportHighlight();
						break;
					}
					case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
					{
						documentRef = MRO_CONTEXT.CurrentPublication.S1000D_CsvExportHighlight();
						break;
					}
				}
				if (documentRef != "")
				{
					RecordsetPdfViewer.Title = "HIGHLIGHTS CSV EXPORT";
					RecordsetPdfViewer.PdfFileName = Path.GetFileName(documentRef);
					RecordsetPdfViewer.XMLWrite();
					RecordsetMasterPage.DisplayFile = RecordsetPdfViewer.PdfFileName;
				}
				else
				{
					RecordSetError.ShowMessage("WARNING", "An error occurs during export hightlights table");
				}
				RecordsetMasterPage.ActionMenuEnabled = false;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.EXPORT_PARTS_DATA:
			{
				BackManager.PushEnabled = false;
				switch (MRO_CONTEXT.CurrentPublication.Category)
				{
					case DataBaseCategories.ATA_100_S1000D_AIRBUS:
					{
						documentRef = MRO_CONTEXT.CurrentMroManual.CsvExportParts();
						break;
					}
					case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
					{
						documentRef = MRO_CONTEXT.CurrentPublication.S1000D_CsvExportParts();
						break;
					}
				}
				if (documentRef != "")
				{
					RecordsetPdfViewer.Title = "GLOBAL PART NUMBER DATA CSV EXPORT";
					RecordsetPdfViewer.PdfFileName = Path.GetFileName(documentRef);
					RecordsetPdfViewer.XMLWrite();
					RecordsetMasterPage.DisplayFile = RecordsetPdfViewer.PdfFileName;
				}
				else
				{
					RecordSetError.ShowMessage("WARNING", "An error occurs during export Global Part Number Data");
				}
				RecordsetMasterPage.ActionMenuEnabled = false;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.NEXT_SHEET:
			{
				MRO_CONTEXT.HasSeeAmm = m_MemoSeeAmm;
				// The ATA_V6, S1000D_ and FOPS_ documents move their own sheet and return ACTION,
				// which redraws only the illustration. Other publications move through
				// Recordsets.GotoSheet and are redrawn in full as ATA_DU. The graphic senders
				// below follow the same split.
				switch (MRO_CONTEXT.CurrentPublication.Category)
				{
					case DataBaseCategories.ATA_100_S1000D_AIRBUS:
						MRO_CONTEXT.CurrentATA_DU.SelectNextSheet();
						return DisplayTypesEnum.ACTION;
					case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
						MRO_CONTEXT.CurrentDataModule.SelectNextSheet();
						return DisplayTypesEnum.ACTION;
					case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
						MRO_CONTEXT.CurrentDU.SelectNextSheet();
						return DisplayTypesEnum.ACTION;
					default:
					{
						BackManager.PushEnabled = false;
						Recordsets.GotoSheet(GotoModeEnum.NEXT);
						return DisplayTypesEnum.ATA_DU;
					}
				}
			}
			case SendersIdEnum.PREVIOUS_SHEET:
			{
				MRO_CONTEXT.HasSeeAmm = m_MemoSeeAmm;
				switch (MRO_CONTEXT.CurrentPublication.Category)
				{
					case DataBaseCategories.ATA_100_S1000D_AIRBUS:
						MRO_CONTEXT.CurrentATA_DU.SelectPreviousSheet();
						return DisplayTypesEnum.ACTION;
					case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
						MRO_CONTEXT.CurrentDataModule.SelectPreviousSheet();
						return DisplayTypesEnum.ACTION;
					case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
						MRO_CONTEXT.CurrentDU.SelectPreviousSheet();
						return DisplayTypesEnum.ACTION;
					default:
					{
						BackManager.PushEnabled = false;
						Recordsets.GotoSheet(GotoModeEnum.PREVIOUS);
						return DisplayTypesEnum.ATA_DU;
					}
				}
			}
			case SendersIdEnum.NEXT_GRAPHIC:
			{
				MRO_CONTEXT.HasSeeAmm = m_MemoSeeAmm;
				switch (MRO_CONTEXT.CurrentPublication.Category)
				{
					case DataBaseCategories.ATA_100_S1000D_AIRBUS:
						MRO_CONTEXT.CurrentATA_DU.SelectNextGraphic();
						return DisplayTypesEnum.ACTION;
					case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
						MRO_CONTEXT.CurrentDataModule.SelectNextIllustration();
						return DisplayTypesEnum.ACTION;
					case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
						MRO_CONTEXT.CurrentDU.SelectNextIllustration();
						return DisplayTypesEnum.ACTION;
					default:
					{
						BackManager.PushEnabled = false;
						Recordsets.GotoGraphic(GotoModeEnum.NEXT);
						return DisplayTypesEnum.ATA_DU;
					}
				}
			}
			case SendersIdEnum.PREVIOUS_GRAPHIC:
			{
				MRO_CONTEXT.HasSeeAmm = m_MemoSeeAmm;
				switch (MRO_CONTEXT.CurrentPublication.Category)
				{
					case DataBaseCategories.ATA_100_S1000D_AIRBUS:
						MRO_CONTEXT.CurrentATA_DU.SelectPreviousGraphic();
						return DisplayTypesEnum.ACTION;
					case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
						MRO_CONTEXT.CurrentDataModule.SelectPreviousIllustration();
						return DisplayTypesEnum.ACTION;
					case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
						MRO_CONTEXT.CurrentDU.SelectPreviousIllustration();
						return DisplayTypesEnum.ACTION;
					default:
					{
						BackManager.PushEnabled = false;
						Recordsets.GotoGraphic(GotoModeEnum.PREVIOUS);
						return DisplayTypesEnum.ATA_DU;
					}
				}
			}
			case SendersIdEnum.INTERNAL_MENU_COLLECT_DOCUMENT:
			{
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				// No anchors redraws the page and an empty document list does nothing. Several
				// documents open the list, and exactly one is shown directly in the PDF viewer.
				if (RecordsetMasterPage.AnchorsList.Count == 0)
				{
					BackManager.PushEnabled = false;
					return DisplayTypesEnum.ERROR;
				}

				Recordsets.RecordsetDocuments.InitFromAnchorsList(RecordsetMasterPage.AnchorsList);
				if (Recordsets.RecordsetDocuments.Rows.Count == 0)
				{
					BackManager.PushEnabled = false;
					return DisplayTypesEnum.UNDEFINED;
				}
				if (Recordsets.RecordsetDocuments.Rows.Count > 1)
					return DisplayTypesEnum.DOC_SELECT;
				return DisplayDocument(Recordsets.RecordsetDocuments.Rows[0]);
			}
			case SendersIdEnum.INTERNAL_MENU_COLLECT_DOCUMENT_1:
			{
				// The three collect senders open the first, second and third attached anchor; a
				// list shorter than the one asked for throws and is caught by Perform.
				return DisplayAttachedDocument(RecordsetMasterPage.AnchoredTrList[0]);
			}
			case SendersIdEnum.INTERNAL_MENU_COLLECT_DOCUMENT_2:
			{
				return DisplayAttachedDocument(RecordsetMasterPage.AnchoredTrList[1]);
			}
			case SendersIdEnum.INTERNAL_MENU_COLLECT_DOCUMENT_3:
			{
				return DisplayAttachedDocument(RecordsetMasterPage.AnchoredTrList[2]);
			}
			case SendersIdEnum.INTERNAL_MENU_DISPLAY_PART_DATA:
			{
				return DisplayTypesEnum.ACTION;
			}
			case SendersIdEnum.INTERNAL_MENU_DISPLAY:
			{
				// Toggles the text split of the current document: Text becomes TextOnly and any
				// other mode becomes Text. For other publications FULL and SPLIT alternate. The
				// scroll is saved so the FUNCTION branch of Perform can restore it after the
				// redraw.
				m_SwitchDisplayPosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				BackManager.PushEnabled = false;
				if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_100_S1000D_AIRBUS)
				{
					if (MRO_CONTEXT.CurrentATA_DU.SplitMode == SplitModeEnum.Text)
						MRO_CONTEXT.CurrentATA_DU.SplitMode = SplitModeEnum.TextOnly;
					else
						MRO_CONTEXT.CurrentATA_DU.SplitMode = SplitModeEnum.Text;
				}
				else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_iSpec2200_S1000D_BOEING)
				{
					if (MRO_CONTEXT.CurrentDataModule.SplitMode == SplitModeEnum.Text)
						MRO_CONTEXT.CurrentDataModule.SplitMode = SplitModeEnum.TextOnly;
					else
						MRO_CONTEXT.CurrentDataModule.SplitMode = SplitModeEnum.Text;
				}
				else
				{
					if (DisplayManager.DisplayMode == DisplayModesEnum.FULL)
						DisplayManager.DisplayMode = DisplayModesEnum.SPLIT;
					else
						DisplayManager.DisplayMode = DisplayModesEnum.FULL;
				}
				return DisplayTypesEnum.ATA_DU;
			}
			case SendersIdEnum.INTERNAL_MENU_DISPLAY_TEXT_ONLY:
			{
				// Text and Full alternate here; from any other mode the next mode is Text. Other
				// publications alternate FULL and TEXT_ONLY.
				m_SwitchDisplayPosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				BackManager.PushEnabled = false;
				if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_100_S1000D_AIRBUS)
				{
					if (MRO_CONTEXT.CurrentATA_DU.SplitMode == SplitModeEnum.Text)
						MRO_CONTEXT.CurrentATA_DU.SplitMode = SplitModeEnum.Full;
					else
						MRO_CONTEXT.CurrentATA_DU.SplitMode = SplitModeEnum.Text;
				}
				else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_iSpec2200_S1000D_BOEING)
				{
					if (MRO_CONTEXT.CurrentDataModule.SplitMode == SplitModeEnum.Text)
						MRO_CONTEXT.CurrentDataModule.SplitMode = SplitModeEnum.Full;
					else
						MRO_CONTEXT.CurrentDataModule.SplitMode = SplitModeEnum.Text;
				}
				else
				{
					if (DisplayManager.DisplayMode == DisplayModesEnum.FULL)
						DisplayManager.DisplayMode = DisplayModesEnum.TEXT_ONLY;
					else
						DisplayManager.DisplayMode = DisplayModesEnum.FULL;
				}
				return DisplayTypesEnum.ATA_DU;
			}
			case SendersIdEnum.INTERNAL_MENU_DISPLAY_IMAGE_ONLY:
			{
				m_SwitchDisplayPosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				BackManager.PushEnabled = false;
				// Closes the picture and returns to text, then redraws the sending page; the saved
				// scroll is not used on this path.
				Recordsets.CollapsePicture();
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.OTHER_SELECT_SEARCH:
			case SendersIdEnum.CONSO_SEARCH_TROUBLE_ACTION:
			{
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				// Search fields are emptied only on a forward request, so BACK shows the criteria
				// the user typed. For the FOPS_ category the header search sender opens
				// FOPS_SEARCH; the trouble tab and all other categories open TS_SEARCH.
				if (!BackManager.Replay)
				{
					RecordsetSearchPage.FieldValue_1 = "";
					RecordsetSearchPage.FieldValue_2 = "";
					RecordsetSearchPage.FieldValue_3 = "";
					RecordsetSearchPage.FieldValue_4 = "";

					// On FOPS the header's button opens the key-word search of the document, the tab its mode.
					if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER && m_CurrentSenderId == (int)SendersIdEnum.OTHER_SELECT_SEARCH)
						RecordsetSearchPage.Mode = "FOPS_SEARCH";
					else
						RecordsetSearchPage.Mode = "TS_SEARCH";
				}
				// The tab switches the mode of the page shown, as the other tabs do, with no back entry.
				if (m_CurrentSenderId == (int)SendersIdEnum.CONSO_SEARCH_TROUBLE_ACTION)
					BackManager.PushEnabled = false;
				return DisplayTypesEnum.SEARCH_PAGE;
			}
			case SendersIdEnum.OTHER_SELECT_EIN_CROSS_SEARCH:
			case SendersIdEnum.CONSO_SEARCH_FIN_ACTION:
			{
				// Each cross-search entry empties the fields on a forward request, sets its mode
				// and never creates a back entry. The keyword search uses TEXT_CROSS_SEARCH for
				// S1000D_ publications and FULL_TEXT_CROSS_SEARCH for all others.
				if (!BackManager.Replay)
				{
					RecordsetSearchPage.FieldValue_1 = "";
					RecordsetSearchPage.FieldValue_2 = "";
					RecordsetSearchPage.FieldValue_3 = "";
					RecordsetSearchPage.FieldValue_4 = "";
					RecordsetSearchPage.Mode = "EIN_CROSS_SEARCH";
				}
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.SEARCH_PAGE;
			}
			case SendersIdEnum.OTHER_SELECT_PART_CROSS_SEARCH:
			case SendersIdEnum.CONSO_SEARCH_PARTNO_ACTION:
			{
				if (!BackManager.Replay)
				{
					RecordsetSearchPage.FieldValue_1 = "";
					RecordsetSearchPage.FieldValue_2 = "";
					RecordsetSearchPage.FieldValue_3 = "";
					RecordsetSearchPage.FieldValue_4 = "";
					RecordsetSearchPage.Mode = "PART_CROSS_SEARCH";
				}
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.SEARCH_PAGE;
			}
			case SendersIdEnum.OTHER_SELECT_FTXT_SEARCH:
			case SendersIdEnum.CONSO_SEARCH_KEYWORD_ACTION:
			{
				if (!BackManager.Replay)
				{
					RecordsetSearchPage.FieldValue_1 = "";
					RecordsetSearchPage.FieldValue_2 = "";
					RecordsetSearchPage.FieldValue_3 = "";
					RecordsetSearchPage.FieldValue_4 = "";

					if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_iSpec2200_S1000D_BOEING)
						RecordsetSearchPage.Mode = "TEXT_CROSS_SEARCH";
					else
						RecordsetSearchPage.Mode = "FULL_TEXT_CROSS_SEARCH";
				}
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.SEARCH_PAGE;
			}
			case SendersIdEnum.INTERNAL_MENU_SUPPORTING_DATA:
			{
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				return Recordsets.GetSupportingData();
			}
			case SendersIdEnum.INTERNAL_MENU_POSSIBLE_CAUSES:
			{
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				// For S1000D_ publications the causes are drawn by the data module itself, through
				// the ATA_DU redraw in Perform.
				if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_iSpec2200_S1000D_BOEING)
					return DisplayTypesEnum.ATA_DU;
				return Recordsets.GetPossibleCausesForCurrentItem();
			}
			case SendersIdEnum.INTERNAL_MENU_FAULT_SYMPTOMS:
			{
				// ATA_V6 units use the link manager's tool link and keep their display mode; the
				// others switch to text and list the symptoms.
				if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_100_S1000D_AIRBUS)
					return ATA_V6.LinkManager.FaultSymptomsToolLink();

				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_iSpec2200_S1000D_BOEING)
					return S1000D_SearchManager.FaultSymptoms(MRO_CONTEXT.CurrentDataModule.FormattedReference);
				return Recordsets.GetFaultSymptomsForCurrentItem();
			}
			case SendersIdEnum.OTHER_SELECT_HIGHLIGHTS:
			{
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				RecordsetActionBar.OpenIcon = false;
				return Recordsets.GetHilightsForCurrentItem();
			}
			case SendersIdEnum.INTERNAL_MENU_SEE:
			{
				if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_100_S1000D_AIRBUS)
					return ATA_V6.LinkManager.AmmIpcToolLink();

				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				RecordsetActionBar.OpenIcon = false;
				return Recordsets.GetSeeInfo();
			}
			case SendersIdEnum.OTHER_SELECT_DM_LIST:
			{
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				return S1000D_DmManager.DisplayDM_Satus();
			}
			case SendersIdEnum.OTHER_SELECT_NEXT_HIGHLIGHT:
			{
				// The text recordset moves to the next highlight mark and is written at once,
				// because the redraw of the sending page reads it from there.
				Recordsets.RecordsetText.GotoNextHighlightMark();
				Recordsets.RecordsetText.XMLWrite();
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.ACTION;
			}
			case SendersIdEnum.OTHER_SELECT_EFFECT_PAGE:
			{
				return OpenEffectPage(i_FromPage);
			}
			// Selects every row, scrolls the list back to the top and redraws the effectivity
			// page, off the back stack.
			case SendersIdEnum.EFFECTIVITY_PAGE_SELECT_ALL:
			{
				BackManager.PushEnabled = false;

				RecordsetEffectivities.SelectAll();
				RecordsetLoads.ResetPosition(TextPadIndexEnum.Effectivity_Selector);
				return DisplayTypesEnum.EFFECTIVITY_PAGE;
			}
			case SendersIdEnum.EFFECTIVITY_PAGE_VALIDATE:
			{
				return CloseEffectPage(true);
			}
			case SendersIdEnum.EFFECTIVITY_PAGE_CANCEL:
			{
				return CloseEffectPage(false);
			}
			case SendersIdEnum.EFFECTIVITY_PAGE_SORT_BY_FSN:
			{
				BackManager.PushEnabled = false;
				// A sort button alternates order on its own column: FSN ascending becomes FSN
				// descending, and any other state, another column or FSN descending, becomes FSN
				// ascending. The MSN and ACN buttons below follow the same rule.
				if (RecordsetEffectivities.SortMode == "FSN" && RecordsetEffectivities.OrderSortASC)
					RecordsetEffectivities.FSN_DSC();
				else
					RecordsetEffectivities.FSN_ASC();
				RecordsetLoads.ResetPosition(TextPadIndexEnum.Effectivity_Selector);
				return DisplayTypesEnum.EFFECTIVITY_PAGE;
			}
			case SendersIdEnum.EFFECTIVITY_PAGE_SORT_BY_MSN:
			{
				BackManager.PushEnabled = false;
				if (RecordsetEffectivities.SortMode == "MSN" && RecordsetEffectivities.OrderSortASC)
					RecordsetEffectivities.MSN_DSC();
				else
					RecordsetEffectivities.MSN_ASC();
				RecordsetLoads.ResetPosition(TextPadIndexEnum.Effectivity_Selector);
				return DisplayTypesEnum.EFFECTIVITY_PAGE;
			}
			case SendersIdEnum.EFFECTIVITY_PAGE_SORT_BY_ACN:
			{
				BackManager.PushEnabled = false;
				if (RecordsetEffectivities.SortMode == "ACN" && RecordsetEffectivities.OrderSortASC)
					RecordsetEffectivities.ACN_DSC();
				else
					RecordsetEffectivities.ACN_ASC();
				RecordsetLoads.ResetPosition(TextPadIndexEnum.Effectivity_Selector);
				return DisplayTypesEnum.EFFECTIVITY_PAGE;
			}
			case SendersIdEnum.OTHER_SELECT_PDF_SETTINGS_PAGE:
			{
				// Opening the settings panel saves the current PDF settings in the back manager,
				// and validating calls RestoreLastPdfGenSettings before closing. Each settings
				// sender keeps the scroll and redraws the sending page without a back entry.
				m_SwitchDisplayPosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				RecordsetPdfGenSettings.Show();
				BackManager.PushEnabled = false;
				BackManager.SavePdfGenSettings();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.PDF_GEN_SETTINGS_AUTO:
			{
				m_SwitchDisplayPosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				RecordsetPdfGenSettings.SelectAuto();
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.PDF_GEN_SETTINGS_PAPER_FORMAT_A3_TEXT:
			case SendersIdEnum.PDF_GEN_SETTINGS_PAPER_FORMAT_A3_VIEWS:
			case SendersIdEnum.PDF_GEN_SETTINGS_PAPER_FORMAT_A3_ALL:
			case SendersIdEnum.PDF_GEN_SETTINGS_PAPER_FORMAT_A4_TEXT:
			case SendersIdEnum.PDF_GEN_SETTINGS_PAPER_FORMAT_A4_VIEWS:
			case SendersIdEnum.PDF_GEN_SETTINGS_PAPER_FORMAT_A4_ALL:
			{
				m_SwitchDisplayPosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				RecordsetPdfGenSettings.SelectPaperFormat((SendersIdEnum)m_CurrentSenderId);
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.PDF_GEN_SETTINGS_PAPER_ORIENTATION_PORTRAIT:
			case SendersIdEnum.PDF_GEN_SETTINGS_PAPER_ORIENTATION_LANDSCAPE:
			{
				m_SwitchDisplayPosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				RecordsetPdfGenSettings.SelectOrientation((SendersIdEnum)m_CurrentSenderId);
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.PDF_GEN_SETTINGS_VALIDATE:
			{
				m_SwitchDisplayPosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				RecordsetPdfGenSettings.Hide();
				BackManager.RestoreLastPdfGenSettings();
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.PDF_GEN_SETTINGS_CANCEL:
			{
				m_SwitchDisplayPosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				RecordsetPdfGenSettings.Hide();
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.OTHER_SELECT_AIPCMP_PDF_GENERATION:
			{
				m_SwitchDisplayPosition = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.Text_Area_3);
				RecordsetPdfGenSettings.Hide();
				// The PDF page is kept for BACK, which returns to the page printed; replayed, the print
				// shows that page again and prints nothing.
				BackManager.PushEnabled = true;
				// Prints the current document. Text and pictures each get a paper and an .srx page
				// chosen from their format and orientation, the document is re-rendered into the
				// print area, and every text slice and picture is built as one service. The
				// services are numbered, saved as one PDF in the working directory and shown in
				// the viewer.
				if (MRO_CONTEXT.CurrentPublication == null)
					return DisplayTypesEnum.ERROR;
				/* PDF Text*/
				PaperFormat format = RecordsetPdfGenSettings.TextPaperFormat;
				PaperOrientation orient = RecordsetPdfGenSettings.TextPaperOrientation;
				WPDF_Paper textPaper = new WPDF_Paper(format, orient);
				string serviceName = "";
				TalledorArea defaultArea = null;
				// The three A3 formats share the A3 pages and all other formats use A4; landscape
				// selects the landscape variant and its print area.
				switch (format)
				{
					case PaperFormat.A3:
					case PaperFormat.A3_VIEWS:
					case PaperFormat.A3_ALL:
						if (orient == PaperOrientation.Landscape)
						{
							serviceName = ServicePageEnum.MAIN_VIEW_PDF_A3_LANDSCAPE.ToString() + ".srx";
							defaultArea = MRO_CONTEXT.Print_PDF_A3_Landscape;
						}
						else
						{
							serviceName = ServicePageEnum.MAIN_VIEW_PDF_A3.ToString() + ".srx";
							defaultArea = MRO_CONTEXT.Print_PDF_A3;
						}
						break;
					default: // A4
						if (orient == PaperOrientation.Landscape)
						{
							serviceName = ServicePageEnum.MAIN_VIEW_PDF_A4_LANDSCAPE.ToString() + ".srx";
							defaultArea = MRO_CONTEXT.Print_PDF_A4_Landscape;
						}
						else
						{
							serviceName = ServicePageEnum.MAIN_VIEW_PDF_A4.ToString() + ".srx";
							defaultArea = MRO_CONTEXT.Print_PDF_A4;
						}
						break;
				}
				/* PDF Image*/
				PaperFormat imageFormat = RecordsetPdfGenSettings.GraphicPaperFormat;
				PaperOrientation imageOrient = RecordsetPdfGenSettings.GraphicPaperOrientation;
				WPDF_Paper imagePaper = new WPDF_Paper(imageFormat, imageOrient);
				string serviceImageName = "";
				switch (imageFormat)
				{
					case PaperFormat.A3:
					case PaperFormat.A3_VIEWS:
					case PaperFormat.A3_ALL:
						if (imageOrient == PaperOrientation.Landscape)
							serviceImageName = ServicePageEnum.MAIN_VIEW_PIC_A3_LANDSCAPE.ToString() + ".srx";
						else
							serviceImageName = ServicePageEnum.MAIN_VIEW_PIC_A3.ToString() + ".srx";
						break;
					default: // A4
						if (imageOrient == PaperOrientation.Landscape)
							serviceImageName = ServicePageEnum.MAIN_VIEW_PIC_A4_LANDSCAPE.ToString() + ".srx";
						else
							serviceImageName = ServicePageEnum.MAIN_VIEW_PIC_A4.ToString() + ".srx";
						break;
				}

				/* Extract data for print */
				string[] workDir = Path.GetFileName(MRO_CONTEXT.WorkingDir).Split('_');
				if (workDir.Length == 3)
					TextSplitter.PdfInitDpi(workDir[2]);
				else
					TextSplitter.PdfInitDpi(96);

				// Printing renders at a fixed reference size of 12 with DU_Print set; both are put
				// back after the PDF is saved. An unsupported category returns early after
				// restoring the size.
				int savedReferenceSize = MRO_CONTEXT.ReferenceFontSize;
				MRO_CONTEXT.ReferenceFontSize = 12;
				MRO_CONTEXT.DU_Print = true;
				RecordsetPdfPrint.Init();
				switch (MRO_CONTEXT.CurrentPublication.Category)
				{
					case DataBaseCategories.ATA_100_S1000D_AIRBUS:
					{
						// The unit is laid out in the print area of the chosen paper. In
						// illustration mode the text paper is dropped, so only pictures are
						// printed.
						MRO_CONTEXT.CurrentATA_DU.Display(defaultArea);
						// illustration only: no text pages
						if (MRO_CONTEXT.CurrentATA_DU.SplitMode == SplitModeEnum.Illustration)
							textPaper = null;
						break;
					}
					case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
					{
						MRO_CONTEXT.CurrentDataModule.Display(defaultArea);
						// illustration only: no text pages
						if (MRO_CONTEXT.CurrentDataModule.SplitMode == SplitModeEnum.Illustration)
							textPaper = null;
						break;
					}
					case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
					{
						MRO_CONTEXT.CurrentDU.Display(defaultArea);
						break;
					}
					case DataBaseCategories.UNDEFINED:
					{
						Recordsets.GotoTextPage(GotoModeEnum.PREVIOUS);
						break;
					}
					default:
					{
						MRO_CONTEXT.ReferenceFontSize = savedReferenceSize;
						return DisplayTypesEnum.ERROR;
					}
				}

				List<KeyValuePair<WPDF_Paper, XmlDocument>> paperServiceList = new List<KeyValuePair<WPDF_Paper, XmlDocument>>();

				/* process pdf text int serlist */
				if (textPaper != null)
				{
					// Split cuts the text recordset into pages that fit the print area. When
					// recordsets live in files, each slice's file replaces the text recordset
					// file, so the text .srx page reads that slice; the built service is stored
					// with the text paper.
					System.Collections.Generic.List<PrintablePage> subPageList = PrintablePagesManager.Split(Recordsets.RecordsetText, defaultArea, "");
					if (subPageList.Count > 0)
					{
						TalledorServiceBuilder.ClearAllServices();
						foreach (PrintablePage subPage in subPageList)
						{
							subPage.XMLWrite();
							// Memory recordset mode test
							if (!TalledorServiceBuilder.MemoryRecordsetsMode){
								if (File.Exists(Recordsets.RecordsetText.RSFileName))
									File.Delete(Recordsets.RecordsetText.RSFileName);
								File.Move(subPage.RSFileName,Recordsets.RecordsetText.RSFileName);
							}
							TalledorServiceBuilder.ClearAllServices();
							TalledorServiceBuilder.AddService(serviceName);
							TalledorServiceBuilder.BuildFinalService();
							paperServiceList.Add(new KeyValuePair<WPDF_Paper, XmlDocument>(textPaper, TalledorServiceBuilder.FinalService));
						}
					}
				}

				/*process pdf images into serlist*/
				if (MRO_CONTEXT.CurrentPublication != null){
					// Generate Image Files
					Dictionary<string, string> listPics = Recordsets.GenerateAllPdfPicture(TalledorServiceBuilder.WorkingDir);
					// Build service with image file and paper format
					foreach (string pic in listPics.Keys){
						RecordsetTextPiclist.print_picture(pic, listPics[pic]);
						TalledorServiceBuilder.ClearAllServices();
						TalledorServiceBuilder.AddService(serviceImageName); 
						TalledorServiceBuilder.BuildFinalService();
						paperServiceList.Add(new KeyValuePair<WPDF_Paper, XmlDocument>(imagePaper, TalledorServiceBuilder.FinalService));
					}
				}

				/* Processpagination into serlist */
				ProcessPagination(paperServiceList);

				//Flush service to pdf
				WPDF_Document document = new WPDF_Document();
				document.AppendSrx(paperServiceList);
				// The name joins the transaction ID, "_MRO_" and the local time down to fractions
				// of a second, so each print produces its own file.
				string fileName = TalledorServiceBuilder.TransacID.ToString() + "_MRO_" + DateTime.Now.ToString("yyyddMMHmmssfffffff") + ".pdf";
				document.Save(Path.Combine(MRO_CONTEXT.WorkingDir, fileName));

				RecordsetPdfViewer.Title = "PRINT RESULT";
				RecordsetPdfViewer.PdfFileName = fileName;
				RecordsetPdfViewer.PrintEnabled = !BackManager.Replay;
				RecordsetPdfViewer.XMLWrite();

				/* back to working state */
				MRO_CONTEXT.ReferenceFontSize = savedReferenceSize;
				MRO_CONTEXT.DU_Print = false;
				TalledorServiceBuilder.ClearAllServices();

				switch (MRO_CONTEXT.CurrentPublication.Category)
				{
					case DataBaseCategories.ATA_100_S1000D_AIRBUS:
					{
						MRO_CONTEXT.CurrentATA_DU.Display();
						break;
					}
					case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
					{
						MRO_CONTEXT.CurrentDataModule.Display();
						break;
					}
					case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
					{
						MRO_CONTEXT.CurrentDU.Display();
						break;
					}
					case DataBaseCategories.UNDEFINED:
					{
						Recordsets.GotoTextPage(GotoModeEnum.PREVIOUS);
						break;
					}
				}
				RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.Text_Area_3, m_SwitchDisplayPosition);
				return DisplayTypesEnum.PDF_VIEWER;
			}
			case SendersIdEnum.OTHER_SELECT_SERVICE_BULLETIN:
			{
				BackManager.PushEnabled = false;
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				// These four senders open or close the effectivity display and turn the action bar
				// on or off, then redraw the sending page without a back entry.
				RecordsetEffectivities.Open();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.OTHER_SELECT_ADVISORY_CIRCULAR:
			{
				BackManager.PushEnabled = false;
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				RecordsetEffectivities.close(true);
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.OTHER_SELECT_ACTION_BAR_ON:
			{
				BackManager.PushEnabled = false;
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				RecordsetActionBar.EnabledActionBar();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.OTHER_SELECT_ACTION_BAR_OFF:
			{
				BackManager.PushEnabled = false;
				DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
				RecordsetActionBar.DisabledActionBar();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.PREVIOUS_PAGE:
			{
				// Moves the text page back or forward through the recordsets and redraws the
				// document in full, off the back stack, keeping the tools of the document.
				BackManager.PushEnabled = false;
				Recordsets.GotoTextPage(GotoModeEnum.PREVIOUS);
				MRO_CONTEXT.HasSeeAmm = m_MemoSeeAmm;
				return DisplayTypesEnum.ATA_DU;
			}
			case SendersIdEnum.NEXT_PAGE:
			{
				BackManager.PushEnabled = false;
				Recordsets.GotoTextPage(GotoModeEnum.NEXT);
				MRO_CONTEXT.HasSeeAmm = m_MemoSeeAmm;
				return DisplayTypesEnum.ATA_DU;
			}
			// The job-card buttons change the cards and answer the page they come from (the card's status is
			// saved and exported, and the cards' page redrawn); a replay must not repeat them, so they are not pushed.
			case SendersIdEnum.FunctionJobcardsStart:
			{
				BackManager.PushEnabled = false;
				RecordsetJobcards.StartJobcard();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.FunctionJobcardsPause:
			{
				BackManager.PushEnabled = false;
				RecordsetJobcards.PauseJobcard();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.FunctionJobcardsFinish:
			{
				BackManager.PushEnabled = false;
				RecordsetJobcards.FinishJobcard();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.FunctionJobcardsReportEdit:
			{
				// The selected card's report goes to the report page (page 31, ServiceReportJobcardEdit).
				RecordsetJobcardsReport.Update();
				// The report page is reached by changing the page to draw, and the edit is pushed
				// like a forward view, so the cancel sender can return with BACK.
				RecordsetJobcardsComment.RefreshMessageReport();
				i_FromPage = ServicePageEnum.AJCP_PICTURE;
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.FunctionJobcardsReport:
			{
				// Print takes fields 55 to 57 into the report and the card, and redraws the report.
				BackManager.PushEnabled = false;
				RecordsetJobcards.ReportJobcard();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.FunctionJobcardsReportCancel:
			{
				// Back to the cards' page (page 29, ServiceJobCards), as BACK does, so the report is left behind.
				return DisplayTypesEnum.BACK;
			}
			case SendersIdEnum.FunctionJobcardsNextStep:
			{
				BackManager.PushEnabled = false;
				// Moves the task to its next step and redraws the page; a replay cannot repeat the
				// step because the request is not pushed.
				RecordsetText.NextStep();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.FunctionJobcardsSaveComment:
			{
				BackManager.PushEnabled = false;
				// The text pad content is stored as the comment of the current step, out of the
				// task's steps, and the report message is refreshed.
				RecordsetJobcardsComment.TextpadToComment(RecordsetText.CurrentStep, RecordsetText.MaxStep);
				RecordsetJobcardsComment.RefreshMessageReport();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.FunctionJobcardExportList:
			{
				BackManager.PushEnabled = false;
				job_UpdateManager.Export();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.FunctionJobcardUpdateList:
			{
				BackManager.PushEnabled = false;
				job_UpdateManager.Import();
				return DisplayTypesEnum.ERROR;
			}
			case SendersIdEnum.FunctionJobcardExpertHelp:
			{
				BackManager.PushEnabled = false;
				job_UpdateManager.ExportHelpExpert();
				return DisplayTypesEnum.ERROR;
			}
			default:
			{
				// Any other sender changes nothing and redraws the sending page, without a back
				// entry.
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.UNDEFINED;
			}
		}
	}

	/// <summary>
	/// Writes "Page n of N" into every service that holds the {$PAGIGNATION} marker; for example
	/// the second of three services gets "Page 2 of 3". Each document is reparsed from its replaced
	/// text, and one without the marker is reloaded unchanged.
	/// </summary>
	private static void ProcessPagination(ref System.Collections.Generic.List<XmlDocument> i_SerList)
	{
		int pageCount = 0;
		int totalPage = i_SerList.Count;
		System.Diagnostics.Trace.WriteLine("|----  Process Pagination ----|");
		System.Diagnostics.Trace.WriteLine("|----  total page : " + totalPage.ToString() + " ----|");
		foreach (XmlDocument service in i_SerList)
		{
			pageCount++;
			string pagination = "Page " + pageCount.ToString() + " of " + totalPage.ToString();

			// use the presence of "{$PAGIGNATION}" string in the srx as indicator of the presence of pagination field
			service.LoadXml(service.OuterXml.Replace("{$PAGIGNATION}", pagination));
		}
	}

	/// <summary>
	/// Same numbering for services paired with their paper; only the XML of each pair is changed,
	/// and the count is taken over text and picture pages together.
	/// </summary>
	private static void ProcessPagination(System.Collections.Generic.List<KeyValuePair<WPDF_Paper, XmlDocument>> i_PaperServiceList)
	{
		int pageCount = 0;
		int totalPage = i_PaperServiceList.Count;
		System.Diagnostics.Trace.WriteLine("|----  Process Pagination ----|");
		System.Diagnostics.Trace.WriteLine("|----  total page : " + totalPage.ToString() + " ----|");
		foreach (KeyValuePair<WPDF_Paper, XmlDocument> service in i_PaperServiceList)
		{
			pageCount++;
			string pagination = "Page " + pageCount.ToString() + " of " + totalPage.ToString();

			// use the presence of "{$PAGIGNATION}" string in the srx as indicator of the presence of pagination field
			service.Value.LoadXml(service.Value.OuterXml.Replace("{$PAGIGNATION}", pagination));
		}
	}

	//  L'objectif de cette methode est de charger la liste de tous les documents presents dans la bd cliquee en choix
	private static DisplayTypesEnum ProcessDbSelect(int i_DbID)
	{
		// Graphic references and highlight words of the previous document are cleared, and a
		// forward request scrolls the document list back to the top.
		AnchorManager.GraphicReferences.Clear();
		MRO_CONTEXT.WordsToHighlight = "";
		if (!BackManager.Replay)
			RecordsetLoads.ResetPosition(TextPadIndexEnum.DocSelection);
		DisplayTypesEnum value = DisplayTypesEnum.DOC_SELECT;

		// IDs of 100000 or more pick Document_Portal rows: 100002 reads row 2 of the database
		// parameters and lists its tree. No publication is current then.
		if (i_DbID >= 100000)	// Display "Other" documents from Document_Portal
		{
			MRO_CONTEXT.CurrentPubicationID = -1;
			ROW_DataBasesParam param = RecordsetDatabasesParams.Rows[i_DbID - 100000];
			RecordsetDocuments.InitFromTree("OTHER DOCUMENTS", param.Model);
		}
		else
		{
			// Listing the documents of the database may fail, which gives UNDEFINED. Effectivity
			// handling below runs only on forward requests, so BACK just rebuilds the list.
			if (Recordsets.GetAllDocuments(i_DbID))
			{
				if (!BackManager.Replay)
				{
					if (MRO_CONTEXT.CurrentPublication.hasEffect)
					{
						// For a publication with effectivities, the database and manual are stored
						// in the last back entry and the list is kept off the back stack. A
						// session effectivity preset selects the first row whose MSN, FSN or REG
						// (for ACN or REG) equals the preset, and marks the filter ready. Without
						// a preset the effectivity page opens.
						BackManager.BakEntries[BackManager.BakEntries.Count - 1].CurrentDatabaseID = MRO_CONTEXT.CurrentPubicationID;
						BackManager.BakEntries[BackManager.BakEntries.Count - 1].CurrentManualIndex = MRO_CONTEXT.CurrentManualIndex;
						BackManager.PushEnabled = false;

						if (MRO_CONTEXT.SID_EffectMode != "" && MRO_CONTEXT.SID_Effect != "")
						{
							for (int i = 0; i < RecordsetEffectivities.Rows.Count; i++)
							{
								if (MRO_CONTEXT.SID_EffectMode == "MSN")
								{
									if (RecordsetEffectivities.Rows[i].MSN != MRO_CONTEXT.SID_Effect)
										continue;
									RecordsetEffectivities.Select(i);
									MRO_CONTEXT.CurrentPublication.EffectFilterReady = true;
									break;
								}
								if (MRO_CONTEXT.SID_EffectMode == "FSN")
								{
									if (RecordsetEffectivities.Rows[i].FSN != MRO_CONTEXT.SID_Effect)
										continue;
									RecordsetEffectivities.Select(i);
									MRO_CONTEXT.CurrentPublication.EffectFilterReady = true;
									break;
								}
								if ((MRO_CONTEXT.SID_EffectMode == "ACN" || MRO_CONTEXT.SID_EffectMode == "REG") && RecordsetEffectivities.Rows[i].REG == MRO_CONTEXT.SID_Effect)
								{
									RecordsetEffectivities.Select(i);
									MRO_CONTEXT.CurrentPublication.EffectFilterReady = true;
									break;
								}
							}
						}
						else
						{
							// Without a ready filter, aircraft chosen and never validated are
							// cleared, with the rows marked for them, before the selection page opens.
							if (!MRO_CONTEXT.CurrentPublication.EffectFilterReady)
								RecordsetEffectivities.SelectAll();
							value = OpenEffectPage(ServicePageEnum.OTHER_SELECT);
						}
					}
					else
						MRO_CONTEXT.CurrentPublication.EffectFilterReady = true;
				}
			}
			else
				value = DisplayTypesEnum.UNDEFINED;
		}

		// The reader texts are reloaded on every path, before the display type is returned.
		RecordsetIHM.Init();
		return value;
	}

	private static DisplayTypesEnum ProcessDocSelect()
	{
		MRO_CONTEXT.WordsToHighlight = "";
		AnchorManager.GraphicReferences.Clear();
		if (!BackManager.Replay)
			RecordsetLoads.ResetPosition(TextPadIndexEnum.Epub3_Selector_Filter);
		// Senders 110001 to 119999 open the document in row sender − 110001; for example 110001
		// opens row 0. Senders 120001 to 129999 list the tree of row sender − 120001.
		if (m_CurrentSenderId > 110000 && m_CurrentSenderId <= 119999) // Specific documents
			return DisplayDocument(Recordsets.RecordsetDocuments.Rows[m_CurrentSenderId - 110000 - 1]);
		if (m_CurrentSenderId > 120000 && m_CurrentSenderId <= 129999)
		{
			ROW_Document row = Recordsets.RecordsetDocuments.Rows[m_CurrentSenderId - 120000 - 1];
			Recordsets.RecordsetDocuments.InitFromTree(row.Name, row.RootName);
			return DisplayTypesEnum.DOC_SELECT;
		}

		// Common repo
		DisplayTypesEnum value = DisplayTypesEnum.ERROR;
		// Otherwise the sender is a manual key of the publication. ATA_V6 and S1000D_ publications
		// reject keys they do not hold, FOPS_ accepts any, and other categories return UNDEFINED.
		// The chosen manual opens on its TOC.
		switch (MRO_CONTEXT.CurrentPublication.Category)
		{
			case DataBaseCategories.ATA_100_S1000D_AIRBUS:
			{
				if (!MRO_CONTEXT.CurrentPublication.MANUALS.ContainsKey(m_CurrentSenderId))
					return DisplayTypesEnum.UNDEFINED;
				Recordsets.SetDocumentationType(m_CurrentSenderId);
				value = ATA_V6.TocManager.ProcessTocSelect(0, false);
				break;
			}
			case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
			{
				if (!MRO_CONTEXT.CurrentPublication.MANUALS.ContainsKey(m_CurrentSenderId))
					return DisplayTypesEnum.UNDEFINED;
				
				Recordsets.SetDocumentationType(m_CurrentSenderId);
				value = MRO.CORE.S1000D_TocManager.ProcessTocSelect(0, false);
				break;
			}
			case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
			{
				Recordsets.SetDocumentationType(m_CurrentSenderId);
				value = FOPS_TocManager.ProcessTocSelect(0, false);
				break;
			}
			default:
			{
				return DisplayTypesEnum.UNDEFINED;
			}
		}
		RecordsetLoads.ResetPosition(TextPadIndexEnum.OTHER_Selector);

		return value;
	}

	private static DisplayTypesEnum ProcessEffectivitySelect()
	{
		// Rows send 10000 plus their position from 1: sender 10003 toggles row 2. Lower IDs change
		// nothing, and Perform redraws the effectivity page whatever this returns.
		if (m_CurrentSenderId < 10000)
			return DisplayTypesEnum.UNDEFINED;
		RecordsetEffectivities.Select(TalledorServiceBuilder.SenderID - 10000 - 1);
		RecordsetLoads.ResetPosition(TextPadIndexEnum.Effectivity_Selector);
		return DisplayTypesEnum.ERROR;
	}

	/// <summary>
	/// Records where the page was opened from and snapshots the effectivity rows and the current
	/// selection, so CloseEffectPage can restore or compare them. OK is enabled only when the
	/// publication's filter is already ready, so a first choice must be made before it can be
	/// validated.
	/// </summary>
	private static DisplayTypesEnum OpenEffectPage(ServicePageEnum i_FromPage)
	{
		m_OpenEffectFromPage = i_FromPage;
		m_MemoEffectRecordset = new RS_Effectivities(RecordsetEffectivities, false);

		m_MemoSelectedEffect.Clear();
		foreach (string key in MRO_CONTEXT.CurrentEffectivities.Keys)
		{
			m_MemoSelectedEffect.Add(key, MRO_CONTEXT.CurrentEffectivities[key]);
		}

		RecordsetEffectTitle.OkEnable = MRO_CONTEXT.CurrentPublication.EffectFilterReady;
		DisplayManager.DisplayMode = DisplayModesEnum.TEXT;
		RecordsetLoads.ResetPosition(TextPadIndexEnum.Effectivity_Selector);
		return DisplayTypesEnum.EFFECTIVITY_PAGE;
	}

	private static DisplayTypesEnum CloseEffectPage(bool i_Validated)
	{
		// The session preset is cleared on both validate and cancel, so ProcessDbSelect no longer
		// selects it on its own the next time a database opens.
		MRO_CONTEXT.SID_EffectMode = "";
		MRO_CONTEXT.SID_Effect = "";

		BackManager.PushEnabled = false;

		// Cancel puts back the snapshot taken at opening. It returns to the previous page, or to
		// the reader when the page was opened from the document-selection flow.
		if (!i_Validated)
		{
			MRO_CONTEXT.CurrentEffectivities = new Dictionary<string, EFFECTIVITY>(m_MemoSelectedEffect);
			RecordsetEffectivities = new RS_Effectivities(m_MemoEffectRecordset, true);
			RecordsetEffectivities.UpdateDisplay();
			if (m_OpenEffectFromPage != ServicePageEnum.OTHER_SELECT)
				return DisplayTypesEnum.BACK;
			return DisplayTypesEnum.READER;
		}
		else
		{
			// nouveau recordset BakEffectivity (m_MemoEffectRecordset) 
			RS_Effectivities BakEffectivity = new RS_Effectivities(m_MemoEffectRecordset, false);
			// recuperer dans effectivity memo liste des MSN selected
			List<string> SelectedBlkOptions = new List<string>();
			// Validate compares the MSNs of the selected rows before and after. The lists differ
			// when their counts differ or an old MSN is missing from the new list; for example {A,
			// B} and {B, A} are the same, while {A, B} and {A, C} differ.
			foreach (ROW_Effectivity row in BakEffectivity.Rows)
			{
				if (row.Selected)
					SelectedBlkOptions.Add(row.MSN);
			}
			// recuperer dans effectivity courant liste des MSN selected
			List<string> NewSelectedBlkOptions = new List<string>();
			foreach (ROW_Effectivity row in RecordsetEffectivities.Rows)
			{
				if (row.Selected)
					NewSelectedBlkOptions.Add(row.MSN);
			}

			// compare both list  
			bool listHasChanged = false;
			if (SelectedBlkOptions.Count != NewSelectedBlkOptions.Count)
				listHasChanged = true;
			else
			{
				if (SelectedBlkOptions.Count > 0)
				{
					foreach (string blkOption in SelectedBlkOptions)
					{
						if (!NewSelectedBlkOptions.Contains(blkOption))
						{
							listHasChanged = true;
							break;
						}
					}
				}
			}

			// fin compare 

			if (!listHasChanged)
			{
				// An unchanged choice only marks the filter ready and returns, to the previous
				// page or to the document list.
				MRO_CONTEXT.CurrentPublication.EffectFilterReady = true;
				if (m_OpenEffectFromPage != ServicePageEnum.OTHER_SELECT)
					return DisplayTypesEnum.BACK;
				return DisplayTypesEnum.DOC_SELECT;
			}
			else // liste modifiée
			{
				// A changed choice rebuilds the current effectivities from the selected rows,
				// keyed by MSN; each selected row must have a distinct MSN or Add throws.
				MRO_CONTEXT.CurrentEffectivities.Clear();
				foreach (ROW_Effectivity row in RecordsetEffectivities.Rows)
				{
					if (row.Selected)
					{
						MRO_CONTEXT.CurrentEffectivities.Add(row.MSN, new EFFECTIVITY(row.MSN, row.FSN, row.REG));
					}
				}
				if (m_OpenEffectFromPage == ServicePageEnum.OTHER_SELECT)
				{
					MRO_CONTEXT.CurrentPublication.EffectFilterReady = true;
					return DisplayTypesEnum.DOC_SELECT;
				}

				// After a change, ATA_V6 navigation pages clean the back entries that depend on
				// the effectivity before going back; every other case goes back directly.
				if (MRO_CONTEXT.CurrentPublication.Category != DataBaseCategories.ATA_100_S1000D_AIRBUS)
					return DisplayTypesEnum.BACK;

				switch (m_OpenEffectFromPage)
				{
					case ServicePageEnum.NAVIGATION:
					case ServicePageEnum.NAVIGATION_TEXT:
					case ServicePageEnum.NAVIGATION_IMAGE:
					{
						BackManager.EffectChangeCleanup();
						return DisplayTypesEnum.BACK;
					}
					default:
						return DisplayTypesEnum.BACK;
				}
			}
		}
	}

	private static DisplayTypesEnum ProcessOtherSelect()
	{
		MRO_CONTEXT.WordsToHighlight = "";
		AnchorManager.GraphicReferences.Clear();
		// Section rows send their position from 1, so sender 1 reads section 0 of the manual's
		// Others. Manual sections get the "ATA_V6_" prefix and document or repository sections
		// keep their bare type. When nothing holds the section, the type stays empty and the
		// sending page is redrawn.
		int section = TalledorServiceBuilder.SenderID - 1;
		string sectionType = "";
		string sectionKey = "";
		switch (MRO_CONTEXT.CurrentPublication.Category)
		{
			case DataBaseCategories.ATA_100_S1000D_AIRBUS:
			{
				if (MRO_CONTEXT.CurrentManual != null)
					sectionType = "ATA_V6_" + ((MRO_MANUAL) MRO_CONTEXT.CurrentManual).Others[section].Type;
				break;
			}
			case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
			{
				sectionType = MRO_CONTEXT.CurrentPublication.MANUALS.Values.First().Others[section].Type;
				sectionKey = MRO_CONTEXT.CurrentPublication.MANUALS.Values.First().Others[section].Key;
				break;
			}
			case DataBaseCategories.UNDEFINED:
			{
				if (MRO_CONTEXT.CurrentDocument != null)
					sectionType = ((MRO_MANUAL) MRO_CONTEXT.CurrentDocument).Others[section].Type;
				break;
			}
			default:
			{
				if (MRO_CONTEXT.CurrentDocument != null)
					sectionType = ((MRO_MANUAL) MRO_CONTEXT.CurrentDocument).Others[section].Type;
				else if (MRO_CONTEXT.CurrentRepository != null)
					sectionType = ((MRO_MANUAL) MRO_CONTEXT.CurrentRepository).Others[section].Type;
				else if (MRO_CONTEXT.CurrentManual != null)
					sectionType = "ATA_V6_" + ((MRO_MANUAL) MRO_CONTEXT.CurrentManual).Others[section].Type;
				break;
			}
		}

		bool hasTrAlert = false;
		List<Anchor> anchors = new List<Anchor>();
        switch (sectionType)
        {
        	case "":
        	{
        		return DisplayTypesEnum.ERROR;
        	}
			// FOPS_ front-matter sections are each drawn by their own FOPS_DUManager method.
			case "FOPS_LOM":
			{
				return FOPS_DUManager.Display_LOM();
			}
			case "FOPS_FI":
			{
				return FOPS_DUManager.Display_FI();
			}
			case "FOPS_FP":
			{
				return FOPS_DUManager.Display_FP();
			}
			case "FOPS_LEDU":
			{
				return FOPS_DUManager.Display_LEDU();
			}
			case "FOPS_LESS":
			{
				return FOPS_DUManager.Display_LESS();
			}
			case "FOPS_LETR":
			{
				return FOPS_DUManager.Display_LETR();
			}
			case "FOPS_TL":
			{
				return FOPS_DUManager.Display_TL();
			}
			case "FOPS_AAT":
			{
				return FOPS_DUManager.Display_AAT();
			}
			case "FOPS_LEOEB":
			{
				return FOPS_DUManager.Display_LEOEB();
			}
			case "FOPS_LEFCTB":
			{
				return FOPS_DUManager.Display_LEFCTB();
			}
			case "FOPS_LETDU":
			{
				return FOPS_DUManager.Display_LETDU();
			}
			case "FOPS_LEFCB":
			{
				return FOPS_DUManager.Display_LEFCB();
			}
			case "FOPS_LELMB":
			{
				return FOPS_DUManager.Display_LELMB();
			}
			case "FOPS_GSOH":
			{
				return FOPS_DUManager.Display_GSOH("");
			}
			case "FOPS_LAR":
			{
				return FOPS_DUManager.Display_LAR();
			}
		    // External references are anchors whose AdNbr begins with "LETR##", in any case. None
		    // shows the empty-item page, several open the document list, and one opens its PDF
		    // directly.
		    case "S1000D_LETR":
           	// List of external document references
            	foreach (Anchor anchor in AnchorManager.S1000D_GetAnchors(true))
				{
					if(anchor.AdNbr.ToUpperInvariant().StartsWith("LETR##")){
						anchors.Add(anchor);
					}
				}
            	if (anchors.Count == 0)
                    return FrontMatterManager.DisplayEmptyItem(((MRO_MANUAL)MRO_CONTEXT.CurrentRepository).Others[section]);
                RecordsetDocuments.InitFromAnchorsList(anchors);
                if (RecordsetDocuments.Rows.Count > 1)
                    return DisplayTypesEnum.DOC_SELECT;    
				return DisplayDocument(RecordsetDocuments.Rows[0]);
            // Advisory circulars are the anchors labelled exactly "ADVC"; they always open as a
            // list, even when it is empty.
            case "S1000D_LADVC":
            	// List of Highlighted advisory circular
            	foreach (Anchor anchor in AnchorManager.S1000D_GetAnchors(true))
				{
					if(anchor.Label == "ADVC"){
						anchors.Add(anchor);
					}
				}
			
			    RecordsetDocuments.InitFromADVCList(anchors);
        		return DisplayTypesEnum.DOC_SELECT;          	
            case "S1000D_Highlights":
            {
				// Highlights, cargo loading, ground handling and zone sections each draw a new
				// empty data module with a fixed layout, which becomes the current module.
				MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
				return MRO_CONTEXT.CurrentDataModule.Display(MRO_CONTEXT.DB_Requests["S1000D_HIGHLIGHTED_CHAPTERS"], ((MRO_MANUAL)MRO_CONTEXT.CurrentPublication.S1000D_HIGHLIGHTS).DBConnection, true);
			}
			case "S1000D_SBlist":
			{
				RecordsetSearchPage.Mode = "FRONT_MATTER_ENSBLIST";
				return DisplayTypesEnum.SEARCH_PAGE;
            }
            case "S1000D_CCTSupplierList":
            {
				return S1000D_DM.Display_CCTSupplierList();
            }
            case "S1000D_ACC":
            {
				return S1000D_DM.Display_ACC();
			}
			case "S1000D_GLO":
            {
				return S1000D_DM.Display_GLO();
			}
			case "S1000D_CargoLoadingOps":
			{
				MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
				MRO_CONTEXT.CurrentDataModule.LayoutType = S1000D_LayoutType.CargoLoad_Ops;
				MRO_CONTEXT.CurrentDataModule.PrintEnable = true;
                return MRO_CONTEXT.CurrentDataModule.Display();
			}

			case "S1000D_GroundHandlingOps":
			{
				MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
				MRO_CONTEXT.CurrentDataModule.LayoutType = S1000D_LayoutType.Ground_Handling_Ops;
				MRO_CONTEXT.CurrentDataModule.PrintEnable = true;
                return MRO_CONTEXT.CurrentDataModule.Display();
			}

			case "S1000D_ZoneList":
			{
				MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
				MRO_CONTEXT.CurrentDataModule.LayoutType = S1000D_LayoutType.Zone_Ops;
				MRO_CONTEXT.CurrentDataModule.PrintEnable = true;
                return MRO_CONTEXT.CurrentDataModule.Display();
			}

			case "S1000D_FRONT_MATTER":
            {
				return S1000D_DM.Display_FMATR(sectionKey,"","","");
			}

            // The fault table opens the trouble-shooting search with empty fields.
            case "MSTFLTAB":
            case "ATA_V6_MSTFLTAB":
            {
				RecordsetSearchPage.FieldValue_1 = "";
                RecordsetSearchPage.FieldValue_2 = "";
                RecordsetSearchPage.FieldValue_3 = "";
                RecordsetSearchPage.FieldValue_4 = "";
                RecordsetSearchPage.Mode = "TS_SEARCH";
                return DisplayTypesEnum.SEARCH_PAGE;
			}
			case "ATA_V6_HILIGHTS":
			{
				return ATA_V6.TocManager.ProcessTocSelect(-1, false);
			}
			case "ATA_V6_GEN_HILIGHTS":
			{
				return ATA_V6.TocManager.ProcessTocSelect(-2, false);
			}
			// Zoning opens either the zoning search page or the unit keyed by the section,
			// depending on a flag of the current publication.
			case "ATA_V6_ZAC_ZONING":
			case "ATA_V6_ZONING":
			{
				if(MRO_CONTEXT.CurrentPublication.isAirbus == true){
					RecordsetSearchPage.Mode = "FRONT_MATTER_ZONING";
	                return DisplayTypesEnum.SEARCH_PAGE;
				} else {
					return ATA_V6.DuManager.DisplayDU_FromKey(((MRO_MANUAL) MRO_CONTEXT.CurrentManual).Others[section].Key);
				}
			}
			case "ATA_V6_VENDLIST":
			{
				RecordsetSearchPage.Mode = "FRONT_MATTER_VENDLIST";
                return DisplayTypesEnum.SEARCH_PAGE;
            }
            case "ATA_V6_ZAC_ACCLST":
			case "ATA_V6_ACCLST":
			{
				RecordsetSearchPage.Mode = "FRONT_MATTER_ACCLST";
                return DisplayTypesEnum.SEARCH_PAGE;
			}
			case "ATA_V6_SBLIST":
			{
				RecordsetSearchPage.Mode = "FRONT_MATTER_ENSBLIST";
                return DisplayTypesEnum.SEARCH_PAGE;
			}
			case "ATA_V6_COCLIST":
			{
				RecordsetSearchPage.Mode = "FRONT_MATTER_ENCOCLIST";
                return DisplayTypesEnum.SEARCH_PAGE;
			}
			case "ATA_V6_EQIPLIST":
			{
				RecordsetSearchPage.Mode = "FRONT_MATTER_EQIPLIST";
                return DisplayTypesEnum.SEARCH_PAGE;
			}
			case "ATA_V6_EXTWLIST":
			{
				RecordsetSearchPage.Mode = "FRONT_MATTER_EXTWLIST";
                return DisplayTypesEnum.SEARCH_PAGE;
			}
			// External documents are the anchors of the current manual whose AdNbr is "LETR" in
			// any case; none, one or several lead to the same three outcomes as the S1000D list.
			case "ATA_V6_GEN_TRLIST":
			{
				//List of External Documents
                foreach (Anchor anchor in AnchorManager.ATAV6_GetAnchorsByDocument(((MRO_MANUAL) MRO_CONTEXT.CurrentManual).Customer, MRO_CONTEXT.CurrentPublication.Name, ((MRO_MANUAL) MRO_CONTEXT.CurrentManual).Type, ((MRO_MANUAL) MRO_CONTEXT.CurrentManual).RevisionDate, out hasTrAlert))
                	if(anchor.AdNbr.ToUpperInvariant() == "LETR"){
						anchors.Add(anchor);
					}
				if (anchors.Count == 0)
                	return FrontMatterManager.DisplayEmptyItem(((MRO_MANUAL)MRO_CONTEXT.CurrentManual).Others[section]);
                RecordsetDocuments.InitFromAnchorsList(anchors);
            	if (RecordsetDocuments.Rows.Count > 1)
	                return DisplayTypesEnum.DOC_SELECT;
                return DisplayDocument(RecordsetDocuments.Rows[0]);
			}
			case "ATA_V6_ADVCLIST":
			{
				foreach (Anchor anchor in AnchorManager.ATAV6_GetAnchorsByDocument(((MRO_MANUAL) MRO_CONTEXT.CurrentManual).Customer, MRO_CONTEXT.CurrentPublication.Name, ((MRO_MANUAL) MRO_CONTEXT.CurrentManual).Type, ((MRO_MANUAL) MRO_CONTEXT.CurrentManual).RevisionDate, out hasTrAlert))
                	if(anchor.Label.ToUpperInvariant() == "ADVC"){
						anchors.Add(anchor);
					}
				RecordsetDocuments.InitFromADVCList(anchors);
                return DisplayTypesEnum.DOC_SELECT;
			}
			case "ATA_V6_MFM_EMPTY_ITEM":
			{
				return FrontMatterManager.DisplayEmptyItem(((MRO_MANUAL) MRO_CONTEXT.CurrentManual).Others[section]);
			}
			default:
			{
				// Any other section type opens the unit keyed by the section, or redraws the
				// sending page when the manual has no such section.
				if(((MRO_MANUAL) MRO_CONTEXT.CurrentManual).Others.ContainsKey(section))
                {
                	return ATA_V6.DuManager.DisplayDU_FromKey(((MRO_MANUAL) MRO_CONTEXT.CurrentManual).Others[section].Key);
                }
                else
                {
               		return DisplayTypesEnum.ERROR;
                }
			}
		}
	}

	/// <summary>
	/// Copies fields 10 to 13 into the search page so it shows the criteria again, points the
	/// document path at the publication's DATA/CROSS_DATA folder and connects it. The sender then
	/// picks the database request, whose criteria are filled from the fields with '*' mapped to the
	/// wildcard each request expects.
	/// </summary>
	private static DisplayTypesEnum ProcessSearch()
	{
		MRO_CONTEXT.WordsToHighlight = "";
		if (!BackManager.Replay)
			RecordsetLoads.ResetPosition(TextPadIndexEnum.Text_Area_3);
		RecordsetSearchPage.FieldValue_1 = TalledorServiceBuilder.Fields(10);
		RecordsetSearchPage.FieldValue_2 = TalledorServiceBuilder.Fields(11);
		RecordsetSearchPage.FieldValue_3 = TalledorServiceBuilder.Fields(12);
		RecordsetSearchPage.FieldValue_4 = TalledorServiceBuilder.Fields(13);
		RecordsetSearchPage.XMLWrite();

		MRO_CONTEXT.CurrentDocumentType = DocumentTypeEnum.PUBLICATION;
		MRO_CONTEXT.CurrentDocumentPath = Path.Combine(MRO_CONTEXT.CurrentPublication.PublicationRepositoryRoot,
								MRO_CONTEXT.CurrentPublication.Type, "DATA", "CROSS_DATA");
		MRO_CONTEXT.CurrentPublication.Connect();

		switch ((SendersIdEnum)m_CurrentSenderId)
		{
			case SendersIdEnum.OTHER_SELECT_SEARCH_EIN_CROSS_SEARCH:
			{
				MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["EIN_CROSS_SEARCH"];
				bool isFilledField1 = (TalledorServiceBuilder.Fields(10).Trim() != "");
				bool isFilledField2 = (TalledorServiceBuilder.Fields(11).Trim() != "");
				// With both fields empty, error ERROR_1E is shown and the search page is redrawn
				// without a back entry; the other searches use the same check.
				if (!isFilledField1 && !isFilledField2)
				{
					RecordSetError.ShowError(GeneralErrorEnum.ERROR_1E);
					BackManager.PushEnabled = false;
					return DisplayTypesEnum.SEARCH_PAGE;
				}
				request.SetCriteriaFromTextPad();
				// The first field is upper-cased and stripped of '*'. A trailing '*' asks for a
				// family match and anything else an exact one; for example "ab12*" becomes "AB12"
				// with FAMILY.
				string criteria1 = request.Criteria1.ToUpperInvariant();
				request.Criteria1 = criteria1.Replace("*", "");
				if (criteria1.EndsWith("*"))
					request.Criteria3 = "FAMILY";
				else
					request.Criteria3 = "EXACT";
				request.Criteria2 = request.Criteria2.ToUpperInvariant().Replace("*", "");
				MRO_CONTEXT.WordsToHighlight = request.Criteria1.Replace("%", "");
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.OTHER_SELECT_SEARCH_FTXT_SEARCH:
			{
				MRO_DB_REQUEST request = null;
				string field1Value = TalledorServiceBuilder.Fields(10).Trim();
				string field2Value = TalledorServiceBuilder.Fields(11).Trim();
				// Text only, reference only, or both select one of three requests; the reference
				// is also turned into custom criteria, and the text words become the highlight.
				if (field1Value != "")
				{
					if (field2Value != "")
						request = MRO_CONTEXT.DB_Requests["CROSS_SEARCH_BY_FULLTEXT_AND_ATA_REF"];
					else
						request = MRO_CONTEXT.DB_Requests["FULL_TEXT_CROSS_SEARCH"];
				}
				else
				{
					if (field2Value != "")
						request = MRO_CONTEXT.DB_Requests["CROSS_SEARCH_BY_ATA_REF"];
					else
					{
						RecordSetError.ShowError(GeneralErrorEnum.ERROR_1E);
						BackManager.PushEnabled = false;
						return DisplayTypesEnum.SEARCH_PAGE;
					}
				}
				request.ResetCriteria();
				MRO_CONTEXT.WordsToHighlight = field1Value.Replace("*", "");
				if (field1Value != "")
					request.Criteria1 = MRO_DB_REQUEST.FormatFullTextSearchCriteria(field1Value);
				if (field2Value != "")
				{
					request.Criteria2 = field2Value;
					request.CustomCriteria = Recordsets.GetCriteriaFromAtaRef(field2Value);
				}
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.OTHER_SELECT_SEARCH_TXT_SEARCH:
			{
				MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["TEXT_CROSS_SEARCH"];
				request.SetCriteriaFromTextPad();
				request.Criteria1 = MRO_DB_REQUEST.GetCleanedText(request.Criteria1);
				MRO_CONTEXT.WordsToHighlight = request.Criteria1.Replace("*", "");
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.OTHER_SELECT_SEARCH_PART_CROSS_SEARCH:
			{
				MRO_DB_REQUEST request = null;
				// The request depends on which field is filled. The part number is upper-cased
				// with '*' as '%', and is set to "%" when only a text is given. The highlight
				// joins the pieces with '|': "AB*12" searches "AB%12" and highlights "AB|12".
				if (TalledorServiceBuilder.Fields(11).Trim() != "")
					request = MRO_CONTEXT.DB_Requests["PART_CROSS_SEARCH_WITH_TEXT"];
				else if (TalledorServiceBuilder.Fields(10).Trim() != "")
					request = MRO_CONTEXT.DB_Requests["PART_CROSS_SEARCH_WITH_ONLY_PNR"];
				else
					request = MRO_CONTEXT.DB_Requests["PART_CROSS_SEARCH_WITH_NO_PARAMETER"];
				bool isFilledField1 = (TalledorServiceBuilder.Fields(10).Trim() != "");
				bool isFilledField2 = (TalledorServiceBuilder.Fields(11).Trim() != "");

				if (!isFilledField1 && !isFilledField2)
				{
					RecordSetError.ShowError(GeneralErrorEnum.ERROR_1E);
					BackManager.PushEnabled = false;
					return DisplayTypesEnum.SEARCH_PAGE;
				}

				request.SetCriteriaFromTextPad();
				request.Criteria1 = request.Criteria1.ToUpperInvariant().Replace("*", "%");
				if (request.Criteria2 != "")
				{
					request.Criteria2 = MRO_DB_REQUEST.GetCleanedText(request.Criteria2.ToUpperInvariant());
					if (request.Criteria1 == "")
						request.Criteria1 = "%";
				}
				MRO_CONTEXT.WordsToHighlight = request.Criteria1.Replace("%", "|");
				if (request.Criteria2 != "")
				{
					request.Criteria2 = request.Criteria2.Replace("*", "%");
					MRO_CONTEXT.WordsToHighlight = MRO_CONTEXT.WordsToHighlight + "|" + request.Criteria2.Replace("%", "|");
				}
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.OTHER_SELECT_SEARCH_TS_CROSS_SEARCH:
			{
				MRO_DB_REQUEST request = null;
				// The request is chosen from the start of the publication name, with a default
				// request for other names. Each non-empty criterion is appended to the highlight
				// after a '|', so the list starts with '|': "12*" searches "12%" and highlights
				// "|12|".
				if (MRO_CONTEXT.CurrentPublication.Name.ToUpperInvariant().StartsWith("A38"))
					request = MRO_CONTEXT.DB_Requests["CROSS_TS_SEARCH_A380"];
				else if (MRO_CONTEXT.CurrentPublication.Name.ToUpperInvariant().StartsWith("A33") || MRO_CONTEXT.CurrentPublication.Name.ToUpperInvariant().StartsWith("A34"))
					request = MRO_CONTEXT.DB_Requests["CROSS_TS_SEARCH_LR"];
				else if (MRO_CONTEXT.CurrentPublication.Name.ToUpperInvariant().StartsWith("A32") || MRO_CONTEXT.CurrentPublication.Name.ToUpperInvariant().StartsWith("A31"))
					request = MRO_CONTEXT.DB_Requests["CROSS_TS_SEARCH_SA"];
				else
					request = MRO_CONTEXT.DB_Requests["CROSS_TS_SEARCH_FRMFIM"];
				request.SetCriteriaFromTextPad();
				MRO_CONTEXT.WordsToHighlight = "";
				if (request.Criteria1 != "")
				{
					request.Criteria1 = request.Criteria1.Replace("*", "%");
					MRO_CONTEXT.WordsToHighlight = MRO_CONTEXT.WordsToHighlight + "|" + request.Criteria1.Replace("%", "|");
				}
				if (request.Criteria2 != "")
				{
					request.Criteria2 = MRO_DB_REQUEST.FormatFullTextSearchCriteria(request.Criteria2);
					MRO_CONTEXT.WordsToHighlight = MRO_CONTEXT.WordsToHighlight + "|" + request.Criteria2.Replace("*", "");
				}
				if (request.Criteria3 != "")
				{
					request.Criteria3 = request.Criteria3.Replace("*", "%");
					MRO_CONTEXT.WordsToHighlight = MRO_CONTEXT.WordsToHighlight + "|" + request.Criteria3.Replace("%", "|");
				}
				if (request.Criteria4 != "")
				{
					request.Criteria4 = request.Criteria4.Replace("*", "%");
					MRO_CONTEXT.WordsToHighlight = MRO_CONTEXT.WordsToHighlight + "|" + request.Criteria4.Replace("%", "|");
				}
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.OTHER_SELECT_SEARCH_GOTO_ZONE:
			{
				// Field 10 is looked up as a zone link. When found, its pictures are listed and
				// the first opened in the document view; otherwise the search page stays, off the
				// back stack.
				if (Recordsets.SelectLink(TalledorServiceBuilder.Fields(10).Trim(), "ZONE"))
				{
					Recordsets.GetPicturesList();
					Recordsets.OpenFirstPicture();
					return DisplayTypesEnum.ATA_DU;
				}
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.SEARCH_PAGE;
			}
			case SendersIdEnum.FRONT_MATTER_VENDLIST:
			{
				MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_VENDLIST"];
				request.ResetCriteria();
				request.SetCriteriaFromTextPad();
				// Trailing '*' are trimmed, inner '*' become '%' and one '%' is appended: "AB*C*"
				// becomes "AB%C%". For two of the publication flags a leading V (or %V) is removed
				// and Criteria4 set to "V", so "V12*" is searched as "12%".
				request.Criteria1 = request.Criteria1.TrimEnd('*').Replace("*", "%") + "%";
				request.Criteria2 = request.Criteria2.TrimEnd('*').Replace("*", "%") + "%";
				request.Criteria3 = request.Criteria3.TrimEnd('*').Replace("*", "%") + "%";
				if(MRO_CONTEXT.CurrentPublication.isEmbraer || MRO_CONTEXT.CurrentPublication.isBoeing){
					if(request.Criteria1.ToUpperInvariant().StartsWith("V")){
						request.Criteria1 = request.Criteria1.Substring(1);
					} else if(request.Criteria1.ToUpperInvariant().StartsWith("%V")){
						request.Criteria1 = "%" + request.Criteria1.Substring(2);
					}
            		request.Criteria4 = "V";
				}
				MRO_CONTEXT.WordsToHighlight = "";
				MRO_CONTEXT.CurrentDocumentType = DocumentTypeEnum.ONLY_XML;
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.FRONT_MATTER_EQIPLIST:
			{
				MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_EQIPLIST"];
				bool isFilledField1 = (TalledorServiceBuilder.Fields(10).Trim() != "");
				bool isFilledField2 = (TalledorServiceBuilder.Fields(11).Trim() != "");
				bool isFilledField3 = (TalledorServiceBuilder.Fields(12).Trim() != "");
				if (!isFilledField1 && !isFilledField2 && !isFilledField3)
				{
					RecordSetError.ShowError(GeneralErrorEnum.ERROR_1E);
					BackManager.PushEnabled = false;
					return DisplayTypesEnum.SEARCH_PAGE;
				}
				request.ResetCriteria();
				request.SetCriteriaFromTextPad();
				// Fields 1 and 2 match a prefix and field 3 any part, with doubled '%' collapsed:
				// an empty field 1 gives "%", and "*abc*" in field 3 gives "%abc%".
				request.Criteria1 = request.Criteria1.TrimEnd('*').Replace("*", "%") + "%";
				request.Criteria1 = request.Criteria1.Replace("%%", "%");
				request.Criteria2 = request.Criteria2.TrimEnd('*').Replace("*", "%") + "%";
				request.Criteria2 = request.Criteria2.Replace("%%", "%");
				request.Criteria3 = "%" + request.Criteria3.Trim('*').Replace("*", "%") + "%";
				request.Criteria3 = request.Criteria3.Replace("%%", "%");
				MRO_CONTEXT.WordsToHighlight = "";
				MRO_CONTEXT.CurrentDocumentType = DocumentTypeEnum.ONLY_XML;
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.FRONT_MATTER_EXTWLIST:
			{
				MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_EXTWLIST"];
				bool isFilledField1 = (TalledorServiceBuilder.Fields(10).Trim() != "");
				bool isFilledField2 = (TalledorServiceBuilder.Fields(11).Trim() != "");
				bool isFilledField3 = (TalledorServiceBuilder.Fields(12).Trim() != "");
				if (!isFilledField1 && !isFilledField2 && !isFilledField3)
				{
					RecordSetError.ShowError(GeneralErrorEnum.ERROR_1E);
					BackManager.PushEnabled = false;
					return DisplayTypesEnum.SEARCH_PAGE;
				}
				request.ResetCriteria();
				request.SetCriteriaFromTextPad();
				// Leading and trailing '*' are trimmed and '%' appended, so "*abc" searches
				// "abc%".
				request.Criteria1 = request.Criteria1.Trim('*').Replace("*", "%") + "%";
				request.Criteria2 = request.Criteria2.Trim('*').Replace("*", "%") + "%";
				request.Criteria3 = request.Criteria3.Trim('*').Replace("*", "%") + "%";
				MRO_CONTEXT.WordsToHighlight = "";
				MRO_CONTEXT.CurrentDocumentType = DocumentTypeEnum.ONLY_XML;
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.FRONT_MATTER_MSTFLTAB:
			{
				MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_MSTFLTAB"];
				string field1 = TalledorServiceBuilder.Fields(10).Trim();
				// The first field is passed as typed and the other three with '*' as '%'; nothing
				// else is added.
				string field2 = TalledorServiceBuilder.Fields(11).Trim().Replace("*", "%");
				string field3 = TalledorServiceBuilder.Fields(12).Trim().Replace("*", "%");
				string field4 = TalledorServiceBuilder.Fields(13).Trim().Replace("*", "%");
				if (field1 == "" && field2 == "" && field3 == "" && field4 == "")
				{
					RecordSetError.ShowError(GeneralErrorEnum.ERROR_1E);
					BackManager.PushEnabled = false;
					return DisplayTypesEnum.SEARCH_PAGE;
				}
				request.ResetCriteria();
				request.Criteria1 = field1;
				request.Criteria2 = field2;
				request.Criteria3 = field3;
				request.Criteria4 = field4;
				MRO_CONTEXT.WordsToHighlight = "";
				MRO_CONTEXT.CurrentDocumentType = DocumentTypeEnum.ONLY_XML;
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.FRONT_MATTER_ACCLST:
			{
				MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_ACCLST"];
				request.ResetCriteria();
				request.SetCriteriaFromTextPad();
				// Leading and trailing '*' are trimmed and '%' appended, so "A1*" searches "A1%";
				// no check for empty fields is made here.
				request.Criteria1 = request.Criteria1.Trim('*') + "%";
				MRO_CONTEXT.WordsToHighlight = "";
				MRO_CONTEXT.CurrentDocumentType = DocumentTypeEnum.ONLY_XML;
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.FRONT_MATTER_ENSBLIST:
			{
				MRO_DB_REQUEST request = null;
				// The request is chosen from the publication flags, the Type of the current
				// document (AIPC, SSM or WDM, SRM) and the publication Program. Criteria1 matches
				// a prefix and Criteria2 any part.
				if (MRO_CONTEXT.CurrentPublication.isEmbraer)
					request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_ENSBLIST_EMBRAER"];
				else
				{
					if (MRO_CONTEXT.CurrentPublication.isBoeing)
					{
						switch(((MRO_MANUAL) MRO_CONTEXT.CurrentDocument).Type)
						{
							case "AIPC":
								request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_ENSBLIST_BOEING_AIPC"];
								break;
							case "SSM":
							case "WDM":
								request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_ENSBLIST_BOEING_SSM_WDM"];
								break;
							default:
								request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_ENSBLIST_BOEING"];
								break;
						}
					}
					else if(((MRO_MANUAL) MRO_CONTEXT.CurrentDocument).Type == "SRM")
					{
						switch(MRO_CONTEXT.CurrentPublication.Program)
						{
							case ProgramEnum.BOEING_B777_SRCTR:
							case ProgramEnum.BOEING_B787:
								request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_ENSBLIST_SRM_SA_LR"];
								break;
							case ProgramEnum.BOEING_MD_80_ALL_MODELS_AND_MD_90:
								request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_ENSBLIST_SRM_DD"];
								break;
							default:
								request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_ENSBLIST"];
								break;
						}
					}
					else
						request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_ENSBLIST"];
				}
				request.ResetCriteria();
				request.SetCriteriaFromTextPad();
				request.Criteria1 = request.Criteria1.TrimEnd('*').Replace("*", "%") + "%";
				request.Criteria2 = "%" + request.Criteria2.Trim('*').Replace("*", "%") + "%";
				MRO_CONTEXT.WordsToHighlight = "";
				MRO_CONTEXT.CurrentDocumentType = DocumentTypeEnum.ONLY_XML;
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			case SendersIdEnum.FRONT_MATTER_ENCOCLIST:
			{
				MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["FRONT_MATTER_ENCOCLIST"];
				request.ResetCriteria();
				request.SetCriteriaFromTextPad();
				// Criteria1 gets '%' appended and Criteria2 is wrapped in '%', with every '*'
				// turned into '%'.
				request.Criteria1 = request.Criteria1.Replace("*", "%") + "%";
				request.Criteria2 = "%" + request.Criteria2.Replace("*", "%") + "%";
				MRO_CONTEXT.WordsToHighlight = "";
				MRO_CONTEXT.CurrentDocumentType = DocumentTypeEnum.ONLY_XML;
				request.Perform();
				return DisplayTypesEnum.CROSS_SOLR_SEARCH;
			}
			default:
				// Any other sender shows error ERROR_0F and redraws the sending page.
				RecordSetError.ShowError(GeneralErrorEnum.ERROR_0F);
				return DisplayTypesEnum.UNDEFINED;
		}
	}

	private static DisplayTypesEnum DisplayDocument(ROW_Document i_Descriptor)
	{		
		// The title joins the type with the effectivity when the row has one, and with the name
		// otherwise. The file shown is the one returned by WRandomizer.RandomizeRessource for the
		// working directory and transaction. A PDF view is never pushed.
		if(i_Descriptor.Effect ==""){
			RecordsetPdfViewer.Title = i_Descriptor.Type + " - " + i_Descriptor.Name;
		}else{
			RecordsetPdfViewer.Title = i_Descriptor.Type + " - " + i_Descriptor.Effect;
		}
		RecordsetPdfViewer.PdfFileName = WRandomizer.RandomizeRessource(i_Descriptor.RootName, TalledorServiceBuilder.WorkingDir, TalledorServiceBuilder.TransacID, ".pdf");
		RecordsetPdfViewer.XMLWrite();
		BackManager.PushEnabled = false;
		return DisplayTypesEnum.PDF_VIEWER;
	}

	private static DisplayTypesEnum DisplayAttachedDocument(Anchor i_Anchor)
	{
		RecordsetPdfViewer.Title = i_Anchor.AdNbr + " - " + i_Anchor.Subject;
		// Only the first object attached to the anchor is shown; an anchor without objects throws
		// and is caught by Perform.
		RecordsetPdfViewer.PdfFileName = WRandomizer.RandomizeRessource (i_Anchor.AnchoredObjectsList[0].FilePath, TalledorServiceBuilder.WorkingDir, TalledorServiceBuilder.TransacID, ".pdf");
		RecordsetPdfViewer.XMLWrite();
		BackManager.PushEnabled = false;
		return DisplayTypesEnum.PDF_VIEWER;
	}

	private static bool ProcessMCMUpdate(string i_ProcessName)
	{
		// Only in connected mode. Without a catalog check file the parameters are reloaded and
		// nothing is locked. A time that cannot be read is replaced by a date far in the future,
		// so neither the lock nor the warning fires. Returns true only after a full catalog sync.
		if (TalledorContext.ExecutionMode != ExecutionModes.Connected)
			return false;

		string file = Path.Combine(MRO_CONTEXT.MCMctrDir, "MCM_CATALOG_CHECK.ctr");
		if (!File.Exists(file))
		{
			RecordsetDatabasesParams.Init();
			return false;
		}
		DateTime utcCtr = new DateTime(2099, 12, 31, 0, 0, 0);
		if (!DateTime.TryParse(File.ReadAllText(file), out utcCtr))
			utcCtr = new DateTime(2099, 12, 31, 0, 0, 0);
		
		// Past TABLET_LOCKED days (30 by default) after the check time, error ERROR_3E is shown
		// and every publication is dropped; for example 40 days after the check the device is
		// locked.
		if (DateTime.UtcNow > utcCtr.AddDays(MCMV2.MCMContext.XmlIntParam("TABLET_LOCKED", 30)))
		{
			RecordSetError.ShowError(GeneralErrorEnum.ERROR_3E);
			
			MRO_CONTEXT.CurrentPubicationID = -1;
			MRO_CONTEXT.Publications.Clear();
			RecordsetDatabasesParams.Init();
			BackManager.Init();

			return false;
		}

		if(MRO_CONTEXT.Publications.Count == 0)
			MRO_CONTEXT.InitDataBases();
		// Past BASE_VALIDITY_WARNING days, every page except the error page warns with ERROR_3D
		// and the number of whole days since the check.
		if ((i_ProcessName != "ERROR_MANAGEMENT") && DateTime.Now > utcCtr.AddDays(MCMV2.MCMContext.XmlIntParam("BASE_VALIDITY_WARNING", 30)))
		{
			MRO_CONTEXT.LockDeviceDelay = ((int)(DateTime.UtcNow - utcCtr).TotalDays).ToString();
			RecordSetError.ShowError(GeneralErrorEnum.ERROR_3D);
		}
		RecordsetDatabasesParams.Init();
		// While a download is pending the sync is not finalized and the control file is kept, so
		// the check runs again on the next reader page.
		if (File.Exists(Path.Combine(MRO_CONTEXT.WorkingDir, "MCM_PENDING_DOWNLOAD.ctr")))
			return false;

		// The databases are closed before the catalog sync is finalized; the check and build
		// control files are then removed and the publications reloaded with none current.
		MRO_CONTEXT.CloseAllDataBases();
		MCMV2.MCMCatalogDb.FinalizeCatalogFullSync(MRO_CONTEXT.PathConfigFile);
		File.Delete(file);
		if (File.Exists(MCMV2.MCMManagement.ControlToBuildFile))
			File.Delete(MCMV2.MCMManagement.ControlToBuildFile);

		MRO_CONTEXT.CurrentPubicationID = -1;
		MRO_CONTEXT.InitDataBases();
		RecordsetDatabasesParams.Init();

		if (MRO_CONTEXT.Publications.Count == 0)
		{
			if (MRO_CONTEXT.DocPortalRoot == "" 
			    || !Directory.Exists(MRO_CONTEXT.DocPortalRoot) || Directory.GetFiles(MRO_CONTEXT.DocPortalRoot, "*.pdf", SearchOption.AllDirectories).Length == 0)
				RecordSetError.ShowMessage("WARNING", "NO PUBLICATION AVAILABLE\\nUse Action Menu and switch in Connected Mode");
		}

		// The anchors, the back stack and the reader texts are rebuilt after the reload, so none
		// of them keeps data from the databases before the sync.
		AnchorManager.LoadTrTnAnchors();

		BackManager.Init();
		RecordsetIHM.Init();

		// The all-updated marker is removed once the sync is finalized; a failed delete is only
		// traced and does not change the result.
		string fileMcmUpToDate = Path.Combine(MRO_CONTEXT.WorkingDir, "MCM_ALL_UPDATED.ctr");
		if (File.Exists(fileMcmUpToDate))
		{
			try
			{
				File.Delete(fileMcmUpToDate);
			}
			catch (Exception e)
			{
				WTrace.ERROR("MRO_CORE::MRO_CONTEXT::ProcessMCMUpdate", e.ToString());
			}
		}
		return true;
	}

	/// <summary>
	/// Builds the final XML from the services added, saves it under the output file name the
	/// builder holds, and then disposes the builder, so nothing may be added after this call within
	/// the same request.
	/// </summary>
	private static void FlushService()
	{
		TalledorServiceBuilder.BuildFinalService();
		TalledorServiceBuilder.FinalService.Save(TalledorServiceBuilder.OutputFileName);
		TalledorServiceBuilder.Dispose();

	}
	#endregion
}
}
