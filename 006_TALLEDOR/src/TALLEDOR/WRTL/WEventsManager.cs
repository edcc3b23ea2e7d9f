using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace TALLEDOR.WRTL
{
    /// <summary>
    /// Loads and caches one event catalogue per system code, read from "&lt;code&gt;_Events.xml" in
    /// CatalogDir.
    /// </summary>
    public class WEventsManager
    {
        public static string CatalogDir = "";
        public static string LogOutputDir = "";
        private static Dictionary<string, Dictionary<string, WEvent>> m_ReferenceEventsCatalogs = new Dictionary<string, Dictionary<string, WEvent>>();
        private static Dictionary<string, List<WEvent>> m_EventsQueues = new Dictionary<string, List<WEvent>>();

        /// <summary>
        /// The event ID must have exactly four '-' separated parts, and the first part selects the
        /// catalogue. Every failure returns an empty WEvent instead of throwing.
        /// </summary>
        public static WEvent RaiseEvent(string i_QueueId, string i_EventId, params string[] i_ComplementaryInfos)
        {
            string[] wIdComponents = i_EventId.Split('-');
            if (wIdComponents.Length != 4)
                return new WEvent(); //Id format is wrong : Empty WEvent will be handled by caller

            // Initialisation du catalogue des évènements correspondant au système
            string wSystemCode = wIdComponents[0];
            // Short-circuit: the catalogue is loaded only on first use. A failed load is not
            // cached, so it is retried on every call.
            if (!m_ReferenceEventsCatalogs.ContainsKey(wSystemCode) && !InitCatalog(wSystemCode))
                return new WEvent(); //No catalog for this system id : Empty WEvent will be handled by caller

            // Vérification de la présence de l'Id dans le catalogue
            if (!m_ReferenceEventsCatalogs[wSystemCode].ContainsKey(i_EventId))
                return new WEvent();  // Id no found : Empty WEvent will be handled by caller

            return new WEvent(m_ReferenceEventsCatalogs[wSystemCode][i_EventId], i_ComplementaryInfos);
        }

        private static bool InitCatalog(string i_System)
        {
            // Le catalogue du système est-il déjà chargé en mémoire ?
            if (m_ReferenceEventsCatalogs.ContainsKey(i_System))
                return true;

            // Le fichier XML du catalogue du système existe-t-il ?
            string wSystemCatalogFile = Path.GetFullPath(Path.Combine(CatalogDir, i_System + "_Events.xml"));
            if (!File.Exists(wSystemCatalogFile))
                return false;

            // Chargement XML du catalogue
            XmlDocument wSystemCatalog = new XmlDocument();
            wSystemCatalog.XmlResolver = null;
            try
            {
                wSystemCatalog.Load(wSystemCatalogFile);
            }
            catch
            {
                return false;
            }

            // Constitution du dictionnaire
            Dictionary<string, WEvent> wSystemDictionary = new Dictionary<string, WEvent>();
            XmlNodeList wSystemEvents = wSystemCatalog.SelectNodes(@"//EVENT");
            foreach (XmlNode I in wSystemEvents)
            {
                WEvent wEvent = new WEvent(I);
                if (wEvent.Id != "")  // Empty event shoild not be recorded in dictionary
                    wSystemDictionary[wEvent.Id] = wEvent;
            }

            // Tous les évènements stockés en dictionnaire => Ajout dans le dictionnaire des dictionnaires
            if (wSystemDictionary.Count == 0)
                return false;
            m_ReferenceEventsCatalogs.Add(i_System, wSystemDictionary);
            return true;

        }
    }
}
