using System;
using System.IO;
using System.Xml;

namespace ServiceBoot
{
    /// <summary>
    /// Start of the program: writes every page template (&lt;page&gt;.srx) and the setup files
    /// into the bbx folder of AppPath, laid out for the device of Devices_Config.xml.
    /// </summary>
    public class Boot
    {
        public Boot() { }

        public void Perform()
        {
            // Keeps the paths set by the caller and fills the others.
            Ressources.Initialize();

            ServicesBuilder.OutPutFolder = Path.Combine(Ressources.AppPath, "bbx");
            Directory.CreateDirectory(ServicesBuilder.OutPutFolder);

            // The device: landscape width and height in pixels, its type, and the folder of its
            // pictures (none given: the bbx folder, where the pictures are copied).
            XmlDocument l_DevicesConfig = new XmlDocument();
            l_DevicesConfig.Load(Path.Combine(Ressources.ConfigurationPath, "Devices_Config.xml"));
            XmlElement l_Device = (XmlElement)l_DevicesConfig.SelectSingleNode("//DEVICE");

            DeviceDesigner l_Designer = new DeviceDesigner(Int32.Parse(l_Device.GetAttribute("width")), Int32.Parse(l_Device.GetAttribute("height")));
            l_Designer.Type = l_Device.GetAttribute("type");
            Ressources.DevicePath = (l_Device.GetAttribute("path") != "") ? l_Device.GetAttribute("path") : ServicesBuilder.OutPutFolder;
            l_Designer.OutputPath = Ressources.DevicePath;

            ServicesBuilder.CreateTcxServiceFile();
            ServicesBuilder.CreateTcxSiteFile();
            ServicesBuilder.CreateParamsXml(l_Designer);

            ServiceWelcome.Create(l_Designer);
            ServiceDatabases.Create(l_Designer);
            ServiceDocuments.Create(l_Designer);
            ServiceText.Create(l_Designer);
            ServiceTocLevelOne.Create(l_Designer);
            // The dispatcher shows the other items on the TOC page.
            ServiceOthers.Create(l_Designer);
            ServiceChapters.Create(l_Designer);
            ServiceSections.Create(l_Designer);
            ServiceSubjects.Create(l_Designer);
            ServiceTocS1000D.Create(l_Designer);
            ServiceTextFullScreen.Create(l_Designer);
            ServiceTextAlone.Create(l_Designer);
            ServiceTextPicture.Create(l_Designer);
            ServicePictureAlone.Create(l_Designer);
            ServicePictureFullScreen.Create(l_Designer);
            ServiceTextPicList.Create(l_Designer);
            ServiceSearchAll.Create(l_Designer);
            ServiceEffectivity.Create(l_Designer);
            ServicePDFViewer.Create(l_Designer);
            ServicePdfGenSettings.Create(l_Designer, false, false);
            ServicePrintPdf.Create(l_Designer);
            ServicePrintPdf_picture.Create(l_Designer);
            ServiceJobCards.Create(l_Designer);
            ServiceReportJobcard.Create(l_Designer);
            ServiceReportJobcardEdit.Create(l_Designer);
            ServiceTextJobCards.Create(l_Designer);
            ServiceTextPictureJobCards.Create(l_Designer);
            ServiceJobcardLeader.Create(l_Designer);
            ServiceJobcardSupervisor.Create(l_Designer);
            ServiceMail.Create(l_Designer);
            ServiceMCMStatus.Create(l_Designer);
        }
    }
}
