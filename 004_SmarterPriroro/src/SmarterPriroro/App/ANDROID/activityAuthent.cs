using System;
using Android.App;
using Android.Content;
using Com.Torvodor.Whisplib;

namespace SmarterPriroro.App.ANDROID
{
    [Activity(Exported = true, Label = "activityAuthent", ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class activityAuthent : Activity
    {
        Authent m_Autent;
        bool m_Quit;

        /// <summary>
        /// Landscape, and launched while MainActivity finishes itself (IsAuthenActivityStarting).
        /// </summary>
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            m_Autent = new Authent();
            m_Autent.Startauthent(this);
        }

        public override void OnBackPressed()
        {
            // base.Finish is called directly, so MainActivity is not relaunched when the user
            // backs out.
            m_Quit = true;
            base.Finish();
        }

        /// <summary>
        /// Any other finish reopens MainActivity with ClearTop, passing url and urlportal. These
        /// reach its plain url branch, which skips the login page.
        /// </summary>
        public override void Finish()
        {
            if (!m_Quit)
            {
                Intent mainActivityIntent = new Intent(this, typeof(MainActivity)); // create your intent activity1
                mainActivityIntent.AddFlags(ActivityFlags.ClearTop);

                //Start standard mode
                mainActivityIntent.PutExtra("url", Intent.GetStringExtra("url"));
                mainActivityIntent.PutExtra("urlportal", Intent.GetStringExtra("urlportal"));

                StartActivity(mainActivityIntent); // start intent.
            }
            base.Finish();
        }
    }

    //this class is used to provide a link management
    [Activity(Exported = true, Label = "activityRelay", ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class activityRelay : Activity
    {
        private string data;
        private string cookies;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            //route the url to the MainActivity
            data = Intent.GetStringExtra("url");
            cookies = Intent.GetStringExtra("cookie");
            //we wait 1000 above it works but long just in case
            new Android.OS.Handler().PostDelayed(() => { Finish(); }, 1000);
        }
        public override void OnBackPressed()
        {
            base.Finish();
        }

        public override void Finish()
        {
            Intent mainActivityIntent = new Intent(this, typeof(MainActivity)); // create your intent activity1

            mainActivityIntent.PutExtra("url", data);
            //here we address the Relay DateTime for making the link in the MainActivity actual
            mainActivityIntent.PutExtra("RelayRestart", DateTime.Now.ToString());
            mainActivityIntent.PutExtra("cookie", cookies);
            StartActivity(mainActivityIntent); // start intent.
            base.Finish();
        }
    }
}
