/*
 * Writes generated files for a device build: a service tcx made from a template, a fixed site.tcx
 * in the app path, TEXT_PARAMS.xml listing screen and print areas, and two layout XML files for a
 * picture viewer. Sizes come from a DeviceDesigner's dimensions and margins. OutPutFolder must be
 * set before the methods that write into it are called. CreateTcxSiteFile needs
 * Ressources.AppPath, and CreateTcxServiceFile reads Ressources.SelectedMode, both of which
 * Ressources.Initialize sets. CreatePictureStructure also registers the viewer's objects on a
 * Template.
 */
using System;

using System.IO;
using System.Reflection;

namespace ServiceBoot
{
    public class ServicesBuilder
    {
        /// <summary>
        /// Destination folder shared by every method here; being static, one value serves all
        /// calls.
        /// </summary>
        public static string OutPutFolder { get; set; }
        public class ColorsSet : color { }

        /// <summary>
        /// Création du fichier tcx qui pointe vers les fichiers txs
        /// </summary>
        public static void CreateTcxServiceFile()
        {
            string l_ilot_pathName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string tcxFileBase = Path.Combine(l_ilot_pathName, "__TCX_BASE.tcx");
            // Without the template __TCX_BASE.tcx beside the assembly, the method returns without
            // writing anything.
            if (!File.Exists(tcxFileBase))
            {
                return;
            }
            string l_ServicePathName = "";

            // Both offline modes write into the assembly folder under a fixed file name. Any other
            // mode writes service.tcx into OutPutFolder, which then must be set.
            if (ServiceBoot.Ressources.SelectedMode == LaunchModeEnum.OffLineScript || ServiceBoot.Ressources.SelectedMode == LaunchModeEnum.OffLineScriptWebService)
            {
                //Dans les builds off line on place le composant tcx directement dans le dossier de l'ilot
                l_ServicePathName = Path.Combine(l_ilot_pathName, "1e9b3f2046e411e3405b01577e0b32bd.tcx");
            }
            else
            {
                //Dans les builds on line, il est placé dans le dossier de build
                l_ServicePathName = Path.Combine(OutPutFolder, "service.tcx");
            }

            // Every occurrence of each placeholder is replaced: [%PROCESS_PATH%] by the assembly
            // folder and [%WORKING_PATH%] by OutPutFolder.
            string tcxFileNewContent = File.ReadAllText(tcxFileBase).Replace("[%PROCESS_PATH%]", l_ilot_pathName).Replace("[%WORKING_PATH%]", OutPutFolder);
            // WriteAllText overwrites a file already at the target.
            File.WriteAllText(l_ServicePathName, tcxFileNewContent);
        }

        /// <summary>
        /// CreationduFichier site.tcx necessaire pour que les programmes fonctionnent sans Service.exe et sans simulateur
        /// </summary>
        public static void CreateTcxSiteFile()
        {
            string l_ilot_pathName = Assembly.GetExecutingAssembly().Location;

            // Creates or overwrites site.tcx in Ressources.AppPath, so Initialize must have filled
            // AppPath first.
            StreamWriter l_writer = new StreamWriter(Path.Combine(Ressources.AppPath, "site.tcx"));



            // The content is fixed, an XML declaration and one empty Config element, and depends
            // on no input.
            l_writer.WriteLine("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>");
            l_writer.WriteLine("<Config Name=\"DynSer1\" ProcessNameNumber=\"1\">");
            l_writer.WriteLine("</Config>");
            l_writer.Close();
        }


