/*
 * Builds the notification content pushed through an RtNotification for each stage of fetching and
 * building a publication list, from connecting and downloading through to ready, plus error
 * states. Every public method follows the same sequence under a lock on m_Notif.sc:
 * createNotificationFile, one picture call for id 4222, label calls for ids 5555, 5556, 5557,
 * 6000, 6001, 6002 and 5558 in that order, then closeAndPushNotifications. Because each state
 * writes the full id set, no id keeps a value from an earlier state in what this class sends, and
 * the states can be called in any order. The only data kept between calls is the download
 * animation text.
 */
namespace MCMV2
{
    /// <summary>
    /// One instance wraps one RtNotification. The two animation strings are static, however, so two
    /// instances showing downloads at the same time advance the same dots.
    /// </summary>
    public class mcm_notification
    {
        /// <summary>
        /// Created once in the constructor and never replaced. Its sc member is the object every
        /// public method locks before writing, so the create, add and push calls of two threads on
        /// the same instance do not interleave.
        /// </summary>
        private readonly RtNotification m_Notif;

        /// <summary>
        /// Passed as the last argument of the picture call and of the 5558 label whenever they also
        /// receive 150000 or 150001. States that pass 0 there pass "" or "NONE" instead.
        /// </summary>
        private const string PROCESS_NAME = "FUNCTION";

        /// <summary>
        /// Icon names given to the picture call. Standby is used by Synchronized and
        /// CheckCatalogInProgress. Progess is used by the start-up and download states and by a
        /// non-confirmable DataUpdating. Finish is used by DataReady, MultiInstanceDetected and a
        /// confirmable DataUpdating. Error is used by NotAuthorized and Error.
        /// </summary>
        private const string ICON_Standby  = "MCM_Standby.apx";
        private const string ICON_Progess  = "MCM_Progress.apx";
        private const string ICON_Finish  = "MCM_Finish.apx";
        private const string ICON_Error  = "MCM_Error.apx";

        private int m_Counter;
        private int m_Modulo = 10;

        /// <summary>
        /// Padding and dots placed around the downloading text. ReadyToDownload resets them to
        /// three spaces and three dots, and DownloadInProgress grows both by one character per call
        /// before wrapping back to three. The effect is that the text moves right while its trail
        /// of dots lengthens.
        /// </summary>
        static string    m_ProgressAnimBefore = "   ";
        static string    m_ProgressAnimAfter = "...";

        /// <summary>
        /// Hands all three arguments straight to RtNotification. Nothing else is set up, so any
        /// method can be the first one called.
        /// </summary>
        public mcm_notification(string src, string path, bool multiproc)
        {
            m_Notif = new RtNotification(src, path, multiproc);
        }

