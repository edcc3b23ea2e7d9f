// Stand-in of the Android host program: it creates the app's launcher activity (the one marked MainLauncher), and
// from then on runs, on the app's main looper, the lifecycle of the activities and services that the app starts
// with Intents, until it is stopped (Ctrl+C). The device's external files folder (GetExternalFilesDirs) is the one
// named by the setting ANDROID_EXTERNAL_FILES (default: ./device).
using System;
using System.Reflection;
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
            Console.WriteLine("Starting " + launcher.FullName + ", device folder " + home.GetExternalFilesDirs(null)[0].AbsolutePath + " (Ctrl+C stops)");
            home.StartActivity(new Intent(home, launcher));
            ActivityThread.Loop();
            return 0;
        }
    }
}
