/*
 * Reads attached-document records from every XML file under a configured folder into one shared
 * static list, then filters that list by publication and manual or by manual revision.
 * LoadTrTnAnchors must run before either getter, which read only what it last loaded. Missing
 * attributes read as empty strings and unreadable dates as DateTime.MaxValue, and the revision
 * filter treats that value as matching any revision. Each object's file path is resolved against
 * the folder of the XML file that lists it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// The attached documents of the repository's TR/TN folder. Each XML file there lists
    /// ANCHOR elements (adnbr, label, type, subject, customer, publication, manual, revdate,
    /// issdate, key, highlight) with their OBJECT files (file, relative to the XML, and title).
    /// </summary>
    public static class AnchorManager
    {
        /// <summary>
        /// Filled only by LoadTrTnAnchors, so both getters return empty lists until it has run.
        /// </summary>
        private static List<Anchor> m_Anchors = new List<Anchor>();

        /// <summary>
        /// Graphics referenced by the attached documents of the page shown.
        /// </summary>
        public static List<string> GraphicReferences = new List<string>();

        public static void LoadTrTnAnchors()
        {
            // Clearing first makes a reload replace the list; without it, each call would add
            // every anchor again.
            m_Anchors.Clear();
            string l_Folder = Path.Combine(TalledorContext.Param("RootStorage", MRO_CONTEXT.WorkingDir), TalledorContext.Param("TR_TN", "TR_TN"));
            if (!Directory.Exists(l_Folder))
            {
                // A missing folder leaves the list empty and raises no error.
                return;
            }
            // With AllDirectories, XML files in subfolders are read too.
            foreach (string l_File in Directory.GetFiles(l_Folder, "*.xml", SearchOption.AllDirectories))
            {
                XmlDocument l_Doc = new XmlDocument();
                l_Doc.Load(l_File);
                // The "//ANCHOR" query finds ANCHOR elements at any depth of the file.
                foreach (XmlNode l_Node in l_Doc.SelectNodes("//ANCHOR"))
                {
                    Anchor l_Anchor = new Anchor();
                    l_Anchor.AdNbr = Attr(l_Node, "adnbr");
                    l_Anchor.Label = Attr(l_Node, "label");
                    l_Anchor.Type = Attr(l_Node, "type");
                    l_Anchor.Subject = Attr(l_Node, "subject");
                    l_Anchor.Customer = Attr(l_Node, "customer");
                    l_Anchor.Publication = Attr(l_Node, "publication");
                    l_Anchor.Manual = Attr(l_Node, "manual");
                    l_Anchor.AnchoredItemKey = Attr(l_Node, "key");
                    // Only the exact value "1" marks the anchor highlighted; any other value, or
                    // no attribute, leaves it false.
                    l_Anchor.isHighlighted = Attr(l_Node, "highlight") == "1";
                    l_Anchor.Revdate = ParseDate(Attr(l_Node, "revdate"));
                    l_Anchor.Issdate = ParseDate(Attr(l_Node, "issdate"));
                    // The "OBJECT" path selects only the anchor's direct children.
                    foreach (XmlNode l_Object in l_Node.SelectNodes("OBJECT"))
                    {
                        // The file is taken relative to the XML's own folder: file "a/b.pdf"
                        // listed in x/list.xml gives x/a/b.pdf. A rooted file path replaces the
                        // folder.
                        l_Anchor.AnchoredObjectsList.Add(new AnchoredObject
                        {
                            FilePath = Path.Combine(Path.GetDirectoryName(l_File), Attr(l_Object, "file")),
                            Title = Attr(l_Object, "title")
                        });
                    }
                    m_Anchors.Add(l_Anchor);
                }
            }
        }

        /// <summary>
        /// The attached documents of the current publication; with i_AllManuals false, only those
        /// of the current manual.
        /// </summary>
        public static List<Anchor> S1000D_GetAnchors(bool i_AllManuals)
        {
            List<Anchor> l_Result = new List<Anchor>();
            if (MRO_CONTEXT.CurrentPublication == null)
            {
                return l_Result;
            }
            foreach (Anchor l_Anchor in m_Anchors)
            {
                // With no current manual, every manual of the publication is kept, even when
                // i_AllManuals is false.
                if (l_Anchor.Publication == MRO_CONTEXT.CurrentPublication.Name &&
                    (i_AllManuals || MRO_CONTEXT.CurrentManual == null || l_Anchor.Manual == MRO_CONTEXT.CurrentManual.Type))
                {
                    l_Result.Add(l_Anchor);
                }
            }
            return l_Result;
        }

        /// <summary>
        /// The attached documents of one manual revision; o_HasTrAlert tells whether a
        /// highlighted temporary revision (type 1 or 2) is among them.
        /// </summary>
        public static List<Anchor> ATAV6_GetAnchorsByDocument(string i_Customer, string i_Publication, string i_ManualType, string i_RevisionDate, out bool o_HasTrAlert)
        {
            List<Anchor> l_Result = new List<Anchor>();
            o_HasTrAlert = false;
            foreach (Anchor l_Anchor in m_Anchors)
            {
                // An empty customer matches every customer, and an anchor with no readable revdate
                // matches every revision. If i_RevisionDate cannot be parsed, only those undated
                // anchors match.
                if ((l_Anchor.Customer == "" || l_Anchor.Customer == i_Customer) &&
                    l_Anchor.Publication == i_Publication &&
                    l_Anchor.Manual == i_ManualType &&
                    (l_Anchor.Revdate == DateTime.MaxValue || l_Anchor.Revdate == ParseDate(i_RevisionDate)))
                {
                    l_Result.Add(l_Anchor);
                    // The alert only flags the result; every matching anchor is returned whatever
                    // its type.
                    if (l_Anchor.isHighlighted && (l_Anchor.Type == "1" || l_Anchor.Type == "2"))
                    {
                        o_HasTrAlert = true;
                    }
                }
            }
            return l_Result;
        }

        private static string Attr(XmlNode i_Node, string i_Name)
        {
            // An absent attribute yields "", which the filters then compare like any other value.
            return i_Node.Attributes[i_Name] == null ? "" : i_Node.Attributes[i_Name].Value;
        }

        private static DateTime ParseDate(string i_Value)
        {
            DateTime l_Date;
            // The invariant culture keeps parsing independent of the machine's regional settings.
            if (DateTime.TryParse(i_Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out l_Date))
            {
                return l_Date;
            }
            return DateTime.MaxValue;
        }
    }
}
