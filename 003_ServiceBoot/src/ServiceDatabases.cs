/*
 * Builds and saves the database-selection page template. It sets up a master page with the
 * provider section, then a title row made of an accent-coloured marker and a label whose caption
 * comes from IHM_Record, then a 2-pixel separator, and finally a scrolling load with DBSelector
 * rows filling the rest of the screen. Each block takes its position from the one placed before
 * it: the label follows the marker, the separator sits under the label, the load starts at the
 * separator's bottom and the selector starts at the load's top. The error popup is added just
 * before saving.
 */
using System;

using MRO.CORE;


namespace ServiceBoot
{
    public class ServiceDatabases
    {
        public static void Create(DeviceDesigner i_Designer)
        {
            //-------------------------------------------------------
            //create the template object & configuration
            //-------------------------------------------------------
            Template l_Template = new Template();
            l_Template.PageNbr = (int)TemplatePageNbrEnum.DATABASES;
            //
            // Left menu, ihm_layout, 'engine' zone
            //
            MasterPage.AddToService(i_Designer, l_Template, new string[] { ContentSectionEnum.provider }, new double[] { 1 });
            //
            // Create recordset (pagestep)
            //
            TalledorRecordSet l_RecordSet = new TalledorRecordSet();
            l_RecordSet.Name = "DATA_BASES_PARAMS";
            l_RecordSet.Mode = (int)TalledorReCordSetModeEnum.canNotEditCanNotParseNoPadd;
            // int.MaxValue as the step count lets every database record fall into a single page
            // step.
            l_RecordSet.NbStep = int.MaxValue;
            l_RecordSet.Padding = 0;
            l_Template.AddRecordset(l_RecordSet);

            // Holds UI texts; the title label below takes its caption from the PublicationTitle
            // attribute of record id 0.
            TalledorRecordSet l_IHMRS = new TalledorRecordSet();
            l_IHMRS.Name = "IHM_Record";
            l_IHMRS.Mode = (int)TalledorReCordSetModeEnum.canEditCanParseNoPadd;
            l_IHMRS.RecordKey = "id";
            l_Template.AddRecordset(l_IHMRS);

            TalledorRecordSet l_LoadsRS = new TalledorRecordSet();
            l_LoadsRS.Name = "LOADS";
            l_LoadsRS.Mode = (int)TalledorReCordSetModeEnum.canEditCanParseNoPadd;
            l_LoadsRS.RecordKey = "id";
            l_Template.AddRecordset(l_LoadsRS);
            //
            // Test (just like master page test without the zone param)
            //
            TalledorLabel l_TestShape = i_Designer.GetTitle1(i_Designer.Color_Accent);
            l_TestShape.Zorder = 5;
            l_TestShape.Top = i_Designer.HeaderHeight + i_Designer.CommonMargin;
            l_TestShape.Left = i_Designer.CommonMargin;
            l_TestShape.Width = 2 * l_TestShape.Height;
            l_TestShape.TextAlign = TextAlign.RightAligned;
            l_TestShape.Caption = " ";
            l_Template.AddObject(l_TestShape);
            //
            TalledorLabel l_Label = i_Designer.GetTitle1(i_Designer.Color_Label);
            l_Label.Zorder = 5;
            l_Label.Top = l_TestShape.Top;
            // Placed just right of the marker with MinimalMargin between them; a width of 25 times
            // its own height leaves room for a long title.
            l_Label.Left = l_TestShape.Right + i_Designer.MinimalMargin;
            l_Label.Width = 25 * l_Label.Height;
            l_Label.TextAlign = TextAlign.LeftAligned;
            l_Label.Caption = "test";
            l_Label.RecordSet = l_IHMRS;
            // Record id 0 of IHM_Record is the source of the bound caption; the fixed "test"
            // caption only stands until that attribute is applied.
            l_Label.Id = "0";
            l_Label.AddAttribute("Caption", "PublicationTitle");
            l_Template.AddObject(l_Label);

            //
            //Header Separator
            //

            TalledorLabel l_SeparatorLabel = new TalledorLabel();
            l_SeparatorLabel.Zorder = (int)ZOrdersEnum.ZORDER_HEADER_BORDER;
            // The separator sits CommonMargin below the title label, spans the full screen width
            // and has a fixed 2-pixel height.
            l_SeparatorLabel.Top = l_Label.Bottom + i_Designer.CommonMargin;
            l_SeparatorLabel.Left = 0;
            l_SeparatorLabel.Width = i_Designer.Width;
            l_SeparatorLabel.Height = 2;
            l_SeparatorLabel.BackColor = i_Designer.Color_Borders;
            l_SeparatorLabel.BackGroundType = BackGroundTypeEnum.opaque;
            l_SeparatorLabel.Caption = "";
            l_Template.AddObject(l_SeparatorLabel);

            //
            // DATA_BASES_PARAMS load
            //
            int l_DatabaseZOrder = (int)ZOrdersEnum.ZORDER_DETAIL2;
            int l_LoadRange = (int)PicturePadRangeEnum.DATABASE_SELECTOR;
            int l_DatabaseLoadIndex = (int)PicturePadIndexEnum.DATABASE_SELECTOR;
            //
            TalledorLoad l_DatabaseLoad = new TalledorLoad();
            l_DatabaseLoad.Zorder = l_DatabaseZOrder;
            l_DatabaseLoad.Range = l_LoadRange;
            l_DatabaseLoad.Left = 0;
            // The load begins at the separator's bottom rather than the header bottom, so it does
            // not cover the title row; its height is the remainder, e.g. a screen height of 768
            // and a top of 120 give 648.
            l_DatabaseLoad.Top = l_SeparatorLabel.Bottom;
            l_DatabaseLoad.Width = i_Designer.Width;
            l_DatabaseLoad.Height = i_Designer.Height - l_DatabaseLoad.Top;
            l_DatabaseLoad.ScrollBarColor = "127127127";
            l_DatabaseLoad.Type = 1;
            l_DatabaseLoad.Index = l_DatabaseLoadIndex;
            l_DatabaseLoad.Visible = VisiblityEnum.visible;
            l_DatabaseLoad.ScrollBarHeight = "1";
            // linked textpad
            l_DatabaseLoad.RelatedTextPad.RecordSet = l_LoadsRS;
            l_DatabaseLoad.RelatedTextPad.AddAttribute("Index", "index");
            l_DatabaseLoad.RelatedTextPad.AddAttribute("Caption", "transition");

            l_Template.AddObject(l_DatabaseLoad);

            // Selector rows begin at the load's top on the same z-order; the returned per-row span
            // is stored in VStep on the next line.
            int l_DatabaseSpanVStep = DBSelector.AddToService(i_Designer, l_Template,
                                        l_RecordSet, 0,
                                        l_DatabaseZOrder, l_DatabaseLoad.Top);
            l_RecordSet.VStep = l_DatabaseSpanVStep;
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
