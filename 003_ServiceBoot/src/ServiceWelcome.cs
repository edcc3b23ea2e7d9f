/*
 * Builds and saves the welcome page template. The version and build read from the package info XML
 * are used to compose the first line of the legal notice. The page itself then gets an EXECUTE
 * action toward the CONNECTION process and a Tempo value. Its content is a full-screen splash
 * picture, a loading message, the notice and a hidden index-reference text pad.
 */
using System;
using System.IO;
using MRO.CORE;
using System.IO;
using System.Xml;


namespace ServiceBoot
{
    class ServiceWelcome
    {
        public static void Create(DeviceDesigner i_Designer)
        {
            //get picture & license info
            string l_PackageInfoFile = Ressources.PackageInfoPath;
            XmlDocument l_doc = new XmlDocument();
            l_doc.Load(l_PackageInfoFile);
            // Reads attributes of the PACKAGE_INFO root element; APP_NAME, VERSION and BUILD each
            // fall back to an empty string when the attribute is absent and are trimmed when
            // present.
            XmlNode l_PackageInfoNode = l_doc.SelectSingleNode("PACKAGE_INFO");
            string l_AppName = "";
            if (l_PackageInfoNode.Attributes["APP_NAME"] != null)
            {
                l_AppName = l_PackageInfoNode.Attributes["APP_NAME"].Value.Trim();
            }

            string l_Version = "";
            if (l_PackageInfoNode.Attributes["VERSION"] != null)
            {
                l_Version = l_PackageInfoNode.Attributes["VERSION"].Value.Trim();
            }

            string l_Build = "";
            if (l_PackageInfoNode.Attributes["BUILD"] != null)
            {
                l_Build = l_PackageInfoNode.Attributes["BUILD"].Value.Trim();
            }

            // The title grows only with the parts that are present: VERSION "X" with BUILD "Y"
            // gives "... Version X (Build Y)", an empty VERSION with BUILD "Y" gives "... (Build
            // Y)", and both empty leave the bare title.
            string l_SoftwareTitreVersion = "e-Doc Browser";

            if (l_Version != "")
            {
                l_SoftwareTitreVersion += " Version " + l_Version;
            }
            if (l_Build != "")
            {
                l_SoftwareTitreVersion += " (Build " + l_Build + ")";
            }
            //
            // Create Page 0 (Welcome page page) 
            //
            Template l_Page1 = new Template();
            {
                l_Page1.PageNbr = (int)TemplatePageNbrEnum.WELCOME;
                // Page-level action: Tempo 3000 together with EXECUTE, the CONNECTION process and
                // the connection sender id; no recordset is bound to it.
                l_Page1.Page.Tempo = 3000;
                l_Page1.Page.ActionType = ActionNameEnum.EXECUTE;
                l_Page1.Page.ProcessName = "CONNECTION";
                l_Page1.Page.SenderId = (int)SendersIdEnum.CONSO_CONNECTION_ACTION;
                l_Page1.Page.RecordSet = null;
            }

            TalledorPicture l_BackgroundPicture = new TalledorPicture();
            l_BackgroundPicture.Zorder = (int)ZOrdersEnum.ZORDER_BACKGROUND;
            l_BackgroundPicture.BackGroundType = BackGroundTypeEnum.opaque;
            l_BackgroundPicture.Left = 0;
            l_BackgroundPicture.Top = 0;
            l_BackgroundPicture.Height = i_Designer.Height;
            l_BackgroundPicture.Width = i_Designer.Width;
            // The splash image is taken from the designer's output path and stretched over the
            // full screen at the background z-order.
            l_BackgroundPicture.FilePath = Path.Combine(i_Designer.OutputPath, "splash.apc");
            l_BackgroundPicture.Visible = VisiblityEnum.visible;
            l_Page1.AddObject(l_BackgroundPicture);

            TalledorLabel l_LoadingInProgress = i_Designer.GetTitle1(i_Designer.Color_Text1);
            l_LoadingInProgress.Zorder = (int)ZOrdersEnum.ZORDER_WELCOME_TEXT;
            l_LoadingInProgress.Caption = "LOADING IN PROGRESS...\\nPLEASE WAIT ...";
            // Placed three quarters of the way down the screen, e.g. at 576 on a 768-pixel screen,
            // and three title lines high.
            l_LoadingInProgress.Top = (int)(i_Designer.Height * 0.75);
            l_LoadingInProgress.Left = 0;
            l_LoadingInProgress.Width = i_Designer.Width;
            l_LoadingInProgress.Height = 3 * i_Designer.Title1Height;
            l_Page1.AddObject(l_LoadingInProgress);
            //
            TalledorLabel l_Copyright = i_Designer.GetContent1(i_Designer.Color_Text1);
            l_Copyright.Zorder = (int)ZOrdersEnum.ZORDER_LICENCE;
            l_Copyright.Caption = l_SoftwareTitreVersion + "\\nCopyright (c)  © 2014-" + System.DateTime.Now.Year.ToString() + " Ralsaro SAS\\n\\n"
                + "This software and its related documentation are protected by the laws on intellectual property rights and international conventions.\\n"
                + "Any use, copy or distribution of any version of this software and its related documentation, without Ralsaro written consent, is strictly prohibited.\\n\\n"
                + "Infringement of related intellectual property rights may result in legal prosecutions leading to civil and criminal penalties.";
            l_Copyright.TextAlign = TextAlign.LeftAligned;
            // The notice box is 10 content lines high, and its top is 12 lines above the bottom,
            // which leaves 2 lines of space beneath it; e.g. a Content1Height of 15 on a 768
            // screen gives a top of 588 and a bottom of 738.
            l_Copyright.Top = i_Designer.Height - 12 * i_Designer.Content1Height;
            l_Copyright.Left = (int)i_Designer.UnitToPixels(2);
            // The width is half the screen plus the left offset, e.g. 1024 wide with an offset of
            // 40 gives 552, so the right edge sits at 592.
            l_Copyright.Width = i_Designer.Width / 2 + l_Copyright.Left;
            l_Copyright.Height = 10 * i_Designer.Content1Height;
            l_Page1.AddObject(l_Copyright);
            //

            TalledorTextPad l_DB_IndexRerenceTextPad = new TalledorTextPad();
            // Invisible text pad typed for the database-or-document index-reference popup, at the
            // INDEXREF index.
            l_DB_IndexRerenceTextPad.Type = (int)TextPadTypeEnum.POPUP_DATABASE_OR_DOCUMENT_INDEXREF;
            l_DB_IndexRerenceTextPad.Index = (int)DataBaseTextPadEnum.INDEXREF_INDEX;
            l_DB_IndexRerenceTextPad.Visible = VisiblityEnum.invisible;
            l_Page1.AddObject(l_DB_IndexRerenceTextPad);
            //
            //
            // Save service in zip file
            //
            l_Page1.Save(ServicesBuilder.OutPutFolder);

            TalledorPicture l_NotAvailablePicture = new TalledorPicture();
            l_NotAvailablePicture.Height = i_Designer.Height;
            l_NotAvailablePicture.Width = i_Designer.Width;
            l_NotAvailablePicture.FilePath = Path.Combine(i_Designer.OutputPath, "not_available_fs.apc");

            TalledorPicture l_DeletedSheetPicture = new TalledorPicture();
            l_DeletedSheetPicture.Height = i_Designer.Height;
            l_DeletedSheetPicture.Width = i_Designer.Width;
            l_DeletedSheetPicture.FilePath = Path.Combine(i_Designer.OutputPath, "DeletedSheet.apc");

            TalledorPicture l_3DPicture = new TalledorPicture();
            l_3DPicture.Height = i_Designer.Height;
            l_3DPicture.Width = i_Designer.Width;
            l_3DPicture.FilePath = Path.Combine(i_Designer.OutputPath, "3DGraphic.apc");
        }
    }
}
