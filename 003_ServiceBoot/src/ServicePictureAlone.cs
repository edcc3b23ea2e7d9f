/*
 * Builds and saves the picture-alone page template: a master page with the text section at full
 * weight, followed by the Picture_Alone layout from TextPage.
 */
using MRO.CORE;

namespace ServiceBoot
{
    public class ServicePictureAlone
    {
        public static void Create(DeviceDesigner i_Designer)
        {
            //-------------------------------------------------------
            //create the template object & configuration
            //-------------------------------------------------------
            Template l_Template = new Template();
            l_Template.PageNbr = (int)TemplatePageNbrEnum.PICTURE_ALONE;
            MasterPage.AddToService(i_Designer, l_Template, new string[] { ContentSectionEnum.text }, new double[] { 1 });

            // TextPage adds its objects to the same template after the master page, so the save
            // below includes both.
            TextPage.AddToService(l_Template, i_Designer, TextPageEnum.Picture_Alone);

            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
}
