/*
 * Runs the MCM processing on an IntentService worker thread, taking the working directory,
 * repository root, UUID and UA from the intent's extras. A static flag shows whether a run is in
 * progress.
 */
using Android.App;
using Android.Content;
using MCMV2;
using System;

namespace SmarterPriroro.App.ANDROID
{
    [Service(Exported = false)]
    [IntentFilter(new[] { "SmarterPriroro.App.ANDROID.testService" })]
    class MCMIntentService : IntentService
    {
        // Set at the start of each run and cleared in the finally block, so it is reset even when
        // the run fails.
        public static bool IsMcmServiceRunning;

        protected override void OnHandleIntent(Intent intent)
        {
            Console.WriteLine("************ Start Service ***********");
            IsMcmServiceRunning = true;

            try
            {
                // These paths must be set first, because the notification below reads
                // MCMDirectory.NotificationDir, which GetAllPath fills in.
                MCMManagement.WorkingDir = intent.GetStringExtra("WorkingDir");
                MCMDirectory.GetAllPath(intent.GetStringExtra("RepositoryRoot"));
                var notif = new mcm_notification("MCM", MCMDirectory.NotificationDir, true);

                MCMManagement mMcmManagement = new MCMManagement(
                    intent.GetStringExtra("UUID"),
                    intent.GetStringExtra("UA"),
                    notif
                );

                mMcmManagement.Perform();
            }
            catch (Exception ex)
            {
                // Any failure is written to the console and swallowed, so the service ends
                // normally.
                Console.WriteLine(ex);
            }
            finally
            {
                IsMcmServiceRunning = false;
                Console.WriteLine("************ End Service ***********");
            }
        }
    }
}
