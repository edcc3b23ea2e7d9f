/*
 * Drives TalledorServiceBuilder through its static state in a fixed order. It sets the context
 * from a request file and a temp working folder, calls ClearAllServices and adds a template with
 * AddService. It then writes a recordset with TitlesRecordset and calls BuildFinalService, whose
 * FinalService and BuildErrorMessage are checked. Each test sets the context and services itself
 * before building. Besides a full build, the tests cover the parsed request, a PageMax too small
 * for the pages, and a build without its recordset.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.Talledor
{
    // The recordset the template's FileRoot names, written as the app's recordsets write theirs.
    class TitlesRecordset : TalledorRecordset
    {
        /// <summary>
        /// Written as the caption attribute of the single row; the tests set it before calling
        /// XMLWrite.
        /// </summary>
        public string Caption = "";

        public override string Name => "TITLES";

        public override void Clean() { Caption = ""; }

        /// <summary>
        /// Init writes the current caption as it stands, which is empty after Clean.
        /// </summary>
        public override void Init() { XMLWrite(); }

        /// <summary>
        /// BeginWrite opens p_RSWriter before the row is written and EndWrite closes it; the
        /// missing-recordset test shows the build fails with "TITLES recordset does not exist" when
        /// no TITLES recordset was written.
        /// </summary>
        public override void XMLWrite()
        {
            BeginWrite();
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "title");
            p_RSWriter.WriteAttributeString("caption", Caption);
            p_RSWriter.WriteEndElement();
            EndWrite();
        }
    }

    [Collection("TalledorServiceBuilder")]
    public class ServiceBuilderTests
    {
        static string Data(string name) => Path.Combine(AppContext.BaseDirectory, "data", "Talledor", name);

        /// <summary>
        /// Each call makes a new temp folder holding the template and the picture, so the relative
        /// picture.apx name in the built page resolves from the working folder.
        /// </summary>
        static string WorkingDir()
        {
            string dir = Directory.CreateTempSubdirectory("talledor").FullName;
            foreach (string name in new[] { "welcome.srx", "picture.apx" })
                File.Copy(Data(name), Path.Combine(dir, name));
            return dir;
        }

        [Fact]
        public void DcfRequestIsRead()
        {
            TalledorDCF dcf = new TalledorDCF(File.ReadAllText(Data("dcf0.xml")));

            Assert.Equal(0, dcf.TransacID);
            Assert.Equal("MRO", dcf.SerName);
            Assert.Equal("CONNECTION", dcf.PocessName);
            Assert.Equal(4, dcf.SenderID);
            Assert.Equal(3, dcf.CurPage);
            Assert.Equal(10, dcf.PageInit);
            Assert.Equal(9999, dcf.PageMax);
            Assert.Equal("ENU", dcf.DeviceLanguage);
            Assert.Equal("0", dcf.Fields(99));
            // "&#44;" stands for a comma, the first field of an id wins, a field without value is left out.
            Assert.Equal("one,two", dcf.Fields(49));
            Assert.False(dcf.ContainsField(12));

            // SetContext derives the device size and the output file name from the request; for
            // this request the width is 720 and the height 1280.
            TalledorServiceBuilder.SetContext(dcf, WorkingDir());
            Assert.Equal(720, TalledorServiceBuilder.DeviceWidth);
            Assert.Equal(1280, TalledorServiceBuilder.DeviceHeight);
            Assert.EndsWith("ser0.srx", TalledorServiceBuilder.OutputFileName);
        }

        /// <summary>
        /// Builds welcome.srx with a TITLES row holding the given caption, then saves FinalService
        /// to OutputFileName and loads it again, so the checks see the file as written.
        /// </summary>
        static XmlDocument Build(string caption)
        {
            string dir = WorkingDir();
            TalledorServiceBuilder.SetContext(new TalledorDCF(File.ReadAllText(Data("dcf0.xml"))), dir);
            TalledorServiceBuilder.ClearAllServices();
            TalledorServiceBuilder.AddService("welcome.srx");
            new TitlesRecordset() { Caption = caption }.XMLWrite();
            TalledorServiceBuilder.BuildFinalService();
            Assert.Empty(TalledorServiceBuilder.BuildErrorMessage);
            TalledorServiceBuilder.FinalService.Save(TalledorServiceBuilder.OutputFileName);
            XmlDocument srx = new XmlDocument();
            srx.Load(TalledorServiceBuilder.OutputFileName);
            return srx;
        }

        [Fact]
        public void ServiceIsBuiltFromTemplateAndRecordset()
        {
            XmlDocument srx = Build("Hello\nworld");

            XmlElement service = srx.DocumentElement;
            Assert.Equal("CONNECTION0", service.GetAttribute("Creator"));
            Assert.Equal("SCDR=255247132 SFCR=000000000", srx.SelectSingleNode("/Service/ProcessInstr").InnerText);
            XmlElement identifier = (XmlElement)srx.SelectSingleNode("/Service/Identifier");
            Assert.Equal("MRO", identifier.GetAttribute("ServiceName"));
            Assert.Equal("5.0.0", identifier.GetAttribute("TalledorVersion"));
            XmlElement structure = (XmlElement)srx.SelectSingleNode("/Service/Structure");
            // PageInit 10 is the request's PageInit, so the service's pages are numbered from 10:
            // the first page is MRO10 with index 10 and the second has index 11.
            Assert.Equal("10", structure.GetAttribute("PageInit"));
            Assert.Equal("2", structure.GetAttribute("NumberOfPages"));

            XmlNodeList pages = srx.SelectNodes("/Service/Page");
            Assert.Equal(2, pages.Count);
            XmlElement first = (XmlElement)pages[0];
            Assert.Equal("MRO10", first.GetAttribute("PageName"));
            Assert.Equal("10", first.GetAttribute("PageIndex"));
            Assert.Equal("4", first.GetAttribute("NumberOfObjects"));
            // The opening page is needed first, the other page after it.
            Assert.Equal("0", first.GetAttribute("Priority"));
            XmlNodeList objects = first.SelectNodes("Object");
            // "$7" is a literal page; the hidden label is left out.
            Assert.Equal("10,0,**PAGE*255255255*0*GOTOPAGE*7*BACK**", objects[0].InnerText);
            // The caption comes from the recordset row, its line break made a space.
            Assert.Equal("10,1,**LABEL_TXT*1*0*0*0*-1*10*20*300*40*1*1*Arial*17*2*000000000*255255255*0*Hello world*NONE*0*PROC**", objects[1].InnerText);
            Assert.Equal("10,2,**LABEL_TXT*1*0*0*0*-1*10*120*300*40*1*1*Arial*17*2*000000000*255255255*0*10*NONE*0*PROC**", objects[2].InnerText);
            // A picture without a size takes the size of its file.
            Assert.Equal("10,3,**PICTURE*1*0*0*0*-1*10*160*48*32*1*0*32*48*1*picture.apx*NONE*0*PROC**", objects[3].InnerText);

            XmlElement second = (XmlElement)pages[1];
            Assert.Equal("11", second.GetAttribute("PageIndex"));
            Assert.Equal("1", second.GetAttribute("Priority"));
            // A numbered GOTO page is shifted to the service's pages.
            Assert.Equal("11,0,**LABEL_TXT*1*0*0*0*-1*10*20*300*40*1*1*Arial*17*2*000000000*255255255*0*back*GOTOPAGE*10*PROC**", second.SelectSingleNode("Object").InnerText);
        }

        // Pages that do not fit below PageMax even from the root pages are an overflow, not an
        // endless rebuild.
        [Fact]
        public void ServiceTooLongForPageMaxIsAnOverflow()
        {
            // Replacing 9999 sets PageMax to 1, below the first page index 10, so the two pages
            // cannot fit.
            TalledorServiceBuilder.SetContext(new TalledorDCF(File.ReadAllText(Data("dcf0.xml")).Replace("9999", "1")), WorkingDir());
            TalledorServiceBuilder.ClearAllServices();
            TalledorServiceBuilder.AddService("welcome.srx");
            new TitlesRecordset().XMLWrite();
            // Runs on a task with a 30 second wait, so an endless rebuild fails the assertion
            // instead of hanging the test run.
            Assert.True(Task.Run(TalledorServiceBuilder.BuildFinalService).Wait(TimeSpan.FromSeconds(30)));
            Assert.Contains("Page overflow", TalledorServiceBuilder.BuildErrorMessage);
        }

        [Fact]
        public void MissingRecordsetGivesTheNullServiceOnTheSenderPage()
        {
            string dir = WorkingDir();
            TalledorServiceBuilder.SetContext(new TalledorDCF(File.ReadAllText(Data("dcf0.xml"))), dir);
            TalledorServiceBuilder.ClearAllServices();
            // Emptying the catalog and writing no TitlesRecordset leaves the template's TITLES
            // FileRoot without data.
            TalledorServiceBuilder.XmlRecordsetCatalog.Clear();
            TalledorServiceBuilder.AddService("welcome.srx");
            TalledorServiceBuilder.BuildFinalService();

            Assert.Contains("TITLES recordset does not exist", TalledorServiceBuilder.BuildErrorMessage);
            XmlDocument srx = TalledorServiceBuilder.FinalService;
            Assert.Equal("0", ((XmlElement)srx.SelectSingleNode("/Service/Structure")).GetAttribute("NumberOfPages"));
            // PageInit 3 is the request's CurPage, the page the sender is on, and the null service
            // has no pages.
            Assert.Equal("3", ((XmlElement)srx.SelectSingleNode("/Service/Structure")).GetAttribute("PageInit"));
        }
    }
}
