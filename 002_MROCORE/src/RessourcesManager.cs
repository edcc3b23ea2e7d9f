/*
 * Sets the current thread's culture from the configured device language and exposes the resource
 * manager for the localized CultureRessources strings.
 */
using System.Threading;
using System.Resources;
using System.Globalization;
using TALLEDOR.WRTL;
using MRO.CORE._08_LOCALE;

namespace MRO.CORE
{
    public static class RessourcesManager
    {
        #region "Public Member"
        #region "Init Ressource"
        public static void InitRessource()
        {
            // An empty device language leaves the thread cultures as they are.
            if(TalledorServiceBuilder.DCF.DeviceLanguage == "")
            {
                return;
            }

            foreach (CultureInfo l_CultureInfo in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                // The first culture whose three-letter Windows language name matches sets both the
                // UI and the formatting culture, for the current thread only; with no match
                // nothing changes.
                if (l_CultureInfo.ThreeLetterWindowsLanguageName == TalledorServiceBuilder.DCF.DeviceLanguage)
                {
                    Thread.CurrentThread.CurrentUICulture = l_CultureInfo;
                    Thread.CurrentThread.CurrentCulture = l_CultureInfo;
                    break;
                }
            }
        }
        #endregion
        #endregion

        #region "Public Members"
        #region "Resource's Manager"
        public static ResourceManager RM = new ResourceManager("MRO.CORE._08_LOCALE.CultureRessources", typeof(CultureRessources).Assembly);
        #endregion
        #endregion
    }
}
