/*
 * Per-instance logger with its own file listener, kept out of the shared Trace.Listeners
 * collection. Config may set the header title, header text and UTC timestamps before Init. Init
 * writes the header to the file and opens the listener; after that, LOG, WARNING and ERROR filter
 * by Level and write through Write. Console and file output are exclusive: with the console
 * enabled, entries go only to the console and the file receives just the Init header. The list
 * overloads repeat one message once per source.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace TALLEDOR.WRTL
{
    public class WTrace2
    {
        private string m_InitTitle = "INIT";
        /// <summary>
        /// Default header text for Init is the current process name, until Config replaces it.
        /// </summary>
        private string m_InitMsg = Process.GetCurrentProcess().ProcessName;
        private bool m_IsValid;
        private bool m_ConsoleEnabled;
        private WTraceLevelEnum m_Level;
        /// <summary>
        /// When true, headers use UTC instead of local time.
        /// </summary>
        private bool m_UtcFormat;
        private String m_OutLogFile = "";
        private TextWriterTraceListener m_listener = null;

        #region "properties"
        public bool IsValid { get { return m_IsValid; } }
        public bool ConsoleEnabled { get { return m_ConsoleEnabled; } }
        public WTraceLevelEnum Level { get { return m_Level; } set { m_Level = value; } }

        /// <summary>
        /// Only acts when Init wrote the file; a console-only or uninitialised logger has no
        /// listener to close.
        /// </summary>
        public void Close()
        {

            if (!m_IsValid)
            {
                return;
            }
            m_listener.Flush();
            m_listener.Close();
        }
        #endregion

        /// <summary>
        /// Affects only headers built after the call, so it must come before Init for the startup
        /// header to use it.
        /// </summary>
        public void Config(String i_InitTitle, String i_InitMsg, bool i_UtcFormat)
        {
            m_InitTitle = i_InitTitle;
            m_InitMsg = i_InitMsg;
            m_UtcFormat = i_UtcFormat;
        }

        /// <summary>
        /// The header is first appended through File.AppendAllText, and the named listener is
        /// created on the same path only on success. A failure leaves m_listener null and file
        /// output off.
        /// </summary>
        public void Init(WTraceLevelEnum i_Level, string i_OutLogFile, bool i_ConsoleEnabled, string i_InitMsg = null)
        {
            m_Level = i_Level;
            string l_Msg = "";
            l_Msg = GetTraceHeader(m_InitTitle, m_InitMsg) + "\r\n   *** LOG INITIALIZATION DONE ***\r\nLog Level set to [" + m_Level.ToString() + "]";
            
            try
            {
                string mLogDirectory = Path.GetDirectoryName(i_OutLogFile);
                if (!String.IsNullOrEmpty(mLogDirectory) && !Directory.Exists(mLogDirectory))
                {
                    Directory.CreateDirectory(mLogDirectory);
                }
                File.AppendAllText(i_OutLogFile, l_Msg);
                m_IsValid = true;
            }
            catch (Exception exc)
            {
                m_IsValid = false;
                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.WriteLine("ERROR : Log File [" + i_OutLogFile+"]");
                Console.ForegroundColor = ConsoleColor.Gray;
                Console.WriteLine("   " + exc.Message);
            }
            if (m_IsValid)
            {
                m_OutLogFile = i_OutLogFile;
                m_listener = new TextWriterTraceListener(i_OutLogFile,i_OutLogFile);
            }

            m_ConsoleEnabled = i_ConsoleEnabled;
            if (m_ConsoleEnabled)
            {
                Console.ForegroundColor = ConsoleColor.Cyan;
                Console.WriteLine(l_Msg);
            }
        }

        /// <summary>
        /// Each source gets its own entry with the same message, in list order, and each passes
        /// through the level check.
        /// </summary>
        public void LOG(List<string> i_Source, string i_Message = "")
        {
            foreach (string l_src in i_Source)
            {
                LOG(l_src, i_Message);
            }
        }

        public void LOG(string i_Source, string i_Message = "")
        {
            if (m_Level < WTraceLevelEnum.LOG)
            {
                return;
            }
            Write("HIST", ConsoleColor.Green, i_Source, i_Message);
        }

        public void WARNING(string i_Source, string i_Message = "")
        {
            if (m_Level < WTraceLevelEnum.WARNING)
            {
                return;
            }
            Write("WARNING", ConsoleColor.Yellow, i_Source, i_Message);
        }

        public void WARNING(List<string> i_Source, string i_Message = "")
        {
            foreach (string l_src in i_Source)
            {
                WARNING(l_src, i_Message);
            }
        }
        public void ERROR(List<string> i_Source, string i_Message = "")
        {
            foreach (string l_src in i_Source)
            {
                ERROR(l_src, i_Message);
            }
        }


        /// <summary>
        /// Unlike the static logger, this ERROR records no last-error fields.
        /// </summary>
        public void ERROR(string i_Source, string i_Message = "")
        {
            if (m_Level < WTraceLevelEnum.ERROR)
            {
                return;
            }
            Write("ERROR", ConsoleColor.Red, i_Source, i_Message);
        }

        #region ("private functions")

        /// <summary>
        /// With the console enabled, only the console is written: the header in the given colour,
        /// then the message in grey. Otherwise the file listener is written and flushed if Init
        /// succeeded, and nothing is written before a successful Init. Exceptions are swallowed.
        /// </summary>
        private void Write(string i_Mode, ConsoleColor i_HeaderColor, string i_Source, string i_Message)
        {
            try
            {
                string l_header = GetTraceHeader(i_Mode, i_Source);
                if (i_Message != "")
                {
                    l_header += " ==>";
                }
                if (m_ConsoleEnabled)
                {
                    Console.ForegroundColor = i_HeaderColor;
                    Console.WriteLine(l_header);
                    Console.ForegroundColor = ConsoleColor.Gray;
                    if (i_Message != "")
                    {
                        Console.WriteLine(i_Message);
                    }
                }
                else
                {
                    if (m_IsValid)
                    {
                        m_listener.WriteLine(l_header);
                        if (i_Message != "")
                        {
                            m_listener.WriteLine(i_Message);
                        }
                        m_listener.Flush();
                    }

                }

            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Same shape as the static logger's header, but with a space between the brackets, for
        /// example "[HIST] [Main]".
        /// </summary>
        private string GetTraceHeader(string i_Mode, string i_Source)
        {
            if(m_UtcFormat)
            {
                return "\r\n" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + i_Mode + "] [" + i_Source + "]";
            }
            return "\r\n" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + i_Mode + "] [" + i_Source + "]";
        }
        #endregion

    }
}
