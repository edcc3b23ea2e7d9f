/*
 * Loads, imports and exports job-card lists for the current user as XML files under
 * MRO_CONTEXT.JobCardsPath. Init first builds every folder path from the service user, device and
 * group, then reads the config file to pick a Supervisor, Leader or Mechanic role, and then loads
 * the job cards through the matching recordset or XML reader. The paths, the role and the file
 * timestamps live in static fields that Import, CloseList and the export methods reuse, so Init
 * must run with initpath true before any of them. A list whose first card has close status counts
 * as empty.
 */
namespace MRO.CORE
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.XPath;
    using System;

    public static class job_UpdateManager
    {
		private static string ImportFile = "";
		/// <summary>
		/// Write time of the file loaded during an Import; Import proceeds only when it is later
		/// than ImportFileBaseDateModif.
		/// </summary>
		private static DateTime ImportFileDateModif = new DateTime();
		/// <summary>
		/// Write time of InputXMLpath, taken by a non-import Init, which serves as the baseline
		/// that later imports are compared with.
		/// </summary>
		private static DateTime ImportFileBaseDateModif = new DateTime();
        private static string UserName = "User";
        private static string DeviceName = "Anonymous";
		public static string GroupNumber = "0";
		public static string Group = "Group" + GroupNumber;
        public static string Login = Group + "_" + UserName + "_" + DeviceName;

        private static string Configfile = "";

        public static enumJobUserType JobUserType = enumJobUserType.NoType;

        private static string InputGroupFolder = "";
        private static string InputUserFolder = "";
        public static string InputXMLpath = "";

        private static string workingUserFolder = "";
		public static string workingUserXmlpath = "";

		public static string ExportBaseFolder = "";
        private static string ExportUserFolder = "";
        private static string ExportChefFolder = "";
		private static string ExportSuperviseurFolder="";
		private static string ExportExpertHelpFoler="";
        private static string ExportValidationFolder = "";
		public static string exportUserXML = "";

		/// <summary>
		/// Set by each export method just before GetExportFileName, which reads it to choose the
		/// file-name pattern.
		/// </summary>
		private static enumJobUserType ExportType;

		/// <summary>
		/// InitPath appends to this list on every call and never clears it, and createDirectory
		/// creates each entry.
		/// </summary>
		public static List<string> pathList = new List<string>();

		#region UserType
		/// <summary>
		/// Supervisor entries are searched before Leader entries, so a user named in both lists
		/// gets Supervisor. A user named in neither list gets Mechanic. The comparison is an exact,
		/// case-sensitive match on the userName attribute.
		/// </summary>
		private static void SetUserType()
		{
			XPathDocument doc = new XPathDocument(Configfile);
			XPathNavigator nav = doc.CreateNavigator();

			XPathNodeIterator iter = nav.Select("//Supervisor");
			for (int i = 0; i < iter.Count; i++)
			{
				// The iterator starts before the first node, so MoveNext is called before each
				// Current is read.
				iter.MoveNext();
				string a = iter.Current.GetAttribute("userName", "");
				if (UserName == a)
				{
					JobUserType = enumJobUserType.Supervisor;
					return;
				}
			}
			iter = nav.Select("//Leader");
			for (int i = 0; i < iter.Count; i++)
			{
				iter.MoveNext();
				string a = iter.Current.GetAttribute("userName", "");
				if (UserName == a)
				{
					JobUserType = enumJobUserType.Leader;
					return;
				}
			}
			JobUserType = enumJobUserType.Mechanic;
		}
		#endregion
		#region Init
		/// <summary>
		/// Returns false when the config file is missing, when any path or config step throws, or
		/// when the role's load fails. When initpath is false, the current JobUserType is kept, so
		/// a NoType user skips loading and returns true.
		/// </summary>
		public static bool Init(List<JobCard> i_JobCardList, bool initpath = true, bool import = false)
		{
			if (initpath)
			{
				try
				{
					InitPath();
					if (File.Exists(Configfile))
					{
						createDirectory();
						SetUserType();
					}
					else
					{
						return false;
					}
				}
				catch (Exception)
				{
					return false;
				}
			}
			// The role decides the source. Supervisors and Leaders load through their recordsets
			// starting at index 0, and Mechanics read job cards into i_JobCardList.
			switch (JobUserType)
			{
				case enumJobUserType.Supervisor:
					Recordsets.RecordsetJobcardsAircraft.Init();
					try
					{
						Recordsets.RecordsetJobcardsAircraft.SelectAircraft(0);
					}
					catch (Exception)
					{
						return false;
					}
					break;
				case enumJobUserType.Leader:
					Recordsets.RecordsetJobcardsLeader.Init();
					try
					{
						Recordsets.RecordsetJobcardsLeader.SelectUser(0);
					}
					catch (Exception)
					{
						return false;
					}
					break;
				case enumJobUserType.Mechanic:
					try
					{
                        // This is the first of three fallbacks. Reading with an empty path
                        // succeeds only when the working file is taken as ImportFile.
                        Job_XMLContoller.readFinalXML(i_JobCardList, "");
                        ImportFile = workingUserXmlpath;
                    }
					catch (Exception)
					{
						try
						{
							// If that read throws, the input file is read as a final-format XML,
							// and the result is written with toFinalXML so a working copy exists
							// for the next run.
							Job_XMLContoller.readFinalXML(i_JobCardList, InputXMLpath);
                            Job_XMLContoller.toFinalXML(i_JobCardList, "");
                            ImportFile = InputXMLpath;
                        }
						catch (Exception)
						{
							try
							{
                                // The last attempt reads the input as a base-format XML. If this
                                // also throws, Init fails.
                                Job_XMLContoller.readInputBaseXML(i_JobCardList, InputXMLpath);
                                Job_XMLContoller.toFinalXML(i_JobCardList, "");
                                ImportFile = InputXMLpath;
                            }
							catch (Exception)
							{
								return false;
							}
						}
					}
					break;
			}
			// Paths are rebuilt now that the list is loaded, so the supervisor folder can include
			// the current card's AircraftREG, and that folder is made.
			if (initpath)
			{
				InitPath();
				createDirectory();
			}
			// Import passes import true, so the baseline date stays at the value from the last
			// full Init.
			if (!import)
			{
				ImportFileBaseDateModif = File.GetLastWriteTimeUtc(InputXMLpath);
			}
			return true;
		}

		#endregion
		#region Path
		/// <summary>
		/// On an iPad user agent, the account is fixed to group 0 and Login "Connected@Ipad". That
		/// gives an input file of Input/Group0/Connected@Ipad/JobCards_Input.xml under the
		/// job-cards path.
		/// </summary>
		private static void InitPath()
		{
			if (TALLEDOR.WRTL.TalledorServiceBuilder.UserAgent.Contains("ipad"))
			{
				UserName = "Connected";
				DeviceName = "Ipad";
				GroupNumber = "0";
				Group = "Group" + GroupNumber;
				Login = UserName + "@" + DeviceName;
			}
			else
			{
				UserName = TALLEDOR.WRTL.TalledorServiceBuilder.UserName;
				DeviceName = TALLEDOR.WRTL.TalledorServiceBuilder.DeviceName;
				GroupNumber = TALLEDOR.WRTL.TalledorServiceBuilder.Usergroup.ToString();
				Group = "Group" + GroupNumber;
				Login = UserName + "@" + DeviceName;
			}
            // A DCF that names no user or device keeps the built-in demo account.
            if (String.IsNullOrEmpty(UserName) && String.IsNullOrEmpty(DeviceName))
            {
                UserName = "UserDemo";
                DeviceName = "DeviceDemo";
                Login = UserName + "@" + DeviceName;
            }
            string ConfigFolder = Path.Combine(MRO_CONTEXT.JobCardsPath, "Config");
			Configfile = Path.Combine(MRO_CONTEXT.JobCardsPath, "Config", "JobCardsUsersConfig.xml");

            InputGroupFolder = Path.Combine(MRO_CONTEXT.JobCardsPath, "Input", Group);
			InputUserFolder = Path.Combine(InputGroupFolder, Login);
            InputXMLpath = Path.Combine(InputUserFolder, "JobCards_Input.xml");

			pathList.Add(InputUserFolder);

			// The working folder and its file are keyed by UserUUID rather than Login. For
			// example, UUID "u1" in group 0 gives Working/u1/u1_Group0.xml.
			workingUserFolder = Path.Combine(MRO_CONTEXT.JobCardsPath, "Working", TALLEDOR.WRTL.TalledorServiceBuilder.UserUUID);
			workingUserXmlpath = Path.Combine(workingUserFolder, TALLEDOR.WRTL.TalledorServiceBuilder.UserUUID + "_" + Group + ".xml");

			pathList.Add(workingUserFolder);
			
			ExportBaseFolder = Path.Combine(MRO_CONTEXT.JobCardsPath, "Export");
			// The supervisor folder adds the current card's AircraftREG only when the list already
			// holds cards. This is why Init calls InitPath a second time after loading.
			if (Recordsets.RecordsetJobcards.JobCardList.Count > 0)
			{
				ExportSuperviseurFolder = Path.Combine(ExportBaseFolder, "Supervisor", Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].AircraftREG);
			}
			else
			{
				ExportSuperviseurFolder = Path.Combine(ExportBaseFolder, "Supervisor");
			}
            ExportChefFolder = Path.Combine(ExportBaseFolder,"Team Leader", Group, Login);
            ExportUserFolder = Path.Combine(ExportBaseFolder,"Mechanic",Group, Login);
			ExportExpertHelpFoler = Path.Combine(ExportBaseFolder, "Expert", Login);
            ExportValidationFolder = Path.Combine(ExportBaseFolder,"Validation", Group);

			pathList.Add(ExportSuperviseurFolder);
			pathList.Add(ExportChefFolder);
			pathList.Add(ExportUserFolder);
            pathList.Add(ExportExpertHelpFoler);
            pathList.Add(ExportValidationFolder);
			
			pathList.Add(ConfigFolder);
		}
		
		
		/// <summary>
		/// Any exception ends the loop silently, so folders later in pathList are not created in
		/// that call.
		/// </summary>
		private static void createDirectory()
		{
			try
			{
				foreach (string path in pathList)
				{
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
				}
			}
			catch (Exception)
			{}
		}
		#endregion
		#region Import
		/// <summary>
		/// Importing is refused unless the list is currently closed. The list is cleared, then
		/// reloaded with Init without rebuilding paths. The reload is kept only if it succeeded and
		/// ImportFile is newer than the baseline date. Otherwise an error is shown, and CloseList
		/// resets to the empty state.
		/// </summary>
		public static void Import()
		{
			if (Recordsets.RecordsetJobcards.JobCardList[0].Statut != enumStatutJobcard.close)
			{
				Recordsets.RecordSetError.ShowError(GeneralErrorEnum.JobCardImportImpossible, "", "");
				return;
			}
			Recordsets.RecordsetJobcards.Clean();
			bool aGoodInit = job_UpdateManager.Init(Recordsets.RecordsetJobcards.JobCardList, false, true);
			ImportFileDateModif = File.GetLastWriteTimeUtc(ImportFile);

			if ((DateTime.Compare(ImportFileBaseDateModif,ImportFileDateModif) < 0) & aGoodInit)
			{
				Recordsets.RecordsetMasterPage.JobNotif = true;
				Recordsets.RecordsetMasterPage.XMLWrite();
				Recordsets.RecordsetJobcards.Update();
			}
			else
			{
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.JobCardImporterror, "", "");
				CloseList();
				return;
			}
		}
        public static void ImportTask()
        {
            // This copies the text of the current attachment of the current card into the text
            // recordset and saves it.
            Recordsets.RecordsetText.Rows = Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].AttachList[Recordsets.RecordsetJobcards.Current_Attachment].AttachText;
            Recordsets.RecordsetText.XMLWrite();
        }
		#endregion
		#region Close
		/// <summary>
		/// Failure to delete the working file is ignored. The list is then reset to two
		/// close-status placeholder cards with index 0 current, which is the state that Import
		/// requires and that the export methods treat as empty.
		/// </summary>
		public static void CloseList()
		{
			try
			{
				File.Delete(workingUserXmlpath);
			}
			catch
			{}
			Recordsets.RecordsetMasterPage.JobNotif = false;
			Recordsets.RecordsetJobcards.Clean();
			Recordsets.RecordsetJobcards.JobCardList.Add(new JobCard(enumStatutJobcard.close));
			Recordsets.RecordsetJobcards.JobCardList.Add(new JobCard(enumStatutJobcard.close));
			Recordsets.RecordsetJobcards.Current_Jobcard = 0;
			Recordsets.RecordsetJobcards.XMLWrite();
			Recordsets.RecordsetMasterPage.XMLWrite();
		}
		#endregion
		#region Export
		/// <summary>
		/// This returns the Type of the first publication that has an effectivity whose ACN equals
		/// the registration. It returns an empty string when none matches.
		/// </summary>
		public static string GetJobcardBase(string aircraft_reg)
		{
			foreach (KeyValuePair<int, DATABASE> a in MRO_CONTEXT.Publications)
			{
				DATABASE test = a.Value;
				foreach (KeyValuePair<string, EFFECTIVITY> kvp in test.Effectivities)
				{
					if (kvp.Value.ACN == aircraft_reg)
					{
						return test.Type;
					}
				}
			}
			return "";
		}
		/// <summary>
		/// On every match, CurrentEffectivities is cleared and refilled with one entry. After the
		/// loop it therefore holds only the last match, and it is left unchanged when nothing
		/// matches.
		/// </summary>
		public static void SetJobcardEffectivities(string aircraft_reg)
		{
			foreach (KeyValuePair<int, DATABASE> kvp in MRO_CONTEXT.Publications)
			{
				DATABASE test = kvp.Value;
				foreach (KeyValuePair<string, EFFECTIVITY> kvp2 in test.Effectivities)
				{
					EFFECTIVITY a = kvp2.Value;
					if (a.ACN == aircraft_reg)
					{
						MRO_CONTEXT.CurrentEffectivities.Clear();
						MRO_CONTEXT.CurrentEffectivities.Add(a.MSNBR, new EFFECTIVITY(a.MSNBR, a.CEC, a.ACN));
					}
				}
			}
		}
		#region Save
		private static string GetExportFileName()
		{
			switch (ExportType)
			{
				case enumJobUserType.Supervisor:
					return Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].AircraftREG + "_" + Login +".xml";
				case enumJobUserType.Leader:
					return "JCS_" + Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].AircraftREG + "_" + Login + "_[" + DateTime.Now.ToString("yyyy-MM-dd (HH.mm.ss)") +"].xml";
				case enumJobUserType.Mechanic:
					return "JCS_" + Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].AircraftREG + "_" + Login + "_[" + DateTime.Now.ToString("yyyy-MM-dd (HH.mm.ss)") + "].xml";
			}
			return "JCS_" + Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].AircraftREG + "_" + Login + "_[" + DateTime.Now.ToString("yyyy-MM-dd (HH.mm.ss)") +"].xml";
		}
		/// <summary>
		/// Only files directly in the folder are deleted. A missing folder or a locked file ends
		/// the loop silently.
		/// </summary>
		private static void CleanDirectory(string directoryPath)
        {
			try
			{
				foreach (string file in Directory.GetFiles(directoryPath))
				{
					File.Delete(file);
				}
			}
			catch
			{}
        }
		/// <summary>
		/// After this call, exportUserXML holds the supervisor path, because each step overwrites
		/// it.
		/// </summary>
		public static void Export()
		{
			ExportUser();
            ExportTeamLeader();
			ExportSuperviseur();
		}
		
		private static void ExportUser()
		{
			ExportType = enumJobUserType.Mechanic;
			exportUserXML = Path.Combine(ExportUserFolder, GetExportFileName());
			
			if (Recordsets.RecordsetJobcards.JobCardList[0].Statut == enumStatutJobcard.close)
			{
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.JobCardListVide, "", "");
				return;
			}

			Job_XMLContoller.toFinalXML(Recordsets.RecordsetJobcards.JobCardList, exportUserXML);
        }
		private static void ExportSuperviseur()
		{
			ExportType = enumJobUserType.Supervisor;
			exportUserXML = Path.Combine(ExportSuperviseurFolder, GetExportFileName());
			
			if (Recordsets.RecordsetJobcards.JobCardList[0].Statut == enumStatutJobcard.close)
			{
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.JobCardListVide, "", "");
				return;
			}

            Job_XMLContoller.toSuperviseurXML(Recordsets.RecordsetJobcards.JobCardList, exportUserXML);
        }
        /// <summary>
        /// The folder is emptied first, so only the newest leader file remains. The leader export
        /// is a byte copy of the working XML, so that file must already exist.
        /// </summary>
        private static void ExportTeamLeader()
		{
			try
			{
	            CleanDirectory(ExportChefFolder);
			}
			catch
			{}
			ExportType = enumJobUserType.Leader;
			exportUserXML = Path.Combine(ExportChefFolder, GetExportFileName());

			if (Recordsets.RecordsetJobcards.JobCardList[0].Statut == enumStatutJobcard.close)
			{
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.JobCardListVide, "", "");
				return;
			}

            // Overwrite is allowed, although the timestamped name normally makes it a new file.
            File.Copy(workingUserXmlpath,exportUserXML,true);
        }
		
        
		private static void ExportValidation()
		{
			try
			{
	            CleanDirectory(ExportValidationFolder);
				// This deletes whichever file the previous export wrote, because exportUserXML
				// still holds that path.
				File.Delete(exportUserXML);
			}
			catch
			{}
			ExportType = enumJobUserType.NoType;
			exportUserXML = Path.Combine(ExportValidationFolder, GetExportFileName());

			if (Recordsets.RecordsetJobcards.JobCardList[0].Statut == enumStatutJobcard.close)
			{
				Recordsets.RecordSetError.ShowError(GeneralErrorEnum.JobCardListVide, "", "");
				return;
			}

			Job_XMLContoller.toFinalXML(Recordsets.RecordsetJobcards.JobCardList, exportUserXML);
		}
		/// <summary>
		/// The expert folder is keyed by Login only, without the group, and is emptied before the
		/// new file is written.
		/// </summary>
		public static void ExportHelpExpert()
        {
            try
            {
                CleanDirectory(ExportExpertHelpFoler);
            }
            catch
            { }
            ExportType = enumJobUserType.NoType;
            exportUserXML = Path.Combine(ExportExpertHelpFoler, GetExportFileName());

            if (Recordsets.RecordsetJobcards.JobCardList[0].Statut == enumStatutJobcard.close)
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.JobCardListVide, "", "");
                return;
            }
            Job_XMLContoller.toFinalXML(Recordsets.RecordsetJobcards.JobCardList, exportUserXML);
        }
		#endregion
		#endregion
    }
}
