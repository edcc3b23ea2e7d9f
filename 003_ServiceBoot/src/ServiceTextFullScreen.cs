using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// This page does not call MasterPage.AddToService, so it has no header and the text pad gets
    /// the whole screen.
    /// </summary>
    public class ServiceTextFullScreen
    {
        /// <summary>
        /// Create the service.template to display the text (using text pad)
        /// </summary>
        /// <param name="i_Designer"></param>
        public static void Create(DeviceDesigner i_Designer)
        {
            //-------------------------------------------------------
            //create the template object & configuration
            //-------------------------------------------------------
            Template l_Template = new Template();
            l_Template.PageNbr = (int)TemplatePageNbrEnum.TEXT_FULLSCREEN;

            TextPage.AddToService(l_Template, i_Designer, TextPageEnum.Text_FullScreen);

            l_Template.Save(ServicesBuilder.OutPutFolder);

        }

    }
}
