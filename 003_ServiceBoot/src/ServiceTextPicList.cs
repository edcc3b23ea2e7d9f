using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// Template showing a list of text and picture pads under the master page.
    /// </summary>
    class ServiceTextPicList
    {
        /// <summary>
        /// Create the service.template to display list of text/picture pad
        /// </summary>
        /// <param name="i_Designer"></param>
        public static void Create(DeviceDesigner i_Designer)
        {


            //-------------------------------------------------------
            //create the template object & configuration
            //-------------------------------------------------------
            Template l_Template = new Template();
            l_Template.PageNbr = (int)TemplatePageNbrEnum.TEXT_PICTURELIST;
            //
            // Header : ihm_record
            //
            MasterPage.AddToService(i_Designer, l_Template, new string[] { ContentSectionEnum.text }, new double[] { 1 });

            // Adds the list of text and picture pads under the master page header.
            TextPage.AddToService(l_Template, i_Designer, TextPageEnum.Text_PictureList);

            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
}