        /// <summary>
        /// Blank state: the picture call passes false, false, 0 and "NONE", and every label gets a
        /// single space with its flag false.
        /// </summary>
        public void ClearAllNotif()
        {
            lock (m_Notif.sc)
            {
                // When createNotificationFile returns false, the method returns inside the lock
                // without pushing anything, so this state is silently skipped. Every other method
                // handles that result the same way.
                if (!m_Notif.createNotificationFile()) return;

                // Even the blank state names the Progress icon, but with both flags false.
                m_Notif.addPictureParameters(4222, ICON_Progess, false, false, 0, "NONE");
                m_Notif.addLabelTextParameters(5555, " ", false, 100, 100, "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5556, " ", false, 100, 100, "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5557, " ", false, 100, 100, "000000000", "",         false, 0,      "");

                m_Notif.addLabelTextParameters(6000, " ", false, 100, 100, "000000000", "255255255", false, 0,      "");
                m_Notif.addLabelTextParameters(6001, " ", false, 100, 100, "000000000", "127127125", false, 0,      "");
                m_Notif.addLabelTextParameters(6002, " ", false, 100, 100, "000000000", "000255000", false, 0,      "");
                m_Notif.addLabelTextParameters(5558, " ", false, 100, 100, "000000000", "",         false, 0,      "NONE");
                m_Notif.closeAndPushNotifications();
            }
        }
        /// <summary>
        /// Start-of-connection state: two visible lines of text, with ids 5557 and 6000 to 6002
        /// given empty text.
        /// </summary>
        public void Initializing()
        {
            lock(m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                m_Notif.addPictureParameters(4222, ICON_Progess, true, true, 150000, PROCESS_NAME);
                m_Notif.addLabelTextParameters(5555, "Trying to connect MCM Server.",    true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5556, "Please wait ...",                  true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5557, "",                                false, 100, 100,  "000000000", "",         false, 0,      "");

                m_Notif.addLabelTextParameters(6000, "",                               false, 100, 100,   "000000000", "255255255", false, 0,      "");
                m_Notif.addLabelTextParameters(6001, "",                               false, 100, 100,   "000000000", "127127125", false, 0,      "");
                m_Notif.addLabelTextParameters(6002, "",                               false, 100, 100,   "000000000", "000255000", false, 0,      "");
                // 5558 keeps the text "Build Data" with its flag false but still receives 150001
                // and PROCESS_NAME. Initializing, NotAuthorized and Synchronized all send this
                // identical 5558 call.
                m_Notif.addLabelTextParameters(5558, "Build Data",                      false, 100, 100,  "000000000", "",         true,  150001, PROCESS_NAME);
                m_Notif.closeAndPushNotifications();
            }
        }
        /// <summary>
        /// Uses the same ids and flags as Initializing, but with the Error icon and the
        /// not-enrolled text.
        /// </summary>
        public void NotAuthorized()
        {
            lock (m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                m_Notif.addPictureParameters(4222, ICON_Error, true, true, 150000, PROCESS_NAME);
                m_Notif.addLabelTextParameters(5555, "This device is not enrolled.",             true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5556, "Please check with your administrator",     true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5557, "",                                        false, 100, 100,  "000000000", "",         false, 0,      "");

                m_Notif.addLabelTextParameters(6000, "",                                       false, 100, 100,   "000000000", "255255255", false, 0,      "");
                m_Notif.addLabelTextParameters(6001, "",                                       false, 100, 100,   "000000000", "127127125", false, 0,      "");
                m_Notif.addLabelTextParameters(6002, "",                                       false, 100, 100,   "000000000", "000255000", false, 0,      "");
                m_Notif.addLabelTextParameters(5558, "Build Data",                              false, 100, 100,  "000000000", "",         true,  150001, PROCESS_NAME);
                m_Notif.closeAndPushNotifications();
            }
        }
        /// <summary>
        /// Idle state after a completed check: Standby icon and a single visible line.
        /// </summary>
        public void Synchronized()
        {
            lock(m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                m_Notif.addPictureParameters(4222, ICON_Standby, true, true, 150000, PROCESS_NAME);
                m_Notif.addLabelTextParameters(5555, "Your Publication List is up to date",  true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5556, "",                                    false, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5557, "",                                    false, 100, 100,  "000000000", "",         false, 0,      "");

                m_Notif.addLabelTextParameters(6000, "",                                   false, 100, 100,   "000000000", "255255255", false, 0,      "");
                m_Notif.addLabelTextParameters(6001, "",                                   false, 100, 100,   "000000000", "127127125", false, 0,      "");
                m_Notif.addLabelTextParameters(6002, "",                                   false, 100, 100,   "000000000", "000255000", false, 0,      "");
                m_Notif.addLabelTextParameters(5558, "Build Data",                          false, 100, 100,  "000000000", "",         true,  150001, PROCESS_NAME);
                m_Notif.closeAndPushNotifications();
            }
        }
        /// <summary>
        /// 5558 gets no text, with 0 and an empty name in place of 150001 and PROCESS_NAME, as in
        /// ReadyToDownload and CheckDownloadInProgress.
        /// </summary>
        public void CheckCatalogInProgress()
        {
            lock(m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                m_Notif.addPictureParameters(4222, ICON_Standby, true, true, 150000, PROCESS_NAME);
                m_Notif.addLabelTextParameters(5555, "Checking for updates.",          true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5556, "Please wait ...",                 true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5557, "",                                false, 100, 100,  "000000000", "",         false, 0,      "");

                m_Notif.addLabelTextParameters(6000, "",                                false, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(6001, "",                                false, 100, 100,  "000000000", "127127125", false, 0,      "");
                m_Notif.addLabelTextParameters(6002, "",                                false, 100, 100,  "000000000", "000255000", false, 0,      "");
                m_Notif.addLabelTextParameters(5558, "",                                false, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.closeAndPushNotifications();
            }
        }
        /// <summary>
        /// Shows the first download frame before any chunk counts are known.
        /// </summary>
        public void ReadyToDownload(string i_Msg)
        {
            lock(m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                // Resetting here means the first DownloadInProgress call afterwards shows four
                // dots, whatever an earlier download left in the static strings.
                m_ProgressAnimBefore = "   ";
                m_ProgressAnimAfter = "...";

                m_Notif.addPictureParameters(4222, ICON_Progess, true, true, 150000, PROCESS_NAME);
                // Built from the two static strings, so the text starts with three spaces.
                // DownloadInProgress writes the same line with the grown strings.
                m_Notif.addLabelTextParameters(5555, m_ProgressAnimBefore + "Downloading the Publication List " + m_ProgressAnimAfter, true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5556, "Note: In the meantime you can still use the application.",                        true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5557, "",                                                                                false, 100, 100,  "000000000", "",         false, 0,      "");

                m_Notif.addLabelTextParameters(6000, " ",                                                                               false, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(6001, " ",                                                                               false, 100, 100,  "000000000", "127127125", false, 0,      "");
                m_Notif.addLabelTextParameters(6002, " ",                                                                               false, 100, 100,  "000000000", "000255000", false, 0,      "");
                m_Notif.addLabelTextParameters(5558, " ",                                                                               false, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.closeAndPushNotifications();
            }
        }

        /// <summary>
        /// Called repeatedly during a download. Each call advances the animation by one step,
        /// recomputes the percentage from the chunk counts and rewrites the rate line.
        /// </summary>
        public void DownloadInProgress(long totalchunks ,long nbchunks, int nbfiles, int debit)
        {
            lock(m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                string              debittxt = "";
                // A negative debit leaves the rate line empty. Otherwise the custom format "# ###"
                // puts a space before the last three digits, so 1234 shows as "1 234 KB/Sec". The
                // \P in the verbatim literal is sent as a backslash followed by P.
                if (debit>=0)       debittxt = @"Data Transfer \P " + debit.ToString("# ###") + " KB/Sec";

                
                // Computed in floating point, truncated by the int cast and capped at 100. For
                // example, 37 of 120 chunks gives 30.83 and so 30, while 130 of 120 gives 100.
                int                 percent = System.Math.Min((int)((float)nbchunks * 100d / ((float)totalchunks)),100);
                // The check uses the length before appending. Starting from three dots, successive
                // calls show 4, 5, 6, 7 and 8 dots; the call that finds 8 resets to 3. The cycle
                // therefore repeats every six calls, with the leading spaces growing in step.
                if (m_ProgressAnimAfter.Length>=8)
                {
                    m_ProgressAnimBefore = "   ";
                    m_ProgressAnimAfter = "...";
                }
                else
                {
                    m_ProgressAnimBefore = m_ProgressAnimBefore + " ";
                    m_ProgressAnimAfter = m_ProgressAnimAfter + ".";
                }

                m_Notif.addPictureParameters(4222, ICON_Progess, true, true, 150000, PROCESS_NAME);
                m_Notif.addLabelTextParameters(5555, m_ProgressAnimBefore + "Downloading the Publication List " + m_ProgressAnimAfter, true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5556, "Note: In the meantime you can still use the application.",                        true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5557, debittxt,                                                                          false, 100, 100,  "000000000", "",         false, 0,      "");

                m_Notif.addLabelTextParameters(6000, percent.ToString() + "%",                                                              true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(6001, " ",                                                                                   true, 100, 100,  "000000000", "127127125", false, 0,      "");
                // Only 6002 receives percent instead of 100 in its fourth argument, so that
                // element follows the download while 6001 stays at 100. 6000 carries the same
                // value as text.
                m_Notif.addLabelTextParameters(6002, " ",                                                                                   true, percent, 100,  "000000000", "000255000", false, 0,      "");
                m_Notif.addLabelTextParameters(5558, "Build Data",                                                                          false, 100,100,  "000000000", "255000000", true,  150001, PROCESS_NAME);
                m_Notif.closeAndPushNotifications();
            }
        }
        /// <summary>
        /// Shown once the chunks are in: fixed at "100 %", with 6001 and 6002 at 100 and 5558
        /// cleared.
        /// </summary>
        public void CheckDownloadInProgress()
        {
            lock(m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                m_Notif.addPictureParameters(4222, ICON_Progess, true, true, 150000, PROCESS_NAME);
                m_Notif.addLabelTextParameters(5555, "Verifying what has been downloaded",                                              true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5556, "Please wait ...",                                                                 true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5557, "",                                                                                false, 100, 100,  "000000000", "",         false, 0,      "");

                m_Notif.addLabelTextParameters(6000, "100 %",                                                                           true, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(6001, " ",                                                                               true, 100, 100,  "000000000", "127127125", false, 0,      "");
                m_Notif.addLabelTextParameters(6002, " ",                                                                               true, 100, 100,  "000000000", "000255000", false, 0,      "");
                m_Notif.addLabelTextParameters(5558, "",                                                                                false, 100, 100,  "000000000", "",         false, 0,      "");
                m_Notif.closeAndPushNotifications();
            }
        }

        /// <summary>
        /// Build-finished state: Finish icon and three visible lines. 5558 is made visible as
        /// "UPDATE" with 150001 and PROCESS_NAME; it is the element the 5556 text tells the user to
        /// click.
        /// </summary>
        public void DataReady()
        {
            lock(m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                m_Notif.addPictureParameters(4222, ICON_Finish, true, true, 150000, PROCESS_NAME);
   
                m_Notif.addLabelTextParameters(5555, "Publication List successfully built!", true, 100, 100,           "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5556, @"Click the “UPDATE” button to complete this action.",  true, 100, 100,           "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(5557, "This may take several minutes.",          true, 100, 100,           "000000000", "",         false, 0,      "");

                m_Notif.addLabelTextParameters(6000, @"100 %",                                  true, 100, 100,           "000000000", "",         false, 0,      "");
                m_Notif.addLabelTextParameters(6001, " ",                                       true, 100, 100,           "000000000", "127127125", false, 0,      "");
                m_Notif.addLabelTextParameters(6002, " ",                                       true, 100, 100,           "000000000", "000255000", false, 0,      "");

                m_Notif.addLabelTextParameters(5558, "UPDATE",                                  true, 100,  100,          "255255255", "018047089", true,  150001,  PROCESS_NAME);
                m_Notif.closeAndPushNotifications();
            }
        }

        /// <summary>
        /// Same ids, flags and action arguments as DataReady. The text instead asks the user to
        /// close other windows, 5558 reads "RETRY", and the first and third lines pass different
        /// strings in their sixth argument.
        /// </summary>
        public void MultiInstanceDetected()
        {
            lock(m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                m_Notif.addPictureParameters(4222, ICON_Finish, true, true, 150000, PROCESS_NAME);
       
                m_Notif.addLabelTextParameters(5555, @"More than one priroRo Browser windows detected",                  true, 100, 100,          "255000000",  "", false, 0, "");
                m_Notif.addLabelTextParameters(5556, @"Close any other windows, then click the “RETRY” button to complete this action.", true, 100, 100,          "000000000",  "", false, 0, "");
                m_Notif.addLabelTextParameters(5557, "NB: This may take several minutes.",  true, 100, 100,           "255165000",  "", false, 0, "");

                m_Notif.addLabelTextParameters(6000, @"100 %",                              true, 100, 100,           "000000000",  "", false, 0, "");
                m_Notif.addLabelTextParameters(6001, " ",                                   true, 100, 100,           "000000000",  "127127125", false, 0, "");
                m_Notif.addLabelTextParameters(6002, " ",                                   true, 100, 100,           "000000000",  "000255000", false, 0, "");

                m_Notif.addLabelTextParameters(5558, "RETRY",                               true, 100, 100,          "000255255",  "018047089", true, 150001, PROCESS_NAME);
                m_Notif.closeAndPushNotifications();
            }
        }
        /// <summary>
        /// i_ConfirmEnabled picks one of two variants. True uses the Finish icon and passes true as
        /// 5558's flag; false uses the Progress icon and passes false. Both variants keep the
        /// "UPDATE" text with 150001 and PROCESS_NAME.
        /// </summary>
        public void DataUpdating(bool i_ConfirmEnabled)
        {
            lock(m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                if (i_ConfirmEnabled)
                    m_Notif.addPictureParameters(4222, ICON_Finish, true, true, 150000, PROCESS_NAME);
                else
                    m_Notif.addPictureParameters(4222, ICON_Progess, true, true, 150000, PROCESS_NAME);
       
                // The verbatim literal sends \n as a backslash followed by n, not as a line-break
                // character.
                m_Notif.addLabelTextParameters(5555, @"Publication List is under construction.\nBe aware it can take several minutes!",true, 100, 100,  "000000000", "", false, 0, "");
                m_Notif.addLabelTextParameters(5556, "Please wait, do not close priroRo Browser.",  true, 100, 100,           "255000000", "", false, 0, "");
                m_Notif.addLabelTextParameters(5557, "Note: In the meantime you can still use the application.",  true, 100, 100,           "000000000", "", false, 0, "");

                m_Notif.addLabelTextParameters(6000, @"CHECKING",                          true, 100, 100,           "000000000", "255255255", false, 0, "");
                m_Notif.addLabelTextParameters(6001, " ",                                   true, 100, 100,           "000000000", "127127125", false, 0, "");
                m_Notif.addLabelTextParameters(6002, " ",                                   true, 100, 100,           "000000000", "255255000", false, 0, "");

                if (i_ConfirmEnabled)
                    m_Notif.addLabelTextParameters(5558, "UPDATE",                          true, 100, 100,           "000000000", "255000000", true, 150001, PROCESS_NAME);
                else
                    m_Notif.addLabelTextParameters(5558, "UPDATE",                          false, 100, 100,          "255255255", "255255255", true, 150001, PROCESS_NAME);
                m_Notif.closeAndPushNotifications();
            }
        }

        /// <summary>
        /// Generic error state. i_ErrorText is prefixed with "ERROR : " on the first line, and the
        /// two optional descriptions fill the next two lines.
        /// </summary>
        public  void Error(string i_ErrorText, string i_Descr1="", string i_Descr2="")
        {
            lock (m_Notif.sc)
            {
                if (!m_Notif.createNotificationFile()) return;

                m_Notif.addPictureParameters(4222, ICON_Error, true, true, 150000, PROCESS_NAME);
       
                m_Notif.addLabelTextParameters(5555, "ERROR : " + i_ErrorText,      true, 100, 100,     "255000000",  "", false, 0, "");
                // The flag argument is true only when the description is not "". So Error("x")
                // sends both description lines with their flag false, while Error("x", "a") sets
                // the flag for 5556 only.
                m_Notif.addLabelTextParameters(5556, i_Descr1,                      i_Descr1!="", 100, 100,     "000000000",  "", false, 0, "");
                m_Notif.addLabelTextParameters(5557, i_Descr2,                      i_Descr2!="", 100, 100,     "000000000",  "", false, 0, "");

                m_Notif.addLabelTextParameters(6000, " ",                           false, 100, 100,    "000000000",  "255255255", false, 0, "");
                m_Notif.addLabelTextParameters(6001, " ",                           false, 100, 100,    "000000000",  "127127125", false, 0, "");
                m_Notif.addLabelTextParameters(6002, " ",                           false, 100, 100,    "000000000",  "000255000", false, 0, "");

                // 5558 keeps "UPDATE" with its flag false and the 150001 and PROCESS_NAME
                // arguments, the same call as the non-confirmable branch of DataUpdating.
                m_Notif.addLabelTextParameters(5558, "UPDATE",                      false, 100, 100,    "255255255",  "255255255", true, 150001, PROCESS_NAME);
                m_Notif.closeAndPushNotifications();
            }
        }
    }
}
