/*
 * Keeps a footer and a header disclaimer text and writes them as a single "PDF_PRINT" row. Init
 * builds the footer from the current publication's manufacturer name. It reads the header from the
 * inner text of a DISCLAIMER root element in CONFIGURATION/PDF_Disclaimer.xml, a folder under the
 * parent of the working directory. Both constructors redirect output to Name before anything is
 * written.
 */
using System;
using System.IO;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class RS_PdfPrint : TalledorRecordset
    {
        #region Fields ***
        public string DisclaimerFooter = "";
        public string DisclaimerHeader = "";
        #endregion

        #region Properties ***
        public override string Name => "PDF_PRINT";
        #endregion

        #region Constructors ***
        public RS_PdfPrint()
        {
            // The redirect must come before Init, because Init ends with XMLWrite.
            RedirectOutputTo(Name);
            Init();
        }

        public RS_PdfPrint(RS_PdfPrint i_Source, bool i_WriteXml)
        {
            RedirectOutputTo(Name);
            DisclaimerFooter = i_Source.DisclaimerFooter;
            DisclaimerHeader = i_Source.DisclaimerHeader;
            if (i_WriteXml == true)
            {
                XMLWrite();
            }
        }
        #endregion

        #region Methods ***
        public override void Clean()
        {
            DisclaimerFooter = "";
            DisclaimerHeader = "";
        }

        public override void Init()
        {
            Clean();

            // With no current publication, or an empty manufacturer name, the footer stays empty.
            if (MRO_CONTEXT.CurrentPublication != null)
            {
                DisclaimerFooter = "";

                if (MRO_CONTEXT.CurrentPublication.ManufacturerCompanyName != "")
                {
                    DisclaimerFooter = "© " + MRO_CONTEXT.CurrentPublication.ManufacturerCompanyName + " ALL RIGHTS RESERVED. CONFIDENTIAL AND PROPRIETARY DOCUMENT.";
                }
            }

            try
            {
                XmlDocument l_XmlDoc = new XmlDocument();
                // With the resolver set to null, Load does not fetch external resources such as
                // DTDs or entities referenced by the file.
                l_XmlDoc.XmlResolver = null;
                string l_FilePath = "";

                l_FilePath = Directory.GetParent(MRO_CONTEXT.WorkingDir).FullName;   //c:\MRO_1000_MainDB diğerlerine ulaşım..
                // For example, a working dir of ...\Root\Work resolves to
                // ...\Root\CONFIGURATION\PDF_Disclaimer.xml.
                l_FilePath = Path.Combine(l_FilePath, "CONFIGURATION", "PDF_Disclaimer.xml");

                // A missing file is not treated as an error: the header stays empty and no warning
                // is logged.
                if (File.Exists(l_FilePath))
                {
                    l_XmlDoc.Load(l_FilePath);

                    // A file with any other root element is ignored. InnerText joins all the text
                    // under the root without markup.
                    if ((l_XmlDoc.DocumentElement != null) && (l_XmlDoc.DocumentElement.Name == "DISCLAIMER"))
                    {
                        DisclaimerHeader = l_XmlDoc.DocumentElement.InnerText;
                    }
                }
            }

            catch (Exception Ex)
            {
                // Any exception in this block, such as malformed XML, logs a warning and clears
                // the header. The footer is kept, and the XML is still written below.
                WTrace.WARNING("Rs_MasterPage", "PDF_Disclaimer.xml file not found. " + Ex.Message);

                DisclaimerHeader = "";
            }

            XMLWrite();
        }

        public override void XMLWrite()
        {
            BeginWrite();

            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "0");
            // The footer is written as "Disclaimer" and the header as "Disclaimer_Header" on a row
            // with the fixed id "0".
            p_RSWriter.WriteAttributeString("Disclaimer", DisclaimerFooter);
            p_RSWriter.WriteAttributeString("Disclaimer_Header", DisclaimerHeader);
            p_RSWriter.WriteEndElement();
            EndWrite();
        }
        #endregion
    }
}
