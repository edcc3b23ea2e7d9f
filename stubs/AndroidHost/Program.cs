// Stand-in of the Android host program: it creates the app's launcher activity (the one marked MainLauncher), or,
// given a link (smarteredoc://...) as its argument, starts the activity whose IntentFilter names the link's scheme
// with a VIEW Intent holding it; each link typed on its standard input goes the same way to the running app. From
// then on it runs, on the app's main looper, the lifecycle of the activities and services that the app starts
// with Intents, until it is stopped (Ctrl+C). The device's external files folder (GetExternalFilesDirs) is the one
// named by the setting ANDROID_EXTERNAL_FILES (default: ./device).
using System;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Type launcher = ActivityThread.FindLauncher(Assembly.Load("SmarterPriroro"));
            Context home = new Context();
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; ActivityThread.Quit(); };
            Console.WriteLine("Starting " + (args.Length > 0 ? args[0] : launcher.FullName) + ", device folder " + home.GetExternalFilesDirs(null)[0].AbsolutePath + " (Ctrl+C stops)");
            home.StartActivity(args.Length > 0 ? View(args[0]) : new Intent(home, launcher));
            new Thread(() =>
            {
                for (string line; (line = Console.ReadLine()) != null; )
                    if (line.Trim() != "")
                        home.StartActivity(View(line.Trim()));
            }) { IsBackground = true }.Start();
            ActivityThread.Loop();
            return 0;
        }

        static Intent View(string link)
        {
            return new Intent(Intent.ActionView, Android.Net.Uri.Parse(link));
        }
    }
}
