/*
 * Runs the document processing each time a DCF marker file is written and closed in the client's
 * watched directory. The marker is deleted, the DCF is loaded into the service builder, and the
 * context is initialized and history options are read until initialization succeeds. The process
 * manager then runs, an optional history record is written, and a "READY" marker in the SER
 * directory signals completion.
 */
using System;
using System.IO;
using System.Xml;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;

using Com.Torvodor.Whisplib;

namespace SmarterPriroro.App.ANDROID
{
    public class TalledorObserver : FileObserver
    {

		public const string HIST_CSV_FILE_NAME = "RECORDING.his";
        public const string HIST_DB_FILE_NAME  = "RECORDING.db3";

        private string m_HistCsvFile = "";
        private string m_HistDbFile  = "";
		private bool m_HistEnabled = false;

        private string m_WorkingDir = "";

        private TalledorClient m_Client;
        private bool m_InitDone = false;
        private MRO.CORE.GeneralErrorEnum m_InitError;

        /// <summary>
        /// Watches only CloseWrite events in the client's FileObserverDCF directory.
        /// </summary>
        public TalledorObserver(TalledorClient i_Client, string i_Workingdir ) : base(i_Client.FileObserverDCF, FileObserverEvents.CloseWrite)
        {
            m_Client = i_Client;
            m_WorkingDir = i_Workingdir;
        }

        public override void OnEvent(FileObserverEvents e, string file)
        {
            if (file == "FileObserverDCF.txt")
			{
                // The marker is deleted before processing, so a later write of it triggers a new
                // run.
                File.Delete(Path.Combine(m_Client.FileObserverDCF, file));
                DCFReady();
				XmlDocument xmlDoc = new XmlDocument();
                // Loading the output throws if it is not well-formed XML, and then READY is never
                // written.
                xmlDoc.Load(TALLEDOR.WRTL.TalledorServiceBuilder.OutputFileName);
                string xml = File.ReadAllText(TALLEDOR.WRTL.TalledorServiceBuilder.OutputFileName);
                xmlDoc.LoadXml(xml);
                File.WriteAllText(Path.Combine(m_Client.FileObserverSER, "FileObserverSER.txt"), "READY");
            }
        }

        private void DCFReady()
        {
            DateTime l_Start = DateTime.Now;

			TALLEDOR.WRTL.TalledorDCF l_DCF = new TALLEDOR.WRTL.TalledorDCF(m_Client.Dcf);
			TALLEDOR.WRTL.TalledorServiceBuilder.SetContext(l_DCF, m_WorkingDir);
			
			// Initialization repeats on every event until Initialize returns INIT_THEMIS_DONE, so
			// the history options are re-read on each attempt too.
			if (!m_InitDone)
			{				
                DateTime dt = DateTime.Now;
				MRO.CORE.MRO_CONTEXT.isDPIReady = false;
				m_InitError = MRO.CORE.MRO_CONTEXT.Initialize(l_DCF.TransacID, m_WorkingDir);
                if (m_InitError == MRO.CORE.GeneralErrorEnum.INIT_THEMIS_DONE)
					m_InitDone = true;
				MRO.ProcessManager.InitError = m_InitError;
					
				// Historisation
				if (TALLEDOR.WRTL.TalledorContext.ParamBool("HistEnable"))
				{
					m_HistEnabled = true;
					// History files sit beside RootStorage. For example, "/sdcard/talledor/data"
					// gives "/sdcard/talledor/RECORDING.his".
					m_HistCsvFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(TALLEDOR.WRTL.TalledorContext.Param("RootStorage"))), HIST_CSV_FILE_NAME);
				}
				else
				{
					switch (TALLEDOR.WRTL.TalledorContext.Param("HistEnable").ToUpperInvariant())
					{
						case "CSV":
						case "TXT":
						case "TEXT":
							m_HistEnabled = true;
							m_HistCsvFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(TALLEDOR.WRTL.TalledorContext.Param("RootStorage"))), HIST_CSV_FILE_NAME);
							break;
						case "DB3":
						case "DB":
							m_HistEnabled = true;
							m_HistDbFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(TALLEDOR.WRTL.TalledorContext.Param("RootStorage"))), HIST_DB_FILE_NAME);
							break;
						case "ALL":
						case "BOTH":
						case "FULL":	
							m_HistEnabled = true;
							m_HistCsvFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(TALLEDOR.WRTL.TalledorContext.Param("RootStorage"))), HIST_CSV_FILE_NAME);
							m_HistDbFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(TALLEDOR.WRTL.TalledorContext.Param("RootStorage"))), HIST_DB_FILE_NAME);
							break;
					}
				}
			}
			
			DateTime l_Setup = DateTime.Now;

			MRO.CORE.EventRecord l_Event = null;
			// The event is built from the DCF before ClearAllServices empties the builder's
			// context.
			if (m_HistEnabled)
				l_Event = new MRO.CORE.EventRecord(TALLEDOR.WRTL.TalledorServiceBuilder.DCF);

			//	Clear Context		
			TALLEDOR.WRTL.TalledorServiceBuilder.ClearAllServices();

			//	Process		
			MRO.ProcessManager.Perform(-1);

			// Called on every run. When history is off, the event is null and both paths are
			// empty.
			MRO.CORE.EventRecord.HistoryWrite(l_Event, m_HistCsvFile, m_HistDbFile);
        }
    }
}
