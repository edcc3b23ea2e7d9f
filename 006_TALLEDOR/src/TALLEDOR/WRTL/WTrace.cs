/*
 * Static, process-wide logger built on System.Diagnostics.Trace. Init writes a header to the log
 * file and registers file and console listeners in the shared Trace.Listeners collection. LOG,
 * WARNING and ERROR each check the current Level, then write a timestamped header and the message
 * to every listener registered there. ERROR also records its source and message before the level
 * check. Close flushes and closes every registered listener. Each Init call adds more listeners,
 * so calling it again duplicates output.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace TALLEDOR.WRTL
{
    public class WTrace
    {
        private static bool m_IsValid = false;
        private static bool m_ConsoleEnabled = false;
        private static WTraceLevelEnum m_Level = WTraceLevelEnum.NONE;

        /// <summary>
        /// Public fields set by every ERROR call before the level check, so they hold the last
        /// reported error even when it was not written.
        /// </summary>
        public static string m_lastSourceError = "";
        public static string m_lastSourceMsg = "";


        #region "properties"
        public static bool IsValid { get { return m_IsValid; } }
        public static bool ConsoleEnabled { get { return m_ConsoleEnabled; } }
        public static WTraceLevelEnum Level { get { return m_Level; } set { m_Level = value; } }
        #endregion


        #region "Public functions"

        /// <summary>
        /// The header is first appended to the file directly, creating the directory when the path
        /// has one. A file listener is added only if that works, so an unwritable path leaves
        /// output to the console and any other listeners. The console listener is added regardless
        /// of what happened with the file.
        /// </summary>
        public static void Init(WTraceLevelEnum i_Level, String i_OutLogFile, bool i_ConsoleEnabled)
        {
            m_Level = i_Level;
            string l_Msg = GetTraceHeader("INIT", "MCMTrace::Init") + "\r\n   *** LOG INITIALIZATION DONE ***\r\nLog Level set to [" + m_Level.ToString() + "]";
            try
            {
                string mLogDirectory = Path.GetDirectoryName(i_OutLogFile);
                if (!string.IsNullOrEmpty(mLogDirectory) && !Directory.Exists(mLogDirectory))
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
                Console.WriteLine("WARNING : Log File [" + i_OutLogFile + "] Access Denied");
                Console.ForegroundColor = ConsoleColor.Gray;
                Console.WriteLine("   " + exc.Message);
            }
            if (m_IsValid)
            {
                Trace.Listeners.Add(new TextWriterTraceListener(i_OutLogFile));
            }

            m_ConsoleEnabled = i_ConsoleEnabled;
            if (m_ConsoleEnabled)
            {
                Console.ForegroundColor = ConsoleColor.Cyan;
                Console.WriteLine(l_Msg);
                Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));
            }
        }

        public static void LOG(string i_Source, string i_Message = "")
        {
            // Written only when Level is at or above LOG. WARNING and ERROR use the same
            // comparison, so the enum's order decides which categories pass.
            if (m_Level < WTraceLevelEnum.LOG)
            {
                return;
            }
            Write("HIST", ConsoleColor.Green, i_Source, i_Message);
        }


        public static void WARNING(string i_Source, string i_Message = "")
        {
            if (m_Level < WTraceLevelEnum.WARNING)
            {
                return;
            }
            Write("WARNING", ConsoleColor.Yellow, i_Source, i_Message);
        }

        public static void ERROR(string i_Source, string i_Message = "")
        {
            m_lastSourceError = i_Source;
            m_lastSourceMsg = i_Message;
            if (m_Level < WTraceLevelEnum.ERROR)
            {
                return;
            }
            Write("ERROR", ConsoleColor.Red, i_Source, i_Message);
        }


        /// <summary>
        /// Writes to every listener in Trace.Listeners, including any registered outside this
        /// class. The colour is set around the header only and matters only for the console
        /// listener. A non-empty message adds " ==&gt;" to the header and is written on its own
        /// line. Any exception is swallowed, so logging does not throw to the caller.
        /// </summary>
        private static void Write(string i_Mode, ConsoleColor i_HeaderColor, string i_Source, string i_Message)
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
                    foreach (var l_Listener in Trace.Listeners)
                    {
                        ((TraceListener)l_Listener).WriteLine(l_header);
                    }
                    Console.ForegroundColor = ConsoleColor.Gray;
                }
                else
                {
                    foreach (var l_Listener in Trace.Listeners)
                    {
                        ((TraceListener)l_Listener).WriteLine(l_header);
                    }
                }
                if (i_Message != "")
                {
                    foreach (var l_Listener in Trace.Listeners)
                    {
                        ((TraceListener)l_Listener).WriteLine(i_Message);
                    }
                }
                foreach (var l_Listener in Trace.Listeners)
                {
                    ((TraceListener)l_Listener).Flush();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Does nothing when the file could not be written in Init, even if a console listener was
        /// added. Otherwise it flushes and closes every registered listener.
        /// </summary>
        public static void Close()
        {
            if (!m_IsValid)
            {
                return;
            }
            foreach (var l_Listener in Trace.Listeners)
            {
                ((TraceListener)l_Listener).Flush();
                ((TraceListener)l_Listener).Close();
            }
        }
        #endregion

        /// <summary>
        /// Starts with a line break so each entry begins on a new line: a local timestamp with
        /// milliseconds, then for example "[ERROR][Load]".
        /// </summary>
        private static string GetTraceHeader(string i_Mode, string i_Source)
        {
            return "\r\n" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + i_Mode + "][" + i_Source + "]";
        }
    }
}
