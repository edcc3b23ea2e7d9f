/*
 * Builds and saves the plain text page template, which holds only the master page with the text
 * section at full weight and no page-specific objects.
 */
using MRO.CORE;

namespace ServiceBoot
{
    public class ServiceText
    {
        public static void Create(DeviceDesigner i_Designer)
        {
            //-------------------------------------------------------
            //create the template object & configuration
            //-------------------------------------------------------
            Template l_Template = new Template();
            l_Template.PageNbr = (int)TemplatePageNbrEnum.TEXT;
            MasterPage.AddToService(i_Designer, l_Template, new string[] { ContentSectionEnum.text }, new double[] { 1 });

            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
}
