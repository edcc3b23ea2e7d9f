/*
 * Launcher screen that opens ServiceBootActivity as soon as it is created, and handles the answer
 * to the write-storage permission request. If permission is granted it relaunches itself and
 * finishes, which runs OnCreate again. If it is refused it shows a dialog whose OK button ends the
 * process.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;

using System;

namespace SmarterPriroro.App.ANDROID
{
    [Activity(Label = "e-Doc Browser", MainLauncher = true)]
    public class CheckActivity : Activity
    {
        /// <summary>
        /// Request code matched in OnRequestPermissionsResult, so a permission request must pass 1
        /// to get the grant or refusal handling below.
        /// </summary>
        public const int MY_PERMISSIONS_REQUEST_WRITE_EXTERNAL_STORAGE = 1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // CheckActivity is not finished here, so it stays below ServiceBootActivity on the
            // back stack.
            Android.Content.Intent intent1 = new Android.Content.Intent(this, typeof(ServiceBootActivity)); // create your intent activity1
            StartActivity(intent1); // start intent.
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        public override void OnRequestPermissionsResult(int requestCode,
     string[] permissions, Permission[] grantResults)
        {
            switch (requestCode)
            {
                case MY_PERMISSIONS_REQUEST_WRITE_EXTERNAL_STORAGE:
                    {
                        // If request is cancelled, the result arrays are empty.
                        if (grantResults.Length > 0
                            && grantResults[0] == Permission.Granted)
                        {
                            // ClearTop with Finish replaces this instance with a fresh one, whose
                            // OnCreate starts ServiceBootActivity again.
                            Android.Content.Intent intent1 = new Android.Content.Intent(this, typeof(CheckActivity));
                            intent1.AddFlags(Android.Content.ActivityFlags.ClearTop);
                            StartActivity(intent1);
                            this.Finish();
     }
                        else
                        {
                            string message = "Permission Refused -> Close app";
                            var builder = new AlertDialog.Builder(new Android.Views.ContextThemeWrapper(this, 16974056));
                            builder.SetTitle("Permission request");
                            builder.SetMessage(message);
                            // Exit(0) ends the whole process, not only this activity.
                            builder.SetPositiveButton("OK", delegate { System.Environment.Exit(0); });

                            var alert = builder.Create();
                            alert.Show();
                        }
                    }
                    break;

                // Other request codes are ignored.
                default:
                    {
                        break;
                    }

            }
        }
    }
}
