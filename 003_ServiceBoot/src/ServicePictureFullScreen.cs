using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// This page does not call MasterPage.AddToService, so it has no header or menu and the picture
    /// pad gets the whole screen.
    /// </summary>
    public class ServicePictureFullScreen
    {
        /// <summary>
        /// Create the service.template to display the pictures (using picture pad)
        /// </summary>
        /// <param name="i_Designer"></param>
        public static void Create(DeviceDesigner i_Designer)
        {
            //-------------------------------------------------------
            //create the template object & configuration
            //-------------------------------------------------------
            Template l_Template = new Template();
            l_Template.PageNbr = (int)TemplatePageNbrEnum.PICTURE_FULLSCREEN;

            TextPage.AddToService(l_Template, i_Designer, TextPageEnum.Picture_FullScreen);

            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
}
