/*
 * Builds and saves the documents-list page template. It sets up a master page with the engine
 * section, an unlimited DOCUMENTS_LIST recordset and a full-width scrolling load under the header
 * whose text pad reads LOADS. DocumentSelector rows are then added on the load's z-order. The
 * selector must run before its returned row span is stored in the recordset's VStep, and the error
 * popup is added before the template is saved.
 */
using System;

using MRO.CORE;


namespace ServiceBoot
{
    public class ServiceDocuments
    {
        public static void Create(DeviceDesigner i_Designer)
        {
            //-------------------------------------------------------
            //create the template object & configuration
            //-------------------------------------------------------
            Template l_Template = new Template();
            l_Template.PageNbr = (int)TemplatePageNbrEnum.DOCUMENTS;
            //
            // Left menu, ihm_layout
            //
            MasterPage.AddToService(i_Designer, l_Template, new string[] { ContentSectionEnum.engine }, new double[] { 1 });

            //
            // Create recordset (pagestep)
            //
            TalledorRecordSet l_RecordSet = new TalledorRecordSet();
            l_RecordSet.Name = "DOCUMENTS_LIST";
            l_RecordSet.Mode = (int)TalledorReCordSetModeEnum.canNotEditCanNotParseNoPadd;
            // int.MaxValue lets the whole document list fit into one page step.
            l_RecordSet.NbStep = int.MaxValue;
            l_RecordSet.Padding = 0;
            l_Template.AddRecordset(l_RecordSet);

            TalledorRecordSet l_LoadsRS = new TalledorRecordSet();
            l_LoadsRS.Name = "LOADS";
            l_LoadsRS.Mode = (int)TalledorReCordSetModeEnum.canEditCanParseNoPadd;
            l_LoadsRS.RecordKey = "id";
            l_Template.AddRecordset(l_LoadsRS);
            //
            // DOCUMENTS_LIST load 
            //
            int l_DocumentListZOrder = (int)ZOrdersEnum.ZORDER_DETAIL2;
            int l_LoadRange = (int)PicturePadRangeEnum.DOCUMENT_SELECTOR;
            // This load shares the DOCUMENT_SELECTOR range with the chapters page; only the index
            // differs, ENGINE_SELECTOR here and CHAPTER_SELECTOR there.
            int l_DocumentLoadIndex = (int)PicturePadIndexEnum.ENGINE_SELECTOR;
            //
            TalledorLoad l_DocumentsLoad = new TalledorLoad();
            l_DocumentsLoad.Zorder = l_DocumentListZOrder;
            l_DocumentsLoad.Range = l_LoadRange;
            l_DocumentsLoad.Left = 0;
            l_DocumentsLoad.Top = i_Designer.HeaderHeight;
            l_DocumentsLoad.Width = i_Designer.Width;
            // Fills the screen below the header, e.g. 768 minus a 60-pixel header gives a height
            // of 708.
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

            // Document rows start at x=0 at the header bottom on the same z-order as the load;
            // unlike the chapter selector, no sender id is passed here.
            int l_DocumentSpanVStep = DocumentSelector.AddToService(i_Designer, l_Template,
                                        l_RecordSet, 0,
                                        l_DocumentListZOrder, i_Designer.HeaderHeight);
            // The returned row span becomes the recordset's vertical step, set after the rows
            // exist.
            l_RecordSet.VStep = l_DocumentSpanVStep;
            //
            // Create a popup & default template end
            //
            ErrorPopup.AddToService(l_Template, i_Designer);
            //
            // Save service in zip file
            //
            l_Template.Save(ServicesBuilder.OutPutFolder);

        }
    }
}
