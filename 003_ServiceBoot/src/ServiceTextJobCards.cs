/*
 * Two classes build text-only job-card pages. Each one creates a template numbered 32 or 33, adds
 * a master page with a single "text" entry, fills the body with the matching TextPage layout, and
 * saves. The two differ only in page number and TextPageEnum value.
 */
using System.Xml.XPath;
using MRO.CORE;  
  
 
namespace ServiceBoot
{
    class ServiceTextJobCards
    {
        public static void Create(DeviceDesigner i_Designer)
        {

            Template l_Template = new Template();
            l_Template.PageNbr = 32;
            MasterPage.AddToService(i_Designer, l_Template, new string[] { "text" }, new double[] { 1.0 });

            TextPage.AddToService(l_Template, i_Designer, TextPageEnum.Jobcard_Text_Alone);
            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
    /// <summary>
    /// Same steps as ServiceTextJobCards, but for page 33 with the Jobcard_Text_Picture layout.
    /// </summary>
    class ServiceTextPictureJobCards
    {
        public static void Create(DeviceDesigner i_Designer)
        {
            Template l_Template = new Template();
            l_Template.PageNbr = 33;
            MasterPage.AddToService(i_Designer, l_Template, new string[] { "text" }, new double[] { 1.0 });

            TextPage.AddToService(l_Template, i_Designer, TextPageEnum.Jobcard_Text_Picture);
            l_Template.Save(ServicesBuilder.OutPutFolder);
        }
    }
}
