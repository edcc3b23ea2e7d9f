/*
 * Loads every entry of the resource set for the current UI culture into a name-to-text dictionary.
 * It then writes the dictionary as one row per entry, with the name as id and the text as caption.
 * Init is the entry point: it empties the dictionary, reloads it and writes, so texts from a
 * previous culture never remain.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset "IHM_Record" of the interface labels: one row per localised text, keyed by its
    /// resource name, in the current UI culture.
    /// </summary>
    public class RS_IHM : TalledorRecordset
    {
        #region Fields ***
        public Dictionary<string, string> IHMtext = new Dictionary<string, string>();
        #endregion

        #region Properties ***
        public override string Name => "IHM_Record";
        #endregion

        #region Methods ***
        public override void Clean()
        {
            IHMtext.Clear();
        }

        public override void Init()
        {
            Clean();
            // Passing true for tryParents lets the lookup fall back to a parent culture's
            // resources when the current culture has none of its own.
            ResourceSet l_Set = RessourcesManager.RM.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            foreach (DictionaryEntry l_Entry in l_Set)
            {
                // Non-string resources get an empty caption, and assigning through the indexer
                // keeps a single entry per key.
                IHMtext[l_Entry.Key.ToString()] = l_Entry.Value as string ?? "";
            }
            XMLWrite();
        }

        public override void XMLWrite()
        {
            BeginWrite();
            foreach (KeyValuePair<string, string> l_Text in IHMtext)
            {
                p_RSWriter.WriteStartElement("row");
                p_RSWriter.WriteAttributeString("id", l_Text.Key);
                p_RSWriter.WriteAttributeString("caption", l_Text.Value);
                p_RSWriter.WriteEndElement();
            }
            EndWrite();
        }
        #endregion
    }
}
