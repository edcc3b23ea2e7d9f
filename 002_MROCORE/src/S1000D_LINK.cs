/*
 * Models one link in a data module: its text, type, target reference and an encoded Caption string
 * that the rendered text carries. Static factories build links and append them to the module's
 * LinkTable, taking the current table count as the link's index. When exactly one effectivity is
 * current, the wiring, FIN, NHA, harness, pin and ATA factories also build a GenEWIS URL link.
 * They then add a MultipleLinks entry whose SubLinkList holds both captions. The GenEWIS link
 * itself is never added to the table. GenewisMainUrlStructure fills each URL template with the
 * publication's customer and the single effectivity's MSN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALLEDOR.WRTL;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_LINK
    {
        private List<string> m_SubLinkList = new List<string>();
        public List<string> SubLinkList
        {
            get { return m_SubLinkList; }
        }

        /// <summary>
        /// Set only by the request constructor. It stays null for the other link kinds.
        /// </summary>
        private MRO_DB_REQUEST m_Request = null;
        public MRO_DB_REQUEST Request
        {
            get { return m_Request; }
        }

        private S1000D_LinkTypes m_Type;
        public S1000D_LinkTypes Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// Position-based index given by the factories. It drives SenderId, which is 1000000 plus
        /// this value.
        /// </summary>
        private int m_Index;

        private string m_Reference = "";
        public string Reference
        {
            get { return m_Reference; }
        }

        private string m_Text = "";
        public string Text
        {
            get { return m_Text; }
        }

        private string m_ProcessName = "PROCESS";
        public string ProcessName
        {
            get { return m_ProcessName; }
        }

        /// <summary>
        /// Evaluated when each instance is created: "SEND" in Store execution mode and "SCRIPT"
        /// otherwise. The value is embedded in the caption.
        /// </summary>
        private string m_Action = (TalledorContext.ExecutionMode == ExecutionModes.Store) ? "SEND" : "SCRIPT";
        public string Action
        {
            get { return m_Action; }
        }

        /// <summary>
        /// Stays 0 for URL links, whose caption carries a literal 0 instead.
        /// </summary>
        private int m_SenderId;
        public int SenderId
        {
            get { return m_SenderId; }
        }

        private string m_Caption = "";
        public string Caption
        {
            get { return m_Caption; }
        }

        public string SearchKey = "";

        private XmlNode m_ComplementaryInfoNode = null;
        public XmlNode ComplementaryInfoNode
        {
            get { return m_ComplementaryInfoNode; }
            set { m_ComplementaryInfoNode = value; }
        }
        private S1000D_DM m_TargetDataModule = null;
        public S1000D_DM TargetDataModule
        {
            get { return m_TargetDataModule; }
            set { m_TargetDataModule = value; }
        }

        //AddIn Properties
        #region AddIn   
        private int m_AddIn_RepId = 0;
        public int AddIn_RepId
        {
            get { return m_AddIn_RepId; }
            set { m_AddIn_RepId = value; }
        }

        private string m_AddIn_ItemRef = "";
        public string AddIn_ItemRef
        {
            get { return m_AddIn_ItemRef; }
            set { m_AddIn_ItemRef = value; }
        }
        private string m_AddIn_ApplicRef = "";
        public string AddIn_ApplicRef
        {
            get { return m_AddIn_ApplicRef; }
            set { m_AddIn_ApplicRef = value; }
        }

        private string m_AddIn_ItemType = "";
        public string AddIn_ItemType
        {
            get { return m_AddIn_ItemType; }
            set { m_AddIn_ItemType = value; }
        }

        private string m_AddIn_FaultCode = "";
        public string AddIn_FaultCode
        {
            get { return m_AddIn_FaultCode; }
            set { m_AddIn_FaultCode = value; }
        }

        private string m_AddIn_Context = "";
        public string AddIn_Context
        {
            get { return m_AddIn_Context; }
            set { m_AddIn_Context = value; }
        }

        private List<MRO_MANUAL> m_InterPublicationManualList = new List<MRO_MANUAL>();
        public List<MRO_MANUAL> InterPublicationManualList
        {
            get { return m_InterPublicationManualList; }
            set
            {
                m_InterPublicationManualList = value;
            }
        }

        private bool m_isInterpublicationEnable = false;
        public bool isInterpublicationEnable
        {
            get
            {
                return m_isInterpublicationEnable;
            }
            set
            {
                m_isInterpublicationEnable = value;
            }
        }
        #endregion AddIn
        

        /// <summary>
        /// Caption fields are separated by \-\ and wrapped in \l markers. For example, index 3 and
        /// text ABC outside Store mode give \lABC\-\SCRIPT\-\1000003\-\PROCESS\-\\l.
        /// </summary>
        public S1000D_LINK(int i_Index, string i_Text, S1000D_LinkTypes i_Type, string i_Reference)
        {
            this.m_Index = i_Index;
            this.m_Text = i_Text;
            this.m_Type = i_Type;
            this.m_Reference = i_Reference;
            this.m_SenderId = 1000000 + this.m_Index;
            this.m_Caption = "\\l" + this.m_Text + "\\-\\" + m_Action + "\\-\\" + this.m_SenderId.ToString() + "\\-\\" + m_ProcessName + "\\-\\\\l";
        }

        /// <summary>
        /// Stores a new MRO_DB_REQUEST built from the one passed in. Reference stays empty for this
        /// kind.
        /// </summary>
        public S1000D_LINK(int i_Index, string i_Text, MRO_DB_REQUEST i_Request)
        {
            this.m_Index = i_Index;
            this.m_Text = i_Text;
            this.m_Type = S1000D_LinkTypes.Request;
            this.m_Request = new MRO_DB_REQUEST(i_Request);
            this.m_SenderId = 1000000 + this.m_Index;
            this.m_Caption = "\\l" + this.m_Text + "\\-\\" + m_Action + "\\-\\" + this.m_SenderId.ToString() + "\\-\\" + m_ProcessName + "\\-\\\\l";
        }

        /// <summary>
        /// The caption uses RUN as its action and puts the URL in the process slot. The Action
        /// property still reports the mode-based value.
        /// </summary>
        public S1000D_LINK(string i_Text, string i_URL)
        {
            this.m_Text = i_Text;
            this.m_Type = S1000D_LinkTypes.RunUrl;
            this.m_Reference = i_URL;
            this.m_Caption = "\\l" + this.m_Text + "\\-\\RUN\\-\\0\\-\\" + i_URL + "\\-\\\\l";
        }

        public override string ToString()
        {
            return "[" + this.m_Type.ToString() + "][" + this.m_Text + "][" + this.m_Reference + "][" + this.m_AddIn_RepId.ToString() + "]["+ this.m_AddIn_ItemRef+ "]["+m_AddIn_ItemType+ "]["+m_AddIn_FaultCode+ "]["+m_AddIn_Context+ "]"; 
        }

        /// <summary>
        /// The index is taken from the table count before Add, so it equals the number of entries
        /// already in the table. The caption is returned so it can be placed in text.
        /// </summary>
        public static string GetCondImpact(string i_CondName, string i_CondId, S1000D_DM i_DMContext)
        {
            S1000D_LINK l_Link = new S1000D_LINK(i_DMContext.LinkTable.Count, i_CondName, S1000D_LinkTypes.CondImpact, i_CondId);
            i_DMContext.LinkTable.Add(l_Link);
            return l_Link.Caption;
        }

        public static string GetEnterpriseLink(string i_Reference, S1000D_DM i_DMContext)
        {
            S1000D_LINK l_Link = new S1000D_LINK(i_DMContext.LinkTable.Count, i_Reference, S1000D_LinkTypes.Enterprise, i_Reference);
            i_DMContext.LinkTable.Add(l_Link);
            return l_Link.Caption;
        }

        public static string GetPartLink(string i_Reference, S1000D_DM i_DMContext)
        {
            S1000D_LINK l_Link = new S1000D_LINK(i_DMContext.LinkTable.Count, i_Reference, S1000D_LinkTypes.Part, i_Reference);
            i_DMContext.LinkTable.Add(l_Link);
            return l_Link.Caption;
        }

        /// <summary>
        /// The reference is the wire plus "-color" when a colour is given. The NHA, with dashes
        /// removed, goes into AddIn_Context. Example: W123, BK and NHA 12-34 give reference W123-BK
        /// and context 1234, and the GenEWIS reference becomes W123%20BK(1234). With one
        /// effectivity, the returned MultipleLinks entry has reference "W123 BK" and the next table
        /// index.
        /// </summary>
        public static S1000D_LINK GetWireLink(string i_WireRef, string i_Color, string i_NHARef, S1000D_DM i_DMContext)
        {
            string l_NHARefSan = i_NHARef.Replace("-", "");
            string l_wireRef = i_WireRef;

            if (i_Color != "")
            {
                l_wireRef += "-" + i_Color;
            }

            // With a single effectivity the text becomes a menu label, because the MultipleLinks
            // entry then shows the wire reference. Otherwise the wire reference itself is the link
            // text.
            string l_LinkText = (MRO_CONTEXT.CurrentEffectivities.Count == 1) ? "Search in Wiring " : i_WireRef;
            S1000D_LINK l_linkWiring = new S1000D_LINK(i_DMContext.LinkTable.Count, l_LinkText, S1000D_LinkTypes.WireDiagram, l_wireRef);

            if (l_NHARefSan != "")
            {
                l_linkWiring.AddIn_Context = l_NHARefSan;
            }

            i_DMContext.LinkTable.Add(l_linkWiring);

            if (MRO_CONTEXT.CurrentEffectivities.Count != 1)
            {
                return l_linkWiring;
            }

            // From here on exactly one effectivity is current, which GenewisMainUrlStructure needs
            // to pick an MSN.
            S1000D_LINK l_linkGenewis = GetWireGenewisLink(i_WireRef, i_Color, i_NHARef);

            S1000D_LINK l_linkTotal = new S1000D_LINK(i_DMContext.LinkTable.Count, i_WireRef, S1000D_LinkTypes.MultipleLinks, i_WireRef + ((i_Color != "") ? " " + i_Color : ""));
            l_linkTotal.SubLinkList.Add(l_linkWiring.Caption);
            l_linkTotal.SubLinkList.Add(l_linkGenewis.Caption);

            i_DMContext.LinkTable.Add(l_linkTotal);
            return l_linkTotal;
        }

        /// <summary>
        /// %20 is a URL-encoded space between wire and colour. The NHA is appended in parentheses
        /// with its dashes removed.
        /// </summary>
        public static S1000D_LINK GetWireGenewisLink(string i_WireRef, string i_Color, string i_NHARef)
        {
            string l_wireref = i_WireRef;

            if (i_Color != "")
            {
                l_wireref += "%20" + i_Color;
            }

            if (i_NHARef != "")
            {
                l_wireref += "(" + i_NHARef.Replace("-", "") + ")";
            }

            string l_WireUrl = GenewisMainUrlStructure(MRO_CONSTANTS.GENEWIS_WIRE_TEMPLATE);
            l_WireUrl = l_WireUrl.Replace("[%WIRE_REF%]", l_wireref);
            return new S1000D_LINK("Search in GenEWIS (Internet Access Required) ", l_WireUrl);
        }

        /// <summary>
        /// The NHA is stripped of dashes for both the text and the reference. In the
        /// single-effectivity case, the MultipleLinks entry uses that stripped NHA as its title.
        /// </summary>
        public static S1000D_LINK GetNHALink(string i_NHA, S1000D_DM i_DMContext)
        {
            string l_NHARefSan = i_NHA.Replace("-", "");
            string l_LinkText = (MRO_CONTEXT.CurrentEffectivities.Count == 1) ? l_LinkText = "Search in Line Maintenance " : l_NHARefSan;

            S1000D_LINK l_linkImpc = new S1000D_LINK(i_DMContext.LinkTable.Count, l_LinkText, S1000D_LinkTypes.Fin, l_NHARefSan);
            i_DMContext.LinkTable.Add(l_linkImpc);

            if (MRO_CONTEXT.CurrentEffectivities.Count != 1)
            {
                return l_linkImpc;
            }

            S1000D_LINK l_linkGenewis = GetNHALGenewisLink(i_NHA);

            S1000D_LINK l_linkMulti = new S1000D_LINK(i_DMContext.LinkTable.Count, l_NHARefSan, S1000D_LinkTypes.MultipleLinks, l_NHARefSan);
            l_linkMulti.SubLinkList.Add(l_linkImpc.Caption);
            l_linkMulti.SubLinkList.Add(l_linkGenewis.Caption);

            i_DMContext.LinkTable.Add(l_linkMulti);

            return l_linkMulti;
        }

        /// <summary>
        /// Only the NHA, stripped of dashes and wrapped in parentheses, fills the FIN template.
        /// </summary>
        public static S1000D_LINK GetNHALGenewisLink(string i_NHA)
        {
            string l_ref = "(" + i_NHA.Replace("-", "") + ")";
            string l_NHAurl = GenewisMainUrlStructure(MRO_CONSTANTS.GENEWIS_FIN_TEMPLATE);
            l_NHAurl = l_NHAurl.Replace("[%FIN_REF%]", l_ref);

            return new S1000D_LINK("Search in GenEWIS (Internet Access Required) ", l_NHAurl);
        }

        /// <summary>
        /// Unlike the NHA factory, the FIN and NHA are used as given, with no dash removal.
        /// </summary>
        public static S1000D_LINK GetFINLink(string i_Caption, string i_FIN, string i_NHA, S1000D_DM i_DMContext)
        {
            string l_LinkText = (MRO_CONTEXT.CurrentEffectivities.Count == 1) ? "Search in Line Maintenance" : i_Caption;
            S1000D_LINK l_linkFIN = new S1000D_LINK(i_DMContext.LinkTable.Count, l_LinkText, S1000D_LinkTypes.Fin, i_FIN);
            if(i_NHA != "")
            {
                l_linkFIN.AddIn_Context = i_NHA;
            }
            i_DMContext.LinkTable.Add(l_linkFIN);

            if (MRO_CONTEXT.CurrentEffectivities.Count != 1)
            {
                return l_linkFIN;
            }

            S1000D_LINK l_linkGenewis = GetFINGenewisLink(i_FIN, i_NHA);
            S1000D_LINK l_linkTotal = new S1000D_LINK(i_DMContext.LinkTable.Count, i_Caption, S1000D_LinkTypes.MultipleLinks, i_FIN);
            l_linkTotal.SubLinkList.Add(l_linkFIN.Caption);
            l_linkTotal.SubLinkList.Add(l_linkGenewis.Caption);
            i_DMContext.LinkTable.Add(l_linkTotal);

            return l_linkTotal;
        }

        /// <summary>
        /// The NHA, when present, is appended in parentheses exactly as given.
        /// </summary>
        public static S1000D_LINK GetFINGenewisLink(string i_FIN, string i_NHA)
        {
            string l_ref = i_FIN;
            if(i_NHA != "")
            {
                l_ref += "(" + i_NHA + ")";
            }

            string l_FINurl = GenewisMainUrlStructure(MRO_CONSTANTS.GENEWIS_FIN_TEMPLATE);
            l_FINurl = l_FINurl.Replace("[%FIN_REF%]", l_ref);

            return new S1000D_LINK("Search in GenEWIS (Internet Access Required) ", l_FINurl);
        }

        /// <summary>
        /// Both values lose their dashes. The NHA is appended only when it is non-empty and differs
        /// from the FIN. For example, FIN 12-AB with NHA 12AB gives just 12AB.
        /// </summary>
        public static S1000D_LINK GetFINFamilyGenewisLink(string i_FIN, string i_NHA)
        {
            string l_FIN = i_FIN.Replace("-", "");
            string l_NHA = i_NHA.Replace("-", "");

            if (l_FIN != l_NHA && l_NHA != "")
            {
                l_FIN += "(" + l_NHA + ")";
            }

            string l_FINurl = GenewisMainUrlStructure(MRO_CONSTANTS.GENEWIS_FIN_FAMILY_TEMPLATE);
            l_FINurl = l_FINurl.Replace("[%FIN_REF%]", l_FIN);

            return new S1000D_LINK("Search in GenEWIS (Internet Access Required) ", l_FINurl);
        }

        /// <summary>
        /// In the MultipleLinks entry the title falls back to the NHA when the identifier is empty.
        /// The reference stays the identifier either way.
        /// </summary>
        public static S1000D_LINK GetHarnessLink(string i_Caption, string i_Identifier, string i_NHA, string i_Route, S1000D_DM i_DMContext)
        {
            string l_LinkText = (MRO_CONTEXT.CurrentEffectivities.Count == 1) ? "Search in Line Maintenance" : i_Caption;
            S1000D_LINK l_linkHarness = null;

            l_linkHarness = new S1000D_LINK(i_DMContext.LinkTable.Count, l_LinkText, S1000D_LinkTypes.Fin, i_Identifier);
            if (i_NHA != "")
            {
                l_linkHarness.AddIn_Context = i_NHA;
            }

            i_DMContext.LinkTable.Add(l_linkHarness);

            if (MRO_CONTEXT.CurrentEffectivities.Count != 1)
            {
                return l_linkHarness;
            }

            string l_Title = (i_Identifier != "") ? i_Identifier : i_NHA;
            S1000D_LINK l_linkGenewis = GetHarnessGenewisLink(i_Identifier, i_NHA, i_Route);

            S1000D_LINK l_linkTotal = new S1000D_LINK(i_DMContext.LinkTable.Count, l_Title, S1000D_LinkTypes.MultipleLinks, i_Identifier);
            l_linkTotal.SubLinkList.Add(l_linkHarness.Caption);
            l_linkTotal.SubLinkList.Add(l_linkGenewis.Caption);
            i_DMContext.LinkTable.Add(l_linkTotal);

            return l_linkTotal;
        }

        /// <summary>
        /// The route is added after the parenthesised NHA as a Segregation query parameter. For
        /// example, H1, NHA N2 and route R give H1(N2)&amp;Segregation=R.
        /// </summary>
        public static S1000D_LINK GetHarnessGenewisLink(string i_Identifier, string i_NHA, string i_Route)
        {
            string l_ref = i_Identifier;
            if (i_NHA != "")
            {
                l_ref += "(" + i_NHA + ")";
            }

            if (i_Route != "")
            {
                l_ref += "&Segregation=" + i_Route;
            }

            string l_harnessurl = GenewisMainUrlStructure(MRO_CONSTANTS.GENEWIS_HARNESS_TEMPLATE);
            l_harnessurl = l_harnessurl.Replace("[%HARNESS_REF%]", l_ref);

            return new S1000D_LINK("Search in GenEWIS (Internet Access Required) ", l_harnessurl);
        }

        /// <summary>
        /// The connector, pin and equipment arguments feed only the GenEWIS URL. The table link
        /// carries just the FIN reference.
        /// </summary>
        public static S1000D_LINK GetPinLink(string i_Caption, string i_FinRef, string i_ConnectorFrom, string i_DpxFrom, string i_PinFrom, string i_ConnectorTo, string i_DpxTo, string i_PinTo, string i_EquipFrom, S1000D_DM i_DMContext)
        {
            string LinkText = (MRO_CONTEXT.CurrentEffectivities.Count == 1) ? "Search in Line Maintenance" : i_Caption;
            S1000D_LINK l_linkFIN = null;

            l_linkFIN = new S1000D_LINK(i_DMContext.LinkTable.Count, LinkText, S1000D_LinkTypes.Fin, i_FinRef);
            i_DMContext.LinkTable.Add(l_linkFIN);

            if (MRO_CONTEXT.CurrentEffectivities.Count != 1)
            {
                return l_linkFIN;
            }

            S1000D_LINK l_linkGenewis = GetPinGenewisLink(i_ConnectorFrom, i_DpxFrom, i_PinFrom, i_ConnectorTo, i_DpxTo, i_PinTo, i_EquipFrom);

            S1000D_LINK l_linkTotal = new S1000D_LINK(i_DMContext.LinkTable.Count, i_Caption, S1000D_LinkTypes.MultipleLinks, i_FinRef);
            l_linkTotal.SubLinkList.Add(l_linkFIN.Caption);
            l_linkTotal.SubLinkList.Add(l_linkGenewis.Caption);
            i_DMContext.LinkTable.Add(l_linkTotal);

            return l_linkTotal;
        }

        /// <summary>
        /// %23 is an encoded '#' between connector and pin. The From end, an optional To end and
        /// the equipment are separated by semicolons. For example, C1, A, 5, no To end and E1 give
        /// C1A%235;;E1.
        /// </summary>
        public static S1000D_LINK GetPinGenewisLink(string i_ConnectorFrom, string i_DpxFrom, string i_PinFrom, string i_ConnectorTo, string i_DpxTo, string i_PinTo, string i_EquipFrom)
        {
            string l_ref = i_ConnectorFrom + i_DpxFrom + "%23" + i_PinFrom + ";";
            if (i_ConnectorTo != "")
            {
                l_ref += i_ConnectorTo + i_DpxTo + "%23" + i_PinTo;
            }
            l_ref += ";" + i_EquipFrom;

            string l_extremityurl = GenewisMainUrlStructure(MRO_CONSTANTS.GENEWIS_WIRE_EXTREMITY_TEMPLATE);
            l_extremityurl = l_extremityurl.Replace("[%EXTREMITY_REF%]", l_ref);

            return new S1000D_LINK("Search in GenEWIS (Internet Access Required) ", l_extremityurl);
        }

        /// <summary>
        /// The table link is a DmRef to the diagram. The MultipleLinks entry instead uses the wire
        /// group reference.
        /// </summary>
        public static S1000D_LINK GetATAWireLink(string i_Caption, string i_DiagramRef, string i_WireGroupRef, S1000D_DM i_DMContext)
        {
            string LinkText = (MRO_CONTEXT.CurrentEffectivities.Count == 1) ? "Search in Line Maintenance" : i_Caption;
            S1000D_LINK l_linkFIN = new S1000D_LINK(i_DMContext.LinkTable.Count, LinkText, S1000D_LinkTypes.DmRef, i_DiagramRef);
            i_DMContext.LinkTable.Add(l_linkFIN);

            if (MRO_CONTEXT.CurrentEffectivities.Count != 1)
            {
                return l_linkFIN;
            }

            S1000D_LINK l_linkGenewis = GetATAGenewisLink(i_WireGroupRef);

            S1000D_LINK l_linkTotal = new S1000D_LINK(i_DMContext.LinkTable.Count, i_Caption, S1000D_LinkTypes.MultipleLinks, i_WireGroupRef);
            l_linkTotal.SubLinkList.Add(l_linkFIN.Caption);
            l_linkTotal.SubLinkList.Add(l_linkGenewis.Caption);
            i_DMContext.LinkTable.Add(l_linkTotal);

            return l_linkTotal;
        }

        public static S1000D_LINK GetATAGenewisLink(string i_WireGroupRef)
        {
            string l_ataurl = GenewisMainUrlStructure(MRO_CONSTANTS.GENEWIS_ATA_TEMPLATE);
            l_ataurl = l_ataurl.Replace("[%ATA_REF%]", i_WireGroupRef);

            return new S1000D_LINK("Search in GenEWIS (Internet Access Required) ", l_ataurl);
        }

        /// <summary>
        /// Uses the first effectivity key as the MSN. First() throws when there are no
        /// effectivities, and int.Parse throws when the key is not an integer. For example, key 123
        /// fills [%MSN%] with 123 and [%MSN_Formatted%] with 00123.
        /// </summary>
        private static string GenewisMainUrlStructure(string i_TemplateUrl)
        {
            string l_Customer = MRO_CONTEXT.CurrentPublication.Customer;
            int l_MSN = int.Parse(MRO_CONTEXT.CurrentEffectivities.Keys.First());

            string l_MSNraw = l_MSN.ToString();
            string l_MSNformatted = l_MSN.ToString("00000");

            string l_Url = i_TemplateUrl;
            l_Url = l_Url.Replace("[%CUS%]", l_Customer);
            l_Url = l_Url.Replace("[%MSN_Formatted%]", l_MSNformatted);
            l_Url = l_Url.Replace("[%MSN%]", l_MSNraw);

            return l_Url;
        }
    }
}
