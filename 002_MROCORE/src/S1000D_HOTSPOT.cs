/*
 * Turns one hotspot or parameter XML element from a graphic into an action when it is activated.
 * The constructor copies a few attributes into private strings and derives dash-free FIN and NHA
 * keys from them. Resolve then dispatches on the stored type: it selects paired hotspots in the
 * current data module, opens a CIR display, runs a FIN or wire search, or builds a query that
 * replaces MRO_CONTEXT.CurrentDataModule. For single-effectivity contexts, many FIN, connector and
 * wire types instead append a Line Maintenance link to the current module's LinkTable and show
 * both link captions through ShowTrAlert. Resolve reads MRO_CONTEXT throughout, so the context
 * must already hold a current data module, repository, effectivity list and publication.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Holds the values read from one element. Fields are assigned only in the constructor, so
    /// repeated Resolve calls on the same instance see the same values; the side effects of those
    /// calls on MRO_CONTEXT are not undone between them.
    /// </summary>
    public class S1000D_HOTSPOT
    {
        /// <summary>
        /// Parent of the source element, kept so that NAI_WIRE_SYMBOL can look at the sibling
        /// hotspot elements beside this one.
        /// </summary>
        private XmlNode        m_ParentNode        =       null;
        /// <summary>
        /// Set to true only when the element was a parameter element; only the FIN_REFERENCE case
        /// reads it, to choose between its two link rules.
        /// </summary>
        private bool           m_Source3D          =       false;

        /// <summary>
        /// Every string starts as empty, not null. That way the emptiness test at the top of
        /// Resolve and the Replace calls at the end of the constructor still work when an optional
        /// attribute is missing or the element name matches neither case.
        /// </summary>
        private string m_Ident        =   "";
        private string m_Name         =   "";
        private string m_Type         =   "";
        private string m_Title        =   "";
        private string m_ObjectDescr  =   "";
        /// <summary>
        /// Derived from m_Name with every dash removed, e.g. a name of 22-VC-1 gives 22VC1; any '*'
        /// in the name survives into this value.
        /// </summary>
        private string m_FIN          =   "";
        /// <summary>
        /// Derived the same way from m_ObjectDescr, so it stays empty for parameter elements and
        /// for hotspots without objectDescr.
        /// </summary>
        private string m_NHA          =   "";

        /// <summary>
        /// Reads attributes according to the element name. For hotspot, the three
        /// applicationStructure and hotspotType attributes are required: the attribute indexer
        /// returns null for a missing one, and reading .Value on it throws. Title and objectDescr
        /// are optional. For parameter, only id is required. Any other element name leaves every
        /// string empty, which makes Resolve return NO_CHANGE.
        /// </summary>
        public S1000D_HOTSPOT(XmlNode i_Node)
        {
            // Taken before the switch so it is set whatever the element name is.
            m_ParentNode = i_Node.ParentNode;

            switch(i_Node.Name)
            {
                case "hotspot":
                    m_Ident                        =   i_Node.Attributes["applicationStructureIdent"].Value;
                    m_Name                         =   i_Node.Attributes["applicationStructureName"].Value;
                    m_Type                         =   i_Node.Attributes["hotspotType"].Value;

                    // Optional attributes are null-checked so that their absence keeps the empty
                    // default rather than throwing.
                    if (i_Node.Attributes["hotspotTitle"] != null) 
                    {
                        m_Title = i_Node.Attributes["hotspotTitle"].Value;
                    }
                
                    if (i_Node.Attributes["objectDescr"] != null)
                    {
                        m_ObjectDescr = i_Node.Attributes["objectDescr"].Value;
                    }

                    break;
                
                // Parameter elements map differently: parameterIdent becomes the title,
                // parameterValue the name and parameterName the type, so Resolve dispatches on
                // parameterName. objectDescr is never read here, so these elements always get an
                // empty m_NHA.
                case "parameter":

                    m_Ident                        =   i_Node.Attributes["id"].Value;

                    if (i_Node.Attributes["parameterIdent"] != null) 
                    {
                        m_Title = i_Node.Attributes["parameterIdent"].Value;
                    }

                    if (i_Node.Attributes["parameterValue"] != null)
                    {
                        m_Name = i_Node.Attributes["parameterValue"].Value;
                    }

                    if (i_Node.Attributes["parameterName"] != null)
                    {   
                        m_Type = i_Node.Attributes["parameterName"].Value;
                    }
                    
                    // Records that the values came from a parameter element; read later by
                    // FIN_REFERENCE.
                    m_Source3D = true;

                    break;
            }

            // The keys are derived after both branches so that they match the final m_Name and
            // m_ObjectDescr. m_Name itself keeps its dashes for the cases that need them, such as
            // the wire split on the last dash and the cross-reference splits.
            m_FIN = m_Name.Replace("-", "");
            m_NHA = m_ObjectDescr.Replace("-", "");
        }

        /// <summary>
        /// Read-only views of the parsed values. m_FIN, m_NHA and m_Source3D have no accessor and
        /// are used only inside this class.
        /// </summary>
        public string Ident { get { return m_Ident; } }
        public string Name { get { return m_Name; } }
        public string Type { get { return m_Type; } }
        public string Title { get { return m_Title; } }
        public string ObjectDescr { get { return m_ObjectDescr; } }

        /// <summary>
        /// Doubles each single quote so that a value can sit inside the quoted literals that
        /// Resolve builds into CustomCriteria, e.g. O'B becomes O''B. A null value yields an empty
        /// string.
        /// </summary>
        private static string SqlValue(string i_Value)
        {
            return i_Value == null ? "" : i_Value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the display outcome of activating this element. Each recognised type returns
        /// from inside the switch, and only an unlisted type reaches the error after it. Many cases
        /// change shared state before returning: they append to the current module's LinkTable,
        /// select hotspots, or assign a new S1000D_DM to CurrentDataModule.
        /// </summary>
        public DisplayTypesEnum Resolve()
        {
            // Any of the three key values being empty means there is nothing to resolve. This also
            // covers elements that were neither hotspot nor parameter, and parameter elements
            // lacking parameterValue or parameterName.
            if (m_Ident == "" || m_Name == "" || m_Type == "")
            {
                return DisplayTypesEnum.NO_CHANGE;
            }

            // Written only by the int.TryParse in SHEET_CROSS_REFERENCE. It is declared here
            // because it is needed as an out target there.
            int m_TempNb        =       0;

            switch (m_Type)
            {
                // Door and panel references both open the ACCESSES display for the raw name, with
                // its dashes kept.
                case "ACCESS_DOOR_REFERENCE":

                    return S1000D_DmManager.DisplayDM_CIR("ACCESSES", m_Name, "");

                case "ACCESS_PANEL_REFERENCE":

                    return S1000D_DmManager.DisplayDM_CIR("ACCESSES", m_Name, "");

                // The pattern shared by most FIN cases. With exactly one effectivity and
                // repository ASD or AWD, a FinMaintenance link is appended and a second link is
                // built; both captions are shown together and CURRENT is returned without opening
                // anything. In every other context the code falls back to SearchFin with the
                // dash-free FIN and objectDescr.
                case "ASSEMBLY_FIN_REFERENCE":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD"))
                    {
                        // The link index is the LinkTable count read before the Add, so the first
                        // link added gets 0, the next 1, and so on.
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        // Cases whose hotspot carries an objectDescr pass its dash-free form as
                        // context; the cases that pass an empty NHA elsewhere skip this
                        // assignment.
                        m_FinMtplLink.AddIn_Context = m_NHA;
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_FIN, m_NHA);

                        // Both captions go into one alert, with the maintenance link first.
                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        // Exact search: the FIN has no '*' added, so SearchFin tries the current
                        // publication first.
                        return SearchFin(m_FIN, m_NHA);
                    }                   

                // Family variants add '*' to the FIN for the maintenance link and for the fallback
                // search, while the second link gets the bare FIN through GetFINFamilyGenewisLink.
                // The trailing '*' sends SearchFin straight to FinAccess.
                case "ASSEMBLY_FIN_FAMILY_REFERENCE":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD"))
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN + "*");
                        m_FinMtplLink.AddIn_Context = m_NHA;
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN, m_NHA);

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN + "*", m_NHA);
                    }

                // Handled exactly like ASSEMBLY_FIN_REFERENCE.
                case "ASSEMBLY_FIN_HOME":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD"))
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        m_FinMtplLink.AddIn_Context = m_NHA;
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_FIN, m_NHA);

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN, m_NHA);
                    }

                // Handled exactly like ASSEMBLY_FIN_FAMILY_REFERENCE.
                case "ASSEMBLY_FIN_FAMILY_HOME":
                
                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD"))
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN + "*");
                        m_FinMtplLink.AddIn_Context = m_NHA;
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN, m_NHA);

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN + "*", m_NHA);
                    }

                // Types that return NO_CHANGE with no side effect are still listed, so they do not
                // reach the unknown-action error at the end of the method.
                case "BEARING_RIB_REFERENCE":
                    
                    return DisplayTypesEnum.NO_CHANGE;

                case "BEAM_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                // Connector cases check only the effectivity count, not the repository, and set no
                // context on the link. This case passes the FIN with '*' already appended to the
                // family link, whereas CONNECTOR_FAMILY_SYMBOL passes the bare FIN.
                case "CONNECTOR_FAMILY_REFERENCE":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN + "*");
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN + "*", "");

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN + "*", "");                        
                    }

                case "CONNECTOR_FAMILY_SYMBOL":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN + "*");
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN, "");

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN + "*", "");
                    }

                // Three types share one section: exact FIN, no context and no repository
                // condition.
                case "CONNECTOR_REFERENCE":
                case "CONNECTOR_HOME":
                case "CONNECTOR_SYMBOL":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_FIN, "");

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN, "");
                    }

                case "DESCSET_CROSS_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                // Locator and identifier point at each other. Activating one asks the current data
                // module to select the hotspot of the paired type with the same name, e.g. a
                // DETAIL_LOCATOR named A selects DETAIL_IDENTIFIER A, and the reverse case below
                // does the opposite. The display itself is unchanged.
                case "DETAIL_LOCATOR":

                    MRO_CONTEXT.CurrentDataModule.SelectHotSpotByTypeAndName("DETAIL_IDENTIFIER", m_Name, true); 

                    return DisplayTypesEnum.NO_CHANGE;

                case "DETAIL_IDENTIFIER":

                    MRO_CONTEXT.CurrentDataModule.SelectHotSpotByTypeAndName("DETAIL_LOCATOR", m_Name, true); 

                    return DisplayTypesEnum.NO_CHANGE;

                case "ELEVATOR_RIB_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                case "FIGURE_CROSS_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                // Checks only the effectivity count. A '*' in the name switches the second link to
                // the family form, built from the FIN text before the first '*', e.g. name 12-AB*
                // gives FIN 12AB* and prefix 12AB. The maintenance link and the fallback search
                // keep the full FIN, '*' included.
                case "NAI_FIN_SYMBOL":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        m_FinMtplLink.AddIn_Context = m_NHA;
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = null;

                        if (!m_Name.Contains("*"))
                        {
                            m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_FIN, m_NHA);
                        }
                        else
                        {
                            // m_FIN contains '*' whenever m_Name does, because only dashes were
                            // removed, so IndexOf finds it here.
                            m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN.Substring(0, (m_FIN.IndexOf("*"))), m_NHA);
                        }

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN, m_NHA);
                    }

                // Unlike NAI_FIN_SYMBOL, this case also requires ASD or AWD, and its second link
                // is built from m_Name with the dashes kept, minus one trailing dash. For example,
                // 12-34- gives 12-34, and 12-34-* is cut at the '*' to 12-34- and then to 12-34.
                // The maintenance link and the fallback still use the dash-free FIN.
                case "NAI_FIN_REFERENCE":
                    
                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD"))
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        m_FinMtplLink.AddIn_Context = m_NHA;
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = null;

                        if (!m_Name.Contains("*"))
                        {
                            string m_TmpName = m_Name;

                            // Only a single trailing dash is removed; a name ending in two dashes
                            // keeps one of them.
                            if (m_TmpName.EndsWith("-"))
                            {
                                m_TmpName = m_TmpName.Substring(0, m_TmpName.Length - 1);
                            }

                            m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_TmpName, m_NHA);
                        }
                        else
                        {
                            string m_TmpName = m_Name.Substring(0, (m_Name.IndexOf("*")));

                            if (m_TmpName.EndsWith("-"))
                            {
                                m_TmpName = m_TmpName.Substring(0, m_TmpName.Length - 1);
                            }

                            m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_TmpName, m_NHA);                            
                        }

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN, m_NHA);
                    }
                
                // Handled exactly like NAI_FIN_REFERENCE.
                case "NAI_FIN_HOME":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD"))
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        m_FinMtplLink.AddIn_Context = m_NHA;
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = null;

                        if (!m_Name.Contains("*"))
                        {
                            string m_TmpName = m_Name;

                            if (m_TmpName.EndsWith("-"))
                            {
                                m_TmpName = m_TmpName.Substring(0, m_TmpName.Length - 1);
                            }

                            m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_TmpName, m_NHA);
                        }
                        else
                        {                            
                            string m_TmpName = m_Name.Substring(0, (m_Name.IndexOf("*")));

                            if (m_TmpName.EndsWith("-"))
                            {
                                m_TmpName = m_TmpName.Substring(0, m_TmpName.Length - 1);
                            }

                            m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_TmpName, m_NHA);
                        }

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN, m_NHA);
                    }

                // First decides the flag by scanning the sibling hotspot elements. It becomes true
                // when any sibling has type ASSEMBLY_FIN_FAMILY_REFERENCE or
                // ASSEMBLY_FIN_FAMILY_HOME and the same objectDescr as this one. The flag travels
                // as "1" or "0" in the link and as a bool to the wire search.
                case "NAI_WIRE_SYMBOL":
                    
                    bool m_IsNormal = false;

                    // The relative path selects only the direct hotspot children of the parent.
                    // That set includes this element, but its own type is never one of the two
                    // types checked.
                    foreach (XmlNode m_TmpNode in m_ParentNode.SelectNodes("hotspot"))
                    {
                        string m_Resolved = S1000D_ELEMENT.GetAttributeValue(m_TmpNode, "hotspotType");

                        if (m_Resolved == "ASSEMBLY_FIN_FAMILY_REFERENCE" || m_Resolved == "ASSEMBLY_FIN_FAMILY_HOME")
                        {
                            if (S1000D_ELEMENT.GetAttributeValue(m_TmpNode, "objectDescr") == m_ObjectDescr)
                            {
                                m_IsNormal = true;
                                // The first match is enough, so the scan stops there.
                                break;
                            }
                        }
                    }

                    // The flag is computed before this test, so both the link path and the search
                    // path receive it.
                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        // Wire links carry the raw name with its dashes and the objectDescr as it
                        // was read, not the dash-free forms.
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.WireMaintenance, m_Name);
                        m_FinMtplLink.AddIn_Context = m_ObjectDescr;
                        m_FinMtplLink.AddIn_ItemType = m_IsNormal ? "1" : "0";
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        // The name is split at its last dash into two parts, e.g. 1234-AB-56 gives
                        // 1234-AB and 56. The name needs at least one dash here: without one,
                        // LastIndexOf gives -1 and Substring(0, -1) throws.
                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetWireGenewisLink(m_Name.Substring(0, m_Name.LastIndexOf("-")), m_Name.Substring(m_Name.LastIndexOf("-") + 1), m_NHA);

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        // With more than one effectivity, or none, the wire search runs with the
                        // raw name, the objectDescr and the sibling flag.
                        return S1000D_SearchManager.WiresByRefColor(m_Name, m_ObjectDescr, m_IsNormal);                    
                    }

                // The three NAI connector types below repeat NAI_FIN_SYMBOL: an effectivity check
                // only, NHA context, and a family link built from the prefix before '*' when the
                // name holds one.
                case "NAI_CONNECTOR_REFERENCE":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        m_FinMtplLink.AddIn_Context = m_NHA;
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = null;

                        if (!m_Name.Contains("*"))
                        {
                            m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_FIN, m_NHA);
                        }
                        else
                        {                            
                            m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN.Substring(0, (m_FIN.IndexOf("*"))), m_NHA);
                        }

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN, m_NHA);
                    }
                
                case "NAI_CONNECTOR_HOME":
                    
                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        m_FinMtplLink.AddIn_Context = m_NHA;
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = null;

                        if (!m_Name.Contains("*"))
                        {
                            m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_FIN, m_NHA);
                        }
                        else
                        {                            
                            m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN.Substring(0, (m_FIN.IndexOf("*"))), m_NHA);
                        }

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });

                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN, m_NHA);
                    }

                case "NAI_CONNECTOR_SYMBOL":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        m_FinMtplLink.AddIn_Context = m_NHA;
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = null;

                        if (!m_Name.Contains("*"))
                        {
                            m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_FIN, m_NHA);
                        }
                        else
                        {
                            m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN.Substring(0, (m_FIN.IndexOf("*"))), m_NHA);
                        }

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN, m_NHA);
                    }

                // Plain FIN types set no context on the link. The SYMBOL types skip the repository
                // condition, while FIN_FAMILY_REFERENCE, FIN_FAMILY_HOME and FIN_HOME keep the ASD
                // or AWD rule.
                case "FIN_SYMBOL":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_FIN, "");

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN, "");
                    }

                // Family form of FIN_SYMBOL: '*' is added to the FIN for the link and for the
                // search, and the family link gets the bare FIN.
                case "FIN_FAMILY_SYMBOL":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN + "*");
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN, "");

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN + "*", "");
                    }

                // Branches on where the element came from. For parameter elements, the link path
                // needs repository AWD alone and a name without VM, VU or VE, and a name
                // containing VB gets a harness link instead of a FIN link. For hotspot elements
                // the usual ASD or AWD rule applies. Both branches fall back to an exact FIN
                // search with no context.
                case "FIN_REFERENCE":

                    if (m_Source3D)
                    {
                        // Contains is case-sensitive and matches anywhere in the name, e.g. 12VM3
                        // and AVE1 both go to the search instead.
                        if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && MRO_CONTEXT.CurrentRepository.ShortName == "AWD" && !m_Name.Contains("VM") && !m_Name.Contains("VU") && !m_Name.Contains("VE"))
                        {
                            S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                            MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                            S1000D_LINK m_FinGenWisLink = m_Name.Contains("VB") ? S1000D_LINK.GetHarnessGenewisLink(m_FIN, "", "") : S1000D_LINK.GetFINGenewisLink(m_FIN, "");

                            Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                            return DisplayTypesEnum.CURRENT;
                        }
                        else
                        {
                            return SearchFin(m_FIN, "");
                        }
                    }
                    else
                    {
                        if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD"))
                        {
                            S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                            MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                            S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_FIN, "");

                            Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });

                            return DisplayTypesEnum.CURRENT;
                        }
                        else
                        {
                            return SearchFin(m_FIN, "");
                        }
                    }

                // FIN_FAMILY_REFERENCE and FIN_FAMILY_HOME below handle the family form with the
                // repository rule and no context.
                case "FIN_FAMILY_REFERENCE":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD"))
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN + "*");
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN, "");

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN + "*", "");
                    }

                case "FIN_FAMILY_HOME":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD"))
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN + "*");
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);
                        
                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINFamilyGenewisLink(m_FIN, "");

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return SearchFin(m_FIN + "*", "");
                    }

                case "FIN_HOME":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1 && (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD"))
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.FinMaintenance, m_FIN);
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetFINGenewisLink(m_FIN, "");

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }   
                    else
                    {
                        return SearchFin(m_FIN, "");
                    }

                // Asks the current data module to select by ICN using the raw name; the display
                // stays as it is.
                case "ICN_REFERENCE":

                    MRO_CONTEXT.CurrentDataModule.SelectHotSpotByICN(m_Name, true);
                    return DisplayTypesEnum.NO_CHANGE;

                case "FRAME_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                case "LEADING_EDGE_RIB_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                // Part number references open the PARTS display for the raw name;
                // SHORT_PN_REFERENCE below does the same.
                case "PN_REFERENCE":

                    return S1000D_DmManager.DisplayDM_CIR("PARTS", m_Name, "");

                case "RIB_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                case "RUDDER_RIB_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                // Section identifier and locator pair with each other in the same way as the
                // detail types above.
                case "SECTION_IDENTIFIER":

                    MRO_CONTEXT.CurrentDataModule.SelectHotSpotByTypeAndName("SECTION_LOCATOR", m_Name, true);

                    return DisplayTypesEnum.NO_CHANGE;

                case "SECTION_LOCATOR":

                    MRO_CONTEXT.CurrentDataModule.SelectHotSpotByTypeAndName("SECTION_IDENTIFIER", m_Name, true);

                    return DisplayTypesEnum.NO_CHANGE;

                // Drops everything up to and including the first underscore before pairing with
                // SECTION_IDENTIFIER, e.g. S2_A selects A. A name without an underscore is used
                // whole.
                case "EXTENDED_SECTION_LOCATOR":

                    if (m_Name.Contains("_"))
                    {
                        MRO_CONTEXT.CurrentDataModule.SelectHotSpotByTypeAndName("SECTION_IDENTIFIER", m_Name.Substring(m_Name.IndexOf("_") + 1), true);
                    }
                    else
                    {
                        MRO_CONTEXT.CurrentDataModule.SelectHotSpotByTypeAndName("SECTION_IDENTIFIER", m_Name, true);
                    }

                    return DisplayTypesEnum.NO_CHANGE;

                // Same underscore rule, paired with DETAIL_IDENTIFIER.
                case "EXTENDED_DETAIL_LOCATOR":

                    if (m_Name.Contains("_"))
                    {
                        MRO_CONTEXT.CurrentDataModule.SelectHotSpotByTypeAndName("DETAIL_IDENTIFIER", m_Name.Substring(m_Name.IndexOf("_") + 1), true);
                    }
                    else
                    {
                        MRO_CONTEXT.CurrentDataModule.SelectHotSpotByTypeAndName("DETAIL_IDENTIFIER", m_Name, true);
                    }

                    return DisplayTypesEnum.NO_CHANGE;

                // Only a name that parses as an int selects a hotspot by number, e.g. 3 selects 3
                // while 3A does nothing. The display is unchanged either way.
                case "SHEET_CROSS_REFERENCE":

                    if (int.TryParse(m_Name, out m_TempNb))
                    {
                        MRO_CONTEXT.CurrentDataModule.SelectHotSpotByN(m_TempNb, true); 
                    } 
                    
                    return DisplayTypesEnum.NO_CHANGE;

                case "EXTERNAL_SHEET_CROSS_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                case "SHORT_PN_REFERENCE":

                    return S1000D_DmManager.DisplayDM_CIR("PARTS", m_Name, "");

                case "STRINGER_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                case "STATION_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                case "TASK_CROSS_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                case "TOOL_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                case "TRAILING_EDGE_RIB_REFERENCE":

                    return DisplayTypesEnum.NO_CHANGE;

                // Like NAI_WIRE_SYMBOL but without the sibling scan: the item type is always "0",
                // no context is set, the second link gets an empty NHA and the search gets false.
                // The same one-dash requirement applies to the split.
                case "WIRE_SYMBOL":

                    if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                    {
                        S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", S1000D_LinkTypes.WireMaintenance, m_Name);
                        m_FinMtplLink.AddIn_ItemType = "0";
                        MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                        S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetWireGenewisLink(m_Name.Substring(0, m_Name.LastIndexOf("-")), m_Name.Substring(m_Name.LastIndexOf("-") + 1), "");

                        Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                        return DisplayTypesEnum.CURRENT;
                    }
                    else
                    {
                        return S1000D_SearchManager.WiresByRefColor(m_Name, m_ObjectDescr, false);
                    }

                // Every leading Z is trimmed before the ZONES display opens, e.g. Z100 gives 100
                // and ZZ12 gives 12.
                case "ZONE_REFERENCE":
                    
                    return S1000D_DmManager.DisplayDM_CIR("ZONES", m_Name.TrimStart('Z'), "");

                // Expects a dash-separated code with at least three parts, e.g. 21-51-00. Part 0
                // is the system code. Part 1 gives the subsystem from its first character and the
                // sub-subsystem from the rest (5 and 1), so it must not be empty. Part 2 is
                // matched as assembly or disassembly code, depending on the repository.
                case "CROSS_REFERENCE":

                    string[] m_Tmp = m_Name.Split('-');

                    if (m_Tmp.Length < 3)
                    {
                        return DisplayTypesEnum.NO_CHANGE;
                    }

                    MRO_DB_REQUEST m_DbRequest = MRO_CONTEXT.DB_Requests["DM_LIST_BY_DYNAMIC_CONDITIONS"];

                    m_DbRequest.ResetCriteria();
                    // The query is limited to the current repository's Index, and rows whose
                    // DisassyCodeVariant is ZZZ are excluded.
                    m_DbRequest.CustomCriteria = "A.REPOSITORY_ID=" + MRO_CONTEXT.CurrentRepository.Index + " ";                        

                    m_DbRequest.CustomCriteria += "AND A.SystemCode='" + SqlValue(m_Tmp[0]) + "' ";
                    m_DbRequest.CustomCriteria += "AND A.SubSystemCode='" + SqlValue(m_Tmp[1].Substring(0, 1)) + "' ";
                    m_DbRequest.CustomCriteria += "AND A.SubSubSystemCode='" + SqlValue(m_Tmp[1].Substring(1)) + "' ";   
                     
                    m_DbRequest.CustomCriteria += "AND A.DisassyCodeVariant!='ZZZ' ";

                    // Outside ASD and AWD, the third part matches AssyCode and the result opens at
                    // once. Inside them it matches DisassyCode instead, and with one effectivity
                    // the request is wrapped in a link rather than displayed.
                    if (MRO_CONTEXT.CurrentRepository.ShortName != "ASD" && MRO_CONTEXT.CurrentRepository.ShortName != "AWD")
                    {
                        m_DbRequest.CustomCriteria += "AND A.AssyCode='" + SqlValue(m_Tmp[2]) + "' ";
                        // CurrentDataModule is replaced before Display runs, so the query result
                        // is shown in a new module object and the previous one stops being
                        // current.
                        MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
                        return MRO_CONTEXT.CurrentDataModule.Display(m_DbRequest, MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection, true);
                    }
                    else
                    {
                        m_DbRequest.CustomCriteria += "AND A.DisassyCode='" + SqlValue(m_Tmp[2]) + "' ";

                        if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                        {
                            // This link constructor takes the request itself rather than a FIN
                            // string. It is added to the LinkTable of the module that is still
                            // current.
                            S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", m_DbRequest);
                            MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                            // The second link uses the first six characters of the name without
                            // dashes, e.g. 21-51-00 gives 215100. A code with fewer than six such
                            // characters makes Substring throw.
                            S1000D_LINK m_FinGenWisLink =   S1000D_LINK.GetATAGenewisLink((m_Name.Replace("-", "")).Substring(0, 6));

                            Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                            return DisplayTypesEnum.CURRENT;
                        }
                        else
                        {
                            // With more or fewer than one effectivity, the DisassyCode query is
                            // displayed directly in a new module.
                            MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
                            return MRO_CONTEXT.CurrentDataModule.Display(m_DbRequest, MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection, true);
                        }                        
                    }

                case "REPAIR_MATERIAL_LIST_ITEM_REFERENCE":
                    
                    return DisplayTypesEnum.NO_CHANGE;

                case "STRUCTURAL_OVERVIEW_ITEM_REFERENCE":
                    
                    return DisplayTypesEnum.NO_CHANGE;

                // Stays in the current data module. If the image was split off, the last back
                // entry is removed and the mode is set back to Splitted. Then the text offset is
                // reset to 0, the name becomes the selected IPD item, back pushing is turned off,
                // and the module redisplays with a null request.
                case "ITEM_REFERENCE":

                    if (MRO_CONTEXT.CurrentDataModule.SplitMode == SplitModeEnum.SplitOff_Image)
                    {
                        BackManager.RemoveLastEntry(false);
                        MRO_CONTEXT.CurrentDataModule.SplitMode     =   SplitModeEnum.Splitted;
                    }

                    MRO_CONTEXT.TextOffset                      =   0;
                    MRO_CONTEXT.CurrentDataModule.IPDSelectedItem =   m_Name;
                    BackManager.PushEnabled                     =   false;                    
                    return MRO_CONTEXT.CurrentDataModule.Display(null);
                
                // The name has the form manual_code, e.g. AWD_21-51-00. The part before the first
                // underscore is a manual short name, turned into a repository id by the current
                // publication; a negative id ends with NO_CHANGE. The code part is taken from
                // between the first and second underscores.
                case "EXTERNAL_CROSS_REFERENCE":
                
                    string[] m_Tmp2 = m_Name.Split('_');

                    if (m_Tmp2.Length < 2)
                    {
                        return DisplayTypesEnum.NO_CHANGE;
                    }                               

                    string m_Reference2 =   m_Tmp2[0];
                    int m_Repository2 = MRO_CONTEXT.CurrentPublication.GetManualIdFromShortName(m_Reference2);
                
                    if (m_Repository2 < 0) 
                    {
                        return DisplayTypesEnum.NO_CHANGE;
                    }

                    string m_Reference3 = m_Tmp2[1];

                    // m_Tmp was declared in the CROSS_REFERENCE section. All switch sections share
                    // one scope, so it is only assigned here.
                    m_Tmp = m_Reference3.Split('-');

                    if (m_Tmp.Length < 3)
                    {
                        return DisplayTypesEnum.NO_CHANGE;
                    }

                    // The stored request is passed to the MRO_DB_REQUEST constructor here, where
                    // CROSS_REFERENCE works on the stored object directly.
                    MRO_DB_REQUEST m_DbRequest2 = new MRO_DB_REQUEST(MRO_CONTEXT.DB_Requests["DM_LIST_BY_DYNAMIC_CONDITIONS"]);

                    m_DbRequest2.ResetCriteria();
                    // The repository criterion is the id found for the manual prefix, not the
                    // current repository.
                    m_DbRequest2.CustomCriteria = "A.REPOSITORY_ID=" + m_Repository2.ToString() + " ";
                    
                    m_DbRequest2.CustomCriteria += "AND A.SystemCode='" + SqlValue(m_Tmp[0]) + "' ";
                    m_DbRequest2.CustomCriteria += "AND A.SubSystemCode='" + SqlValue(m_Tmp[1].Substring(0, 1)) + "' ";
                    m_DbRequest2.CustomCriteria += "AND A.SubSubSystemCode='" + SqlValue(m_Tmp[1].Substring(1)) + "' ";
                    
                    // Also restricts the query to the current data module's ModelIdentCode and
                    // SystemDiffCode, which CROSS_REFERENCE does not do.
                    m_DbRequest2.CustomCriteria += "AND A.ModelIdentCode='" + MRO_CONTEXT.CurrentDataModule.ModelIdentCode + "' ";
                    m_DbRequest2.CustomCriteria += "AND A.SystemDiffCode='" + MRO_CONTEXT.CurrentDataModule.SystemDiffCode + "' ";
                    m_DbRequest2.CustomCriteria += "AND A.DisassyCodeVariant!='ZZZ' ";
                    
                    // When the target manual is neither AWD nor ASD, the code matches on AssyCode
                    // and displays immediately.
                    if (m_Reference2 != "AWD" && m_Reference2 != "ASD")
                    {
                        m_DbRequest2.CustomCriteria += "AND A.AssyCode='" + SqlValue(m_Tmp[2]) + "' ";

                        MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
                        return MRO_CONTEXT.CurrentDataModule.Display(m_DbRequest2, MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection, true);
                    }
                    else
                    {
                        // The link path needs both the current repository to be ASD or AWD and the
                        // target to be AWD. With one effectivity it builds the request link and an
                        // ATA link from the first six dash-free characters of the code part. Any
                        // other ASD or AWD combination gets the DisassyCode query below and
                        // displays directly.
                        if (MRO_CONTEXT.CurrentRepository.ShortName == "ASD" || MRO_CONTEXT.CurrentRepository.ShortName == "AWD")
                        {
                            if (m_Reference2 == "AWD")
                            {
                                m_DbRequest2.CustomCriteria += "AND A.DisassyCode='" + SqlValue(m_Tmp[2]) + "' ";

                                if (MRO_CONTEXT.CurrentEffectivities.Count == 1)
                                {
                                    S1000D_LINK m_FinMtplLink = new S1000D_LINK(MRO_CONTEXT.CurrentDataModule.LinkTable.Count, "Search in Line Maintenance ", m_DbRequest2);
                                    MRO_CONTEXT.CurrentDataModule.LinkTable.Add(m_FinMtplLink);

                                    S1000D_LINK m_FinGenWisLink = S1000D_LINK.GetATAGenewisLink((m_Reference3.Replace("-", "")).Substring(0, 6));

                                    Recordsets.RecordSetError.ShowTrAlert("", new List<string>() { m_FinMtplLink.Caption, m_FinGenWisLink.Caption });
                                    return DisplayTypesEnum.CURRENT;
                                }
                                else
                                {
                                    MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
                                    return MRO_CONTEXT.CurrentDataModule.Display(m_DbRequest2, MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection, true);
                                }
                            }
                        }

                        // Reached when the target is ASD, or when the current repository is not
                        // ASD or AWD. The DisassyCode criterion is added once on this path.
                        m_DbRequest2.CustomCriteria += "AND A.DisassyCode='" + SqlValue(m_Tmp[2]) + "' ";

                        MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
                        return MRO_CONTEXT.CurrentDataModule.Display(m_DbRequest2, MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection, true);    
                    }

                // Needs exactly one underscore, and after it exactly five dash-separated parts
                // with a two-character second part. For example, X_21-51-00-040-001 gives system
                // 21, subsystem 5, sub-subsystem 1, assembly 00, info code 040 and disassembly
                // code 001. Note that the fourth part is the info code and the fifth the
                // disassembly code.
                case "EXTERNAL_DM_CROSS_REFERENCE":
                    
                    string[] m_Tmp3 = m_Name.Split('_');

                    if (m_Tmp3.Length != 2)
                    {
                        return DisplayTypesEnum.NO_CHANGE;
                    }

                    string m_Reference4 = m_Tmp3[1];

                
                    string[] m_Tmp4 = m_Reference4.Split('-');

                    if (m_Tmp4.Length != 5 || m_Tmp4[1].Length != 2)
                    {
                        return DisplayTypesEnum.NO_CHANGE;
                    }

                    MRO_DB_REQUEST m_DbRequest3 = MRO_CONTEXT.DB_Requests["DM_LIST_BY_DYNAMIC_CONDITIONS"];
                    
                    m_DbRequest3.ResetCriteria();
                    m_DbRequest3.CustomCriteria             =   "A.SystemCode='" + SqlValue(m_Tmp4[0]) + "' ";
                    m_DbRequest3.CustomCriteria            +=   "AND A.SubSystemCode='" + SqlValue(m_Tmp4[1].Substring(0, 1)) + "' ";
                    m_DbRequest3.CustomCriteria            +=   "AND A.SubSubSystemCode='" + SqlValue(m_Tmp4[1].Substring(1)) + "' ";
                    m_DbRequest3.CustomCriteria            +=   "AND A.AssyCode='" + SqlValue(m_Tmp4[2]) + "' ";
                    m_DbRequest3.CustomCriteria            +=   "AND A.DisassyCode='" + SqlValue(m_Tmp4[4]) + "' ";
                    // Both variant fields are fixed: DisassyCodeVariant must be ZZZ and
                    // InfoCodeVariant must be Z.
                    m_DbRequest3.CustomCriteria            +=   "AND A.DisassyCodeVariant='ZZZ' ";
                    m_DbRequest3.CustomCriteria            +=   "AND A.InfoCode='" + SqlValue(m_Tmp4[3]) + "' ";
                    m_DbRequest3.CustomCriteria            +=   "AND A.InfoCodeVariant='Z' ";                       

                    // As on the other direct paths, a new S1000D_DM replaces CurrentDataModule and
                    // displays the query result through the CIR connection.
                    MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
                    return MRO_CONTEXT.CurrentDataModule.Display(m_DbRequest3, MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection, true);                    
            }

            // Reached only by a type that no case lists. It shows the unknown graphic action error
            // and returns UNKNOWN.
            Recordsets.RecordSetError.ShowError(GeneralErrorEnum.S1000D_UnknownGraphicAction, "", "");
            return DisplayTypesEnum.UNKNOWN;
        }

        /// <summary>
        /// Uses i_FIN unless it is empty, in which case i_NHA is used. A key ending in '*' goes
        /// straight to FinAccess. Otherwise the FIN display on the current publication is tried
        /// first; if that returns anything other than UD, the error display is hidden and FinAccess
        /// decides the result. For example, 12AB* goes to FinAccess, while 12AB tries DisplayDM_CIR
        /// first.
        /// </summary>
        public static DisplayTypesEnum SearchFin(string i_FIN, string i_NHA = "")
        {
            string m_Tmp = i_FIN != "" ? i_FIN : i_NHA;
            // Strips every '*', not only a trailing one. It is used only in the exact branch,
            // where an inner '*' can remain, e.g. 12*AB gives 12AB.
            string m_Search = m_Tmp.Replace("*", "");

            if (m_Tmp.EndsWith("*"))
            {
                return S1000D_SearchManager.FinAccess(m_Tmp, 0);
            }
            else
            {                    
                DisplayTypesEnum m_ResOnCurPub = S1000D_DmManager.DisplayDM_CIR("FIN", m_Tmp, m_Search);
                
                // Only a UD result from the current publication is returned as it is; every other
                // result is replaced by the FinAccess result.
                if (m_ResOnCurPub != DisplayTypesEnum.UD)
                {
                    Recordsets.RecordSetError.HideError();
                    m_ResOnCurPub = S1000D_SearchManager.FinAccess(m_Tmp, 0);
                }    

                return m_ResOnCurPub;
            }
        }
    }
}
