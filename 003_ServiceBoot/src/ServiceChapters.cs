/*
 * Builds and saves the chapter-list page template. It sets up a master page with the document
 * section and a paged CHAPTER_LIST recordset, adds a full-width scrolling load under the header,
 * and then adds chapter selector rows from TocItemSelector. The load's linked text pad reads the
 * LOADS recordset, while the selector rows bind to CHAPTER_LIST. The selector has to run before
 * its returned row span is written back into the recordset's VStep, and saving comes after every
 * recordset and object has been added.
 */
using System;

using MRO.CORE;


namespace ServiceBoot
{
    public class ServiceChapters
    {
        public static void Create(DeviceDesigner i_Designer)
        {
            //-------------------------------------------------------
            //create the template object & configuration
            //-------------------------------------------------------
            Template l_Template = new Template();
            l_Template.PageNbr = (int)TemplatePageNbrEnum.CHAPTERS;
            //
            // Left menu, ihm_layout
            //
            MasterPage.AddToService(i_Designer, l_Template, new string[] { ContentSectionEnum.document }, new double[] { 1 });

            //
            // Create recordset (pagestep)
            //
            TalledorRecordSet l_RecordSet = new TalledorRecordSet();
            l_RecordSet.Name = "CHAPTER_LIST";
            l_RecordSet.Mode = (int)TalledorReCordSetModeEnum.canNotEditCanNotParseNoPadd;
            // At most 99 chapter entries per page step, whereas the database and document lists
            // use int.MaxValue.
            l_RecordSet.NbStep = 99;
            l_RecordSet.Padding = 0;
            l_Template.AddRecordset(l_RecordSet);

            TalledorRecordSet l_LoadsRS = new TalledorRecordSet();
            l_LoadsRS.Name = "LOADS";
            l_LoadsRS.Mode = (int)TalledorReCordSetModeEnum.canEditCanParseNoPadd;
            l_LoadsRS.RecordKey = "id";
            l_Template.AddRecordset(l_LoadsRS);
            //
            // CHAPTER_LIST load 
            //
            int l_ChapterListZOrder = (int)ZOrdersEnum.ZORDER_DETAIL2;
            int l_LoadRange = (int)PicturePadRangeEnum.DOCUMENT_SELECTOR;
            int l_DocumentLoadIndex = (int)PicturePadIndexEnum.CHAPTER_SELECTOR;
            //
            TalledorLoad l_DocumentsLoad = new TalledorLoad();
            l_DocumentsLoad.Zorder = l_ChapterListZOrder;
            l_DocumentsLoad.Range = l_LoadRange;
            l_DocumentsLoad.Left = 0;
            l_DocumentsLoad.Top = i_Designer.HeaderHeight;
            l_DocumentsLoad.Width = i_Designer.Width;
            // The load fills the screen below the header; for example, a 768-pixel-high designer
            // with a 60-pixel header gives a load 708 pixels high that starts at y=60.
            l_DocumentsLoad.Height = i_Designer.Height - i_Designer.HeaderHeight;
            l_DocumentsLoad.ScrollBarColor = "127127127";
            l_DocumentsLoad.Type = 1;
            l_DocumentsLoad.Index = l_DocumentLoadIndex;
            l_DocumentsLoad.Visible = VisiblityEnum.visible;
            l_DocumentsLoad.ScrollBarHeight = "1";
            // linked textpad
            l_DocumentsLoad.RelatedTextPad.RecordSet = l_LoadsRS;
            l_DocumentsLoad.RelatedTextPad.AddAttribute("Index", "index");
            l_DocumentsLoad.RelatedTextPad.AddAttribute("Caption", "transition");

            l_Template.AddObject(l_DocumentsLoad);

            // Selector rows start at x=0 at the header bottom, on the same z-order as the load,
            // and send CHAPTER_SELECT when a row is picked; the return value is the vertical span
            // of one row.
            int l_ChapterSpanVStep = TocItemSelector.AddToService(i_Designer, l_Template,
                                        l_RecordSet, 0,
                                        l_ChapterListZOrder, i_Designer.HeaderHeight,
                                        "CHAPTER_SELECT",
                                        (int)PicturePadSenderId.CHAPTER_SELECT);
            // The row span is written into the recordset only after the selector has built its
            // rows, so the per-record step matches the height the selector drew.
            l_RecordSet.VStep = l_ChapterSpanVStep;
            //
            // Save service in zip file
            //
            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
}
