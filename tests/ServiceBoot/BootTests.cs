using System;
using System.IO;
using System.Linq;
using System.Xml;
using MRO.CORE;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.ServiceBoot
{
    /// <summary>
    /// The start of the program writes the page templates; the service builder then fills them
    /// on each request.
    /// </summary>
    [Collection("TalledorServiceBuilder")]
    public class BootTests
    {
        private static readonly string Data = Path.Combine(AppContext.BaseDirectory, "data", "ServiceBoot");

        // Runs Boot.Perform as ServiceBootActivity does (the app's CONFIGURATION assets, a 1280*800
        // device) and returns the bbx folder it wrote.
        private static string RunBoot()
        {
            string l_App = Path.Combine(Path.GetTempPath(), "serviceboot_" + Guid.NewGuid().ToString("N"));
            string l_Config = Path.Combine(l_App, "CONFIGURATION");
            Directory.CreateDirectory(l_Config);
            foreach (string l_File in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Assets", "CONFIGURATION")))
                File.Copy(l_File, Path.Combine(l_Config, Path.GetFileName(l_File)));

            global::ServiceBoot.Ressources.AssemblyPath = l_App;
            global::ServiceBoot.Ressources.AppPath = l_App;
            global::ServiceBoot.Ressources.ConfigurationPath = l_Config;
            new global::ServiceBoot.Boot().Perform();
            return Path.Combine(l_App, "bbx");
        }

        private static XmlDocument Build(string i_WorkingDir, ServicePageEnum i_Page, string i_ProcessName)
        {
            TalledorServiceBuilder.SetContext(new TalledorDCF(
                "<Context><TransacID>0</TransacID><SerName>MRO</SerName><ProcessName>" + i_ProcessName + "</ProcessName>" +
                "<SenderID>0</SenderID><CurPage>0</CurPage><PageInit>0</PageInit><PageMax>9999</PageMax><RootNbPages>0</RootNbPages>" +
                "<UserAgent>Android;;;1280*800</UserAgent><DeviceLanguage>ENU</DeviceLanguage><Form/></Context>"), i_WorkingDir);
            TalledorServiceBuilder.ClearAllServices();
            TalledorServiceBuilder.AddService(i_Page.ToString() + ".srx");
            TalledorServiceBuilder.BuildFinalService();
            Assert.Empty(TalledorServiceBuilder.BuildErrorMessage);
            return TalledorServiceBuilder.FinalService;
        }

        [Fact]
        public void BootWritesEveryPageTheDispatcherAsksFor()
        {
            string l_Bbx = RunBoot();

            ServicePageEnum[] l_Requested =
            {
                ServicePageEnum.READER, ServicePageEnum.OTHER_SELECT, ServicePageEnum.DOC_SELECT, ServicePageEnum.TOC,
                ServicePageEnum.TOC_NAVIGATION, ServicePageEnum.EFFECTIVITY_SELECT, ServicePageEnum.SEARCH_PAGE,
                ServicePageEnum.MAIN_VIEW, ServicePageEnum.NAVIGATION, ServicePageEnum.NAVIGATION_TEXT, ServicePageEnum.NAVIGATION_IMAGE,
                ServicePageEnum.MAIN_VIEW_PDF_A4, ServicePageEnum.MAIN_VIEW_PDF_A3_LANDSCAPE, ServicePageEnum.MAIN_VIEW_PIC_A4,
                ServicePageEnum.MAIN_VIEW_PIC_A3_LANDSCAPE, ServicePageEnum.PDF_GEN_SETTINGS
            };
            foreach (ServicePageEnum l_Page in l_Requested)
                Assert.True(File.Exists(Path.Combine(l_Bbx, l_Page.ToString() + ".srx")), l_Page.ToString());

            // The dispatcher shows the other items (OTHERS_RESULTS) on the TOC page.
            Assert.Contains("FileRoot=\"OTHERS_RESULTS\"", File.ReadAllText(Path.Combine(l_Bbx, ServicePageEnum.TOC.ToString() + ".srx")));

            // The service builder takes at most one list record set (mode 1 or 2) per template.
            foreach (string l_Template in Directory.GetFiles(l_Bbx, "*.srx"))
            {
                XmlDocument l_Doc = new XmlDocument();
                l_Doc.Load(l_Template);
                Assert.True(l_Doc.GetElementsByTagName("Update").Cast<XmlElement>()
                    .Count(u => u.GetAttribute("Mode") == "1" || u.GetAttribute("Mode") == "2") <= 1, l_Template);
            }

            // Field 99 of a request names the page it came from: the hidden pad holds its number.
            XmlDocument l_Documents = new XmlDocument();
            l_Documents.Load(Path.Combine(l_Bbx, ServicePageEnum.DOC_SELECT.ToString() + ".srx"));
            Assert.Contains(l_Documents.GetElementsByTagName("Object").Cast<XmlNode>(),
                o => o.InnerText.Contains("**TEXT_PAD*0*99*") && o.InnerText.EndsWith("*" + (int)ServicePageEnum.DOC_SELECT + "*0*0**"));
            Directory.Delete(Path.GetDirectoryName(l_Bbx), true);
        }

        [Fact]
        public void WelcomeAndPublicationListAreBuiltFromTheirTemplates()
        {
            string l_Bbx = RunBoot();

            // Welcome: a timed page that runs CONNECTION.
            XmlDocument l_Welcome = Build(l_Bbx, ServicePageEnum.WELCOME, "START");
            string l_PageObject = l_Welcome.GetElementsByTagName("Object").Cast<XmlNode>().First(o => o.InnerText.Contains("**PAGE*")).InnerText;
            Assert.Contains("*3000*SCRIPT*" + (int)SendersIdEnum.CONSO_CONNECTION_ACTION + "*CONNECTION**", l_PageObject);
            Assert.Contains(l_Welcome.GetElementsByTagName("Object").Cast<XmlNode>(), o => o.InnerText.Contains("**PICTURE*"));

            // Publication list: one row per publication, each row a clickable DB_SELECT area. The
            // record sets come as MRO.CORE writes them: the two publications, the master page
            // record; the others of the page (loads, error popup…) are empty.
            XmlDocument l_Template = new XmlDocument();
            l_Template.Load(Path.Combine(l_Bbx, ServicePageEnum.OTHER_SELECT.ToString() + ".srx"));
            foreach (XmlElement l_Update in l_Template.GetElementsByTagName("Update"))
            {
                string l_Name = l_Update.GetAttribute("FileRoot");
                string l_File = Path.Combine(Data, l_Name + ".xml");
                TalledorServiceBuilder.AddXmlRecordset(l_Name);
                TalledorServiceBuilder.XmlRecordsetCatalog[l_Name] = new XmlDocument();
                TalledorServiceBuilder.XmlRecordsetCatalog[l_Name].LoadXml(File.Exists(l_File) ? File.ReadAllText(l_File) : "<xml><data/></xml>");
            }
            XmlDocument l_List = Build(l_Bbx, ServicePageEnum.OTHER_SELECT, "CONNECTION");

            string[] l_Objects = l_List.GetElementsByTagName("Object").Cast<XmlNode>().Select(o => o.InnerText).ToArray();
            Assert.Contains(l_Objects, o => o.Contains("*A320 AMM*"));
            Assert.Contains(l_Objects, o => o.Contains("*B777 SRM*"));
            Assert.Equal(2, l_Objects.Count(o => o.EndsWith("*DB_SELECT**")));
            // The master page controls: back button and MCM status.
            Assert.Contains(l_Objects, o => o.EndsWith("*BACK**"));
            Assert.Contains(l_Objects, o => o.EndsWith("*" + (int)SendersIdEnum.MCM_STATUS_PAGE + "*FUNCTION**"));
            Directory.Delete(Path.GetDirectoryName(l_Bbx), true);
        }
    }
}