        public static void CreateParamsXml(DeviceDesigner i_Designer)
        {

            //image
            int tailleEcran_addDesign = i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight;
            // tailleEcran_addDesign is the content height between header and action bar. For
            // example, Height 800, HeaderHeight 60 and ActionBarHeight 80 give 660, which the
            // text, text_with_list, text_alone and picture_alone areas use.
            StreamWriter l_writer = new StreamWriter(Path.Combine(OutPutFolder, "TEXT_PARAMS.xml"));
            l_writer.WriteLine("<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>");
            l_writer.WriteLine("<AREAS>");
            // Each AREA gives an id with left, top, width, height and zorder. Screen content areas
            // use zorder 25, the full screen base uses 0, and overlays further down use 45.
            l_writer.WriteLine("<AREA id=\"text\" left=\"" + 0 + "\" top=\"" + i_Designer.HeaderHeight + "\" width=\"" + i_Designer.Width + "\" height=\"" + tailleEcran_addDesign + "\" zorder=\"" + 25.ToString() + "\"/>");
            l_writer.WriteLine("<AREA id=\"screen\" left=\"" + 0 + "\" top=\"" + 0 + "\" width=\"" + i_Designer.Width + "\" height=\"" + i_Designer.Height + "\" zorder=\"0\"/>");
            // text_with_list leaves the left third free. Width 1200 gives tmpWidth 400, so the
            // area starts at 400 and is 800 wide; the int cast truncates, so Width 1000 gives 333.
            int tmpWidth = (int)(((double)i_Designer.Width) / 3.0);
            l_writer.WriteLine("<AREA id=\"text_with_list\" left=\"" + tmpWidth.ToString() + "\" top=\"" + i_Designer.HeaderHeight.ToString() + "\" width=\"" + (i_Designer.Width - tmpWidth).ToString() + "\" height=\"" + tailleEcran_addDesign.ToString() + "\" zorder=\"" + 25.ToString() + "\"/>");
            l_writer.WriteLine("<AREA id=\"text_fullscreen\" left=\"0\" top=\"0\" width=\"" + i_Designer.Width.ToString() + "\" height=\"" + i_Designer.Height.ToString() + "\" zorder=\"" + 25.ToString() + "\"/>");
            l_writer.WriteLine("<AREA id=\"picture_fullscreen\" left=\"0\" top=\"0\" width=\"" + i_Designer.Width.ToString() + "\" height=\"" + i_Designer.Height.ToString() + "\" zorder=\"" + 25.ToString() + "\"/>");
            l_writer.WriteLine("<AREA id=\"text_alone\" left=\"0\" top=\"" + i_Designer.HeaderHeight.ToString() + "\" width=\"" + i_Designer.Width.ToString() + "\" height=\"" + tailleEcran_addDesign.ToString() + "\" zorder=\"" + 25.ToString() + "\"/>");
            l_writer.WriteLine("<AREA id=\"picture_alone\" left=\"0\" top=\"" + i_Designer.HeaderHeight.ToString() + "\" width=\"" + i_Designer.Width.ToString() + "\" height=\"" + tailleEcran_addDesign.ToString() + "\" zorder=\"" + 25.ToString() + "\"/>");
            // The splitted pair sits either side of the centre with ElementSpacing on each side.
            // With Width 1200 and spacing 10, text is at 0 with width 590 and picture at 610 with
            // width 590; picture also has the higher zorder.
            l_writer.WriteLine("<AREA id=\"text_splitted\" left=\"0\" top=\"" + i_Designer.HeaderHeight + "\" width=\"" + (i_Designer.Width / 2 - i_Designer.ElementSpacing) + "\" height=\"" + (i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight) + "\" zorder=\"" + 25.ToString() + "\"/>");
            l_writer.WriteLine("<AREA id=\"picture_splitted\" left=\"" + (i_Designer.Width / 2 + i_Designer.ElementSpacing) + "\" top=\"" + i_Designer.HeaderHeight + "\" width=\"" + (i_Designer.Width / 2 - i_Designer.ElementSpacing) + "\" height=\"" + (i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight) + "\" zorder=\"" + 45.ToString() + "\"/>");
            // ActionBar_Enabled stops above the action bar, while ActionBar_Disabled reaches the
            // bottom of the screen.
            l_writer.WriteLine("<AREA id=\"ActionBar_Enabled\" left=\"0\" top=\"" + i_Designer.HeaderHeight + "\" width=\"" + i_Designer.Width + "\" height=\"" + (i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight) + "\" zorder=\"" + 45.ToString() + "\"/>");
            l_writer.WriteLine("<AREA id=\"ActionBar_Disabled\" left=\"0\" top=\"" + i_Designer.HeaderHeight + "\" width=\"" + i_Designer.Width + "\" height=\"" + (i_Designer.Height - i_Designer.HeaderHeight) + "\" zorder=\"" + 45.ToString() + "\"/>");


            // Print areas use fixed page sizes rather than the designer's screen, taking only
            // CommonMargin from it. With CommonMargin 20, top is 140 and the local ActionBarHeight
            // is 81, which is not the designer's property.
            int top = 100 + i_Designer.CommonMargin * 2;
            int ActionBarHeight = 61 + i_Designer.CommonMargin;
            int pageWidth = 794;
            int pageHeight = 1123;

            // A4 portrait with margin 20 gives width 794 - 40 = 754 and height 1123 - 140 - 81 =
            // 902.
            l_writer.WriteLine("<AREA id=\"Print_pdf_A4\" left=\"" + i_Designer.CommonMargin.ToString() + "\" top=\"" + top.ToString() + "\" width=\"" + (pageWidth - i_Designer.CommonMargin * 2).ToString() + "\" height=\"" + (pageHeight - top - ActionBarHeight).ToString() + "\" zorder=\"" + 45.ToString() + "\"/>");
            // The landscape and A3 areas reuse the same formula with width and height swapped or
            // enlarged.
            pageWidth = 1123;
            pageHeight = 794;
            l_writer.WriteLine("<AREA id=\"Print_pdf_A4_Landscape\" left=\"" + i_Designer.CommonMargin.ToString() + "\" top=\"" + top.ToString() + "\" width=\"" + (pageWidth - i_Designer.CommonMargin * 2).ToString() + "\" height=\"" + (pageHeight - top - ActionBarHeight).ToString() + "\" zorder=\"" + 45.ToString() + "\"/>");
            pageWidth = 1123;
            pageHeight = 1587;
            l_writer.WriteLine("<AREA id=\"Print_pdf_A3\" left=\"" + i_Designer.CommonMargin.ToString() + "\" top=\"" + top.ToString() + "\" width=\"" + (pageWidth - i_Designer.CommonMargin * 2).ToString() + "\" height=\"" + (pageHeight - top - ActionBarHeight).ToString() + "\" zorder=\"" + 45.ToString() + "\"/>");
            pageWidth = 1587;
            pageHeight = 1123;
            l_writer.WriteLine("<AREA id=\"Print_pdf_A3_Landscape\" left=\"" + i_Designer.CommonMargin.ToString() + "\" top=\"" + top.ToString() + "\" width=\"" + (pageWidth - i_Designer.CommonMargin * 2).ToString() + "\" height=\"" + (pageHeight - top - ActionBarHeight).ToString() + "\" zorder=\"" + 45.ToString() + "\"/>");
            // The two Jobcard areas take their height from CommonMargin and their zorder from
            // ContentjobreportHeight and LabelHeight respectively.
            l_writer.WriteLine("<AREA id=\"JobcardComment\" left=\"" + i_Designer.CommonMargin + "\" top=\"" + (i_Designer.HeaderHeight * 3) + "\" width=\"" + (i_Designer.Width - 10 * i_Designer.CommonMargin) + "\" height=\"" + (i_Designer.CommonMargin).ToString() + "\" zorder=\"" + i_Designer.ContentjobreportHeight + "\"/>");
            l_writer.WriteLine("<AREA id=\"JobcardSuperView\" left=\"" + (i_Designer.Width / 3) + "\" top=\"" + (i_Designer.HeaderHeight * 2) + "\" width=\"" + (i_Designer.Width / 3 * 2) + "\" height=\"" + (i_Designer.CommonMargin).ToString() + "\" zorder=\"" + i_Designer.LabelHeight + "\"/>");
            l_writer.WriteLine("</AREAS>");



            // Close flushes the buffered lines, so the file is complete only after it.
            l_writer.Close();
        }

