/*
 * Prepares the app's storage at launch and then hands off to the main activity. It picks a files
 * directory, copies bundled request files, styles and default configuration into it, and writes
 * the screen size and density into the device configuration file. It then points ServiceBoot at
 * those paths, runs the boot, and finishes, which starts MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.OS;
using Android.Widget;

using System;
using System.IO;
using System.Xml;
using Android.Util;

using Com.Torvodor.Whisplib;

namespace SmarterPriroro.App.ANDROID
{
    [Activity(Label = "ServiceBootActivity", LaunchMode = Android.Content.PM.LaunchMode.SingleTop, ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape, Exported = true)]
    public class ServiceBootActivity : Activity
    {
        private string m_WorkingDir = "";
        private string InternalSDPrivateFilesDir = "";
        /// <summary>
        /// Static handle to the last created instance, set on each OnCreate.
        /// </summary>
        public static ServiceBootActivity SVA;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SVA = this;
            m_WorkingDir = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "talledor");
            try
            {
                // The first entry is the app's private directory on primary external storage.
                var dirs = GetExternalFilesDirs(null);
                InternalSDPrivateFilesDir = dirs[0].AbsolutePath;
            }
            catch (Exception)
            {
                // If that lookup throws, Android/data/<package>/files is built by hand under the
                // public storage root.
                string Public_SDCardPath = Android.OS.Environment.ExternalStorageDirectory.Path;
                InternalSDPrivateFilesDir = BuildPrivateTreeFrom(Public_SDCardPath);
            }

            string AppCenterPath = "";
            // An empty result means the fallback also failed, so the talledor working directory is
            // used instead.
            if (InternalSDPrivateFilesDir == "")
                AppCenterPath = m_WorkingDir;
            else
                AppCenterPath = InternalSDPrivateFilesDir;

            string bbxPath = System.IO.Path.Combine(AppCenterPath, "bbx");
            if (!System.IO.Directory.Exists(bbxPath))
            {
                System.IO.Directory.CreateDirectory(bbxPath);
            }

            string configPath = System.IO.Path.Combine(AppCenterPath, "CONFIGURATION");
            if (!System.IO.Directory.Exists(configPath))
            {
                System.IO.Directory.CreateDirectory(configPath);
            }

            // AssetsCopy overwrites its target, so these request files are refreshed on every
            // launch.
            AssetsCopy("ATAV6Requests.xml", bbxPath);
            AssetsCopy("S1000DRequests.xml", bbxPath); // [S1000D]
            AssetsCopy("FOPSRequests.xml", bbxPath);
            AssetsCopy("EmbeddedCrossSearchModeRequests.xml", bbxPath);
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(bbxPath, "11-STYLES"));
            foreach (string FilePath in Assets.List("11-STYLES"))
            {
                AssetsCopy("11-STYLES/" + FilePath, System.IO.Path.Combine(bbxPath, "11-STYLES"));
            }

            // APX assets are flattened into the bbx root, not into a subfolder.
            foreach (string FilePath in Assets.List("15-APX"))
            {
                AssetsCopy("15-APX/" + FilePath, bbxPath);
            }

            foreach (string FilePath in Assets.List("CONFIGURATION"))
            {
                // Configuration files are copied only when missing, so files already in the
                // configuration folder are kept across launches.
                if (!System.IO.File.Exists(System.IO.Path.Combine(configPath, FilePath)))
                    AssetsCopy("CONFIGURATION/" + FilePath, configPath);
            }

            int intScreenWidth = Resources.DisplayMetrics.WidthPixels;
            int intScreenHeight = Resources.DisplayMetrics.HeightPixels;

            // Width and height are swapped when needed, so width is always the longer side, as in
            // landscape.
            if (intScreenWidth < intScreenHeight)
            {
                var trans = intScreenWidth;
                intScreenWidth = intScreenHeight;
                intScreenHeight = trans;
            }

            int intScreenDensity = (int)Resources.DisplayMetrics.DensityDpi;

            string strScreenDensity = "";
            // Buckets go from the highest threshold down. For example, 420 dpi fails the 640 and
            // 480 checks and becomes ANDROID_XHDPI.
            if (intScreenDensity >= 640)
                strScreenDensity = "ANDROID_XXXHDPI";
            else if (intScreenDensity >= 480)
                strScreenDensity = "ANDROID_XXHDPI";

            else if (intScreenDensity >= 320)
                strScreenDensity = "ANDROID_XHDPI";
            else if (intScreenDensity >= 240)
                strScreenDensity = "ANDROID_HDPI";

            else if (intScreenDensity >= 160)
                strScreenDensity = "ANDROID_MDPI";
            else
                strScreenDensity = "ANDROID_LDPI";

            // Devices_Config.xml must already exist, normally copied above from CONFIGURATION,
            // because loading it is not guarded here.
            UpdateDeviceConfig(intScreenWidth, intScreenHeight, "", strScreenDensity, System.IO.Path.Combine(configPath, "Devices_Config.xml"));
            // These paths must be set before Boot is created and performed.
            ServiceBoot.Ressources.AssemblyPath = m_WorkingDir;
            ServiceBoot.Ressources.AppPath = AppCenterPath;
            ServiceBoot.Ressources.ConfigurationPath = configPath;
            ServiceBoot.Boot l_ServiceBoot = new ServiceBoot.Boot();
            l_ServiceBoot.Perform();
            // The overridden Finish starts MainActivity before closing this activity.
            Finish();
        }

        /// <summary>
        /// Returns true only when the stored width or height differs. Path and type are always
        /// rewritten, and the file is saved whenever a DEVICE element exists. Without one, nothing
        /// is saved and the method returns false.
        /// </summary>
        private bool UpdateDeviceConfig(int Width, int Height, string Pathname, string type, string FilePath)
        {
            bool updated = false;
            var configXml = new XmlDocument();
            configXml.Load(FilePath);
            // The XPath picks the first DEVICE element anywhere in the document.
            var devnode = configXml.SelectSingleNode("//DEVICE") as XmlElement;

            if (devnode != null)
            {
                if (devnode.GetAttribute("width") != Width.ToString())
                {
                    updated = true;
                    devnode.SetAttribute("width", Width.ToString());
                }

                if (devnode.GetAttribute("height") != Height.ToString())
                {
                    updated = true;
                    devnode.SetAttribute("height", Height.ToString());
                }

                devnode.SetAttribute("path", Pathname);
                devnode.SetAttribute("type", type);
                configXml.Save(FilePath);

                return updated;
            }

            return false;
        }

        /// <summary>
        /// Creates each missing level of Android/data/&lt;package&gt;/files under the root. Any
        /// exception returns an empty string, which makes OnCreate fall back to the working
        /// directory.
        /// </summary>
        private string BuildPrivateTreeFrom(string i_Root)
        {
            try
            {
                string l_BasePath = System.IO.Path.Combine(i_Root, "Android");
                if (!System.IO.Directory.Exists(l_BasePath))
                    System.IO.Directory.CreateDirectory(l_BasePath);

                l_BasePath = System.IO.Path.Combine(l_BasePath, "data");
                if (!System.IO.Directory.Exists(l_BasePath))
                    System.IO.Directory.CreateDirectory(l_BasePath);

                l_BasePath = System.IO.Path.Combine(l_BasePath, PackageName);
                if (!System.IO.Directory.Exists(l_BasePath))
                    System.IO.Directory.CreateDirectory(l_BasePath);

                l_BasePath = System.IO.Path.Combine(l_BasePath, "files");
                if (!System.IO.Directory.Exists(l_BasePath))
                    System.IO.Directory.CreateDirectory(l_BasePath);

                return l_BasePath;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The destination keeps only the asset's last path segment, and File.Create truncates any
        /// existing file. Errors, such as a missing asset, are swallowed, so nothing is copied and
        /// the caller is not told.
        /// </summary>
        public void AssetsCopy(string i_Name, string i_DestDir)
        {
            try
            {
                string l_FileName = System.IO.Path.GetFileName(i_Name);
                using (System.IO.Stream l_Src = Assets.Open(i_Name))
                using (var l_Dest = System.IO.File.Create(System.IO.Path.Combine(i_DestDir, l_FileName)))
                {
                    l_Src.CopyTo(l_Dest);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Event-handler signature, so Finish can be attached to a UI event.
        /// </summary>
        public void Finish(object sender, EventArgs e)
        {
            Finish();
        }

        public override void Finish()
        {
            Intent l_Activity = new Intent(this, typeof(MainActivity));
            // ClearTop closes any activities above an existing MainActivity in the task, so that
            // one is brought back.
            l_Activity.AddFlags(ActivityFlags.ClearTop);
            StartActivity(l_Activity);
            base.Finish();
        }
    }
}
