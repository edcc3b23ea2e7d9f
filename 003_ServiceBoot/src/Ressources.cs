/*
 * Keeps process-wide static state: an image catalog, a set of folder paths and the selected launch
 * mode. Initialize empties the catalog and then fills each path that is still empty. The paths
 * come from the executing assembly's folder, a CONFIGURATION folder beside it, and the app entry
 * of Path_Config.xml.
 */
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Xml;

namespace ServiceBoot
{
    public static class Ressources
    {
        public static Dictionary<string, TalledorPicture> ImageCatalog = new Dictionary<string, TalledorPicture>();


        public static string AssemblyPath = "";
        public static string ConfigurationPath = "";
        public static string AppPath = "";
        public static string DevicePath = "";
        public static string PackageInfoPath = "";

        public static LaunchModeEnum SelectedMode { get; set; }

        public static void Initialize()
        {
            ImageCatalog.Clear();
            InitializePaths();
        }

        private static void InitializePaths()
        {
            // A path a caller set before Initialize is kept, and only empty strings are filled.
            if (AssemblyPath == "")
            {
                AssemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }

            if (ConfigurationPath == "")
            {
                ConfigurationPath = Path.Combine(Path.GetDirectoryName(AssemblyPath), "CONFIGURATION");
            }

            if (AppPath == "")
            {
                XmlDocument PathConfigDoc = new XmlDocument();
                PathConfigDoc.Load(Path.Combine(ConfigurationPath, "Path_Config.xml"));
                // With no PATH element whose id is app, SelectSingleNode returns null and the next
                // line throws.
                XmlNode AppPathNode = PathConfigDoc.SelectSingleNode("//PATH[@id='app']");
                AppPath = AppPathNode.Attributes["value"].Value;
            }

            PackageInfoPath = Path.Combine(ConfigurationPath, "PackageInfo.xml");

            // This runs on every Initialize, so any earlier mode choice returns to OffLineScript.
            SelectedMode = LaunchModeEnum.OffLineScript;
        }
    }
}