        /// <summary>
        /// Will create files for picture viewer
        /// [Recordset name]_EXPAND.xml -> to fill the picture recordset (picture only)
        /// [Recordset name]_COLLAPSE.xml -> to fill the picture recordset (with text)
        /// </summary>
        public static void CreatePictureStructure(Template i_Template, TalledorRecordSet i_PictureRecordset, TalledorRecordSet i_PictureLoadRecordset, int i_width, DeviceDesigner i_Designer, bool fullscreen)
        {
            // Loader and picture share zorder 70, and both labels get pic_zorder + 2, which is 77,
            // so they draw above.
            int load_zorder = 70;
            int pic_zorder = load_zorder + 5;

            //image
            int zoneBasDePageTailleGauche_addDesign = 2 * i_Designer.Title2Height + i_Designer.ElementSpacing;
            // Collapsed geometry places the image in the right half below the header, leaving a
            // label zone of two Title2 heights plus spacing. With Width 1200, Height 800,
            // HeaderHeight 60, ActionBarHeight 80, ElementSpacing 10 and Title2Height 30, this
            // gives left 610, width 580, top 70, height 580 and pvTop 650.
            int left = i_Designer.Width / 2 + i_Designer.ElementSpacing;
            int width = i_Designer.Width / 2 - 2 * i_Designer.ElementSpacing;
            int top = i_Designer.HeaderHeight + i_Designer.ElementSpacing;
            int height = i_Designer.Height - i_Designer.HeaderHeight - i_Designer.ActionBarHeight - zoneBasDePageTailleGauche_addDesign - i_Designer.ElementSpacing;
            int pvTop = top + height;
            // Expanded geometry spans the width less one spacing on each side. It starts at
            // CommonMargin plus UnitToPixels(1.5), and pvTop2 works out to Height minus the label
            // zone.
            int left2 = i_Designer.ElementSpacing;
            int width2 = i_Designer.Width - 2 * i_Designer.ElementSpacing;
            int top2 = i_Designer.CommonMargin + i_Designer.UnitToPixels(30.0 / 20.0);
            int height2 = i_Designer.Height - zoneBasDePageTailleGauche_addDesign - top2;
            int pvTop2 = top2 + height2;

            // Two documents are built side by side, one row per object id. Row attribute names
            // match the field names passed to AddAttribute below.
            string expandXml = "<xml><data>";
            string collapseXml = "<xml><data>";
            // Objects start invisible, and every row in both files sets visible to 1.
            VisiblityEnum visibility = VisiblityEnum.invisible;


            expandXml += "<row id=\"image_background\" height=\"" + (height2) + "\" top=\"" + (top2) + "\" width=\"" + (width2) + "\" left=\"" + (left2) + "\" visible=\"1\"/>";
            collapseXml += "<row id=\"image_background\" height=\"" + (height) + "\" top=\"" + (top) + "\" width=\"" + (width) + "\" left=\"" + (left) + "\" visible=\"1\"/>";
            //Loader
            TalledorLoad imageLoad = new TalledorLoad();
            imageLoad.Zorder = load_zorder;

            imageLoad.ScrollBarColor = "0"; // couleur BLACK
            imageLoad.Range = 5;
            imageLoad.Type = (int)ObjectTypeEnum.LOAD;
            imageLoad.Index = (int)LoadIndexEnum.FLIPPING_MODE_CLOCKWISE;
            imageLoad.ScrollBarHeight = "1";
            imageLoad.Visible = visibility;

            // Each AddAttribute pairs a property name with a lowercase field name of the picture
            // recordset.
            imageLoad.RecordSet = i_PictureRecordset;
            imageLoad.Id = "image_load";
            imageLoad.AddAttribute("Height", "height");
            imageLoad.AddAttribute("Top", "top");
            imageLoad.AddAttribute("Visible", "visible");
            imageLoad.AddAttribute("Width", "width");
            imageLoad.AddAttribute("Left", "left");
            imageLoad.AddAttribute("File", "file");

            // The related text pad reads index and transition from the separate load recordset.
            imageLoad.RelatedTextPad.RecordSet = i_PictureLoadRecordset;
            imageLoad.RelatedTextPad.AddAttribute("Index", "index");
            imageLoad.RelatedTextPad.AddAttribute("Caption", "transition");

            // Objects join the template in this order: loader, picture, title, details.
            i_Template.AddObject(imageLoad);


            expandXml += "<row id=\"image_load\" height=\"" + (height2) + "\" top=\"" + (top2) + "\" width=\"" + (width2) + "\" left=\"" + (left2) + "\" visible=\"1\"/>";
            collapseXml += "<row id=\"image_load\" height=\"" + (height) + "\" top=\"" + (top) + "\" width=\"" + (width) + "\" left=\"" + (left) + "\" visible=\"1\"/>";


            TalledorPicture davinci = new TalledorPicture();
            davinci.Zorder = load_zorder;
            // The picture runs an EXECUTE action on PROCESS with sender 0.
            davinci.ActionType = ActionNameEnum.EXECUTE;
            davinci.ProcessName = "PROCESS";
            davinci.SenderId = 0;
            davinci.Index = (int)ComponentIndexEnum.READONLY_1;

            davinci.RecordSet = i_PictureRecordset;
            davinci.Id = "picture";
            davinci.AddAttribute("Height", "height");
            davinci.AddAttribute("Top", "top");
            davinci.AddAttribute("Visible", "visible");
            davinci.AddAttribute("Width", "width");
            davinci.AddAttribute("Left", "left");
            davinci.AddAttribute("Picture", "picture");
            davinci.AddAttribute("Action", "action");

            i_Template.AddObject(davinci);

            // When expanded, the picture fills the whole screen from 0,0, unlike the loader and
            // background rows. Both files refer to it by davinci.Name.
            expandXml += "<row id=\"picture\" height=\"" + (i_Designer.Height) + "\" top=\"0\" width=\"" + (i_Designer.Width) + "\" left=\"0\" picture=\"" + (davinci.Name) + "\" visible=\"1\"/>";
            collapseXml += "<row id=\"picture\" height=\"" + (height) + "\" top=\"" + (top) + "\" width=\"" + (width) + "\" left=\"" + (left) + "\" picture=\"" + (davinci.Name) + "\" visible=\"1\"/>";


            // Both labels come from GetTitle2 with Color_Text1 and get the same zorder and
            // bindings; they differ only in Id and in position in the XML.
            TalledorLabel itemTitle = i_Designer.GetTitle2(i_Designer.Color_Text1);
            itemTitle.Zorder = pic_zorder + 2;
            itemTitle.Visible = visibility;
            itemTitle.ActionType = ActionNameEnum.NONE;
            itemTitle.RecordSet = i_PictureRecordset;
            itemTitle.Id = "item_title";
            itemTitle.AddAttribute("Visible", "visible");
            itemTitle.AddAttribute("Caption", "text");
            itemTitle.AddAttribute("Left", "left");
            itemTitle.AddAttribute("Top", "top");
            itemTitle.AddAttribute("Width", "width");
            itemTitle.AddAttribute("Height", "height");
            i_Template.AddObject(itemTitle);

            TalledorLabel itemDetails = i_Designer.GetTitle2(i_Designer.Color_Text1);
            itemDetails.Visible = visibility;
            itemDetails.Zorder = pic_zorder + 2;
            itemDetails.ActionType = ActionNameEnum.NONE;
            itemDetails.RecordSet = i_PictureRecordset;
            itemDetails.Id = "item_details";
            itemDetails.AddAttribute("Visible", "visible");
            itemDetails.AddAttribute("Caption", "text");
            itemDetails.AddAttribute("Left", "left");
            itemDetails.AddAttribute("Top", "top");
            itemDetails.AddAttribute("Width", "width");
            itemDetails.AddAttribute("Height", "height");
            i_Template.AddObject(itemDetails);


            // When expanded, the title sits at pvTop2 and the details one Title2Height lower, both
            // written with empty text.
            expandXml += "<row id=\"item_title\" top=\"" + (pvTop2) + "\" left=\"" + (left2) + "\" width=\"" + (width2) + "\" height=\"" + (i_Designer.Title2Height) + "\" text=\"\" visible=\"1\"/>";
            expandXml += "<row id=\"item_details\" top=\"" + (pvTop2 + i_Designer.Title2Height) + "\" left=\"" + (left2) + "\" width=\"" + (width2) + "\" height=\"" + (i_Designer.Title2Height) + "\" text=\"\" visible=\"1\"/>";

            // When collapsed, the same stacking sits under the right-half image, at 650 and 680 in
            // the example above.
            collapseXml += "<row id=\"item_title\" top=\"" + (pvTop) + "\" left=\"" + (left) + "\" width=\"" + (width) + "\" height=\"" + (i_Designer.Title2Height) + "\" text=\"\" visible=\"1\"/>";
            collapseXml += "<row id=\"item_details\" top=\"" + (pvTop + i_Designer.Title2Height) + "\" left=\"" + (left) + "\" width=\"" + (width) + "\" height=\"" + (i_Designer.Title2Height) + "\" text=\"\" visible=\"1\"/>";


            expandXml += "</data></xml>";
            collapseXml += "</data></xml>";
            // Files are named after the recordset and joined to OutPutFolder with a slash. A
            // recordset named Photos yields Photos_EXPAND.xml and Photos_COLLAPSE.xml, and
            // existing files are overwritten.
            File.WriteAllText(OutPutFolder + "/" + i_PictureRecordset.Name + "_EXPAND.xml", expandXml);
            File.WriteAllText(OutPutFolder + "/" + i_PictureRecordset.Name + "_COLLAPSE.xml", collapseXml);

            TalledorPicture test1 = new TalledorPicture();//chemin pour iphone
            test1.Height = 25;
            test1.FilePath = Path.Combine(OutPutFolder, "ref.apc");
            TalledorPicture test2 = new TalledorPicture();//chemin pour iphone
            test2.Height = 25;
            test2.FilePath = Path.Combine(OutPutFolder, "Regulatory.apc");

        }
    }
}
