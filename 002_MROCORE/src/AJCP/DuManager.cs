using Android.OS;
using Android.Runtime;
using Android.Views;
using System.IO;
using System.Linq;
using TALLEDOR.WRTL;
using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Class for manage Data Entry of MRO application
    /// </summary>
    public class DuManager
    {
        public static string RootPath = "";

        /// <summary>
        /// Display a DU from a file
        /// </summary>
        /// <param name="i_FileName">file name</param>
        /// <returns>display status</returns>
        public static DisplayTypesEnum DisplayDU_FromXmlFile(string i_FileName)
        {
            // The screen title is the file name without folder or extension, so "C:\du\ENGINE.xml"
            // gives "ENGINE".
            // Signature images (SIGNIMG) are named relative to the document's folder.
            RootPath = Path.GetDirectoryName(Path.GetFullPath(i_FileName));
            AJCP_DU du = new AJCP_DU(WConvert.ToUpperXmlLoad(i_FileName), Path.GetFileNameWithoutExtension(i_FileName));

            // An invalid screen never replaces the current one; the caller only gets UNKNOWN.
            if (!du.isValid)
            {
                return DisplayTypesEnum.UNKNOWN;
            }
            else
            {
                MRO_CONTEXT.CurrentAJCP_DU = du;
                // Unlike the other loaders, no effect is copied from the previous screen and no
                // form area is passed.
                return MRO_CONTEXT.CurrentAJCP_DU.Display(null);
            }
        }
  

        /// <summary>
        /// Display a DU from a Xml document
        /// </summary>
        /// <param name="i_document">the document</param>
        /// <param name="i_title">du title</param>
        /// <param name="i_area">form area reference</param>
        /// <returns>display status</returns>
        public static DisplayTypesEnum DisplayDU_FromXmlDocument(XmlNode i_document, string i_title,TalledorArea i_area=null)
        {
            AJCP_DU du = new AJCP_DU(i_document, i_title);

            if (!du.isValid)
            {
                return DisplayTypesEnum.UNKNOWN;
            }
            else
            {
                // An existing current screen's effect is carried over so switching screens keeps
                // the same effect; only when no screen is current does the new one take the effect
                // from the document.
                if (MRO_CONTEXT.CurrentAJCP_DU != null)
                {
                    du.CurrentEffect = MRO_CONTEXT.CurrentAJCP_DU.CurrentEffect;
                }
                else
                {
                   // A throwaway element is built on the same document only to read its effect;
                   // the null second argument is passed as is.
                   AJCP_ELEMENT dumy_element = new AJCP_ELEMENT(i_document, null);
                   du.CurrentEffect = dumy_element.ElementEffect ;
                }
                // The screen becomes current before it is displayed, so a display that fails still
                // leaves it as the current screen.
                MRO_CONTEXT.CurrentAJCP_DU = du;
                return MRO_CONTEXT.CurrentAJCP_DU.Display(i_area);
            }
        }

        /// <summary>
        /// Display a DU from an Xml node
        /// </summary>
        /// <param name="i_Element">the element the DU from</param>
        /// <param name="i_title">DU title</param>
        /// <param name="i_area">form area reference</param>
        /// <returns>display status</returns>
        public static DisplayTypesEnum DisplayDU_FromElement(AJCP_ELEMENT i_Element, string i_title,TalledorArea i_area=null)
        {
            AJCP_DU du = new AJCP_DU(i_Element, i_title);

            if (!du.isValid)
            {
                return DisplayTypesEnum.UNKNOWN;
            }
            else
            {
                if (MRO_CONTEXT.CurrentAJCP_DU != null)
                {
                    du.CurrentEffect = MRO_CONTEXT.CurrentAJCP_DU.CurrentEffect;
                }
                else
                {
                    // Without a current screen, the element's own effect is used.
                    du.CurrentEffect = i_Element.ElementEffect;
                }
                MRO_CONTEXT.CurrentAJCP_DU = du;
                return MRO_CONTEXT.CurrentAJCP_DU.Display(i_area);
            }
        }
    }
}
