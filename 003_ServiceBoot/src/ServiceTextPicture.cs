/*
 * Builds and saves the text-and-picture page template: a master page with the text section at full
 * weight, then the Text_PictureSplit layout added by TextPage, written to the services output
 * folder.
 */
using MRO.CORE;

namespace ServiceBoot
{
    class ServiceTextPicture
    {
        public static void Create(DeviceDesigner i_Designer)
        {
            //-------------------------------------------------------
            //create the template object & configuration
            //-------------------------------------------------------
            Template l_Template = new Template();
            l_Template.PageNbr = (int)TemplatePageNbrEnum.TEXT_PICTURE;
            //
            // Header : ihm_record
            //
            MasterPage.AddToService(i_Designer, l_Template, new string[] { ContentSectionEnum.text }, new double[] { 1 });

            TextPage.AddToService(l_Template, i_Designer, TextPageEnum.Text_PictureSplit);

            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
}
