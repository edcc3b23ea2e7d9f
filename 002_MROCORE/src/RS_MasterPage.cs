/*
 * Holds the state of the frame shared by all pages: titles, print reference, displayed file,
 * header and menu flags, anchors and the MCM status action. It writes that state as a single row
 * whose attributes switch header buttons, menu entries and labels on or off. SetForPage derives
 * the titles from the open publication and manual, then writes. XMLWrite also reads the current
 * effectivities, execution mode and resource strings at write time, so a rewrite picks up context
 * changes even when no field has changed. The copy constructor lets a caller keep a snapshot of
 * the frame and optionally write it back.
 */
using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset "MASTER_PAGE" of the frame around every page: the titles, the effectivity shown,
    /// the header buttons and the action menu, the attached documents of the current item and the
    /// file shown in the display area.
    /// </summary>
    public class RS_MasterPage : TalledorRecordset
    {
        #region Fields ***
        public string Title = "";
        public string SubTitle = "";
        /// <summary>
        /// Version text used as the title when no publication is open, and also written as its own
        /// caption; Clean leaves it unchanged.
        /// </summary>
        public string AppVersionIdent = "";
        public string PrintReference = "";
        public string DisplayFile = "";
        public bool JobNotif = false;
        public bool EffectEnabled = false;
        public bool ActionMenuEnabled = false;
        /// <summary>
        /// UNDEFINED means no status action; any other value turns on the periodic status action
        /// written by XMLWrite.
        /// </summary>
        public SendersIdEnum MCMStatusPageAction = SendersIdEnum.UNDEFINED;
        public List<Anchor> AnchorsList = new List<Anchor>();
        /// <summary>
        /// Any anchor here switches on the TrTn button and its final picture.
        /// </summary>
        public List<Anchor> AnchoredTrList = new List<Anchor>();
        /// <summary>
        /// Written as ServiceName; Clean keeps it, and only SetForPage and the copy constructor set
        /// it.
        /// </summary>
        public ServicePageEnum Page = ServicePageEnum.UNDEFINED;
        #endregion

        #region Properties ***
        public override string Name => "MASTER_PAGE";
        #endregion

        #region Constructors ***
        public RS_MasterPage()
        {
            // Init clears the fields and writes an empty frame straight away.
            Init();
        }

        public RS_MasterPage(RS_MasterPage i_Source, bool i_WriteXml)
        {
            Title = i_Source.Title;
            SubTitle = i_Source.SubTitle;
            AppVersionIdent = i_Source.AppVersionIdent;
            PrintReference = i_Source.PrintReference;
            DisplayFile = i_Source.DisplayFile;
            JobNotif = i_Source.JobNotif;
            EffectEnabled = i_Source.EffectEnabled;
            ActionMenuEnabled = i_Source.ActionMenuEnabled;
            MCMStatusPageAction = i_Source.MCMStatusPageAction;
            // New lists holding the same Anchor references, so adding or removing anchors on one
            // frame does not change the other.
            AnchorsList = new List<Anchor>(i_Source.AnchorsList);
            AnchoredTrList = new List<Anchor>(i_Source.AnchoredTrList);
            Page = i_Source.Page;
            // Without the flag the copy exists only in memory until a later XMLWrite.
            if (i_WriteXml)
            {
                XMLWrite();
            }
        }
        #endregion

        #region Methods ***
        /// <summary>
        /// Resets the titles, file, flags, status action and anchors, but keeps Page and
        /// AppVersionIdent, so the frame stays tied to its page and version text.
        /// </summary>
        public override void Clean()
        {
            Title = "";
            SubTitle = "";
            PrintReference = "";
            DisplayFile = "";
            JobNotif = false;
            EffectEnabled = false;
            ActionMenuEnabled = false;
            MCMStatusPageAction = SendersIdEnum.UNDEFINED;
            AnchorsList.Clear();
            AnchoredTrList.Clear();
        }

        public override void Init()
        {
            Clean();
            XMLWrite();
        }

        /// <summary>
        /// Sets the titles for the page: the publication and the manual when one is open, the
        /// reference shown in the text; then writes the recordset.
        /// </summary>
        public void SetForPage(ServicePageEnum i_Page)
        {
            Page = i_Page;
            DATABASE l_Pub = MRO_CONTEXT.CurrentPublication;
            MRO_MANUAL l_Manual = MRO_CONTEXT.CurrentManual;
            // With no publication the title is the version text. With a publication and no manual
            // it is the publication name. With publication P and manual M it is "P - M".
            Title = l_Pub == null ? AppVersionIdent : l_Pub.Name + (l_Manual == null ? "" : " - " + l_Manual.Name);
            // The subtitle comes from the manual when one is open (customer, REV., revision number
            // and date). Otherwise it comes from the publication (customer and revision date).
            // With neither it is empty, which selects the one-line title mode.
            SubTitle = l_Manual == null ? (l_Pub == null ? "" : l_Pub.Customer + " " + l_Pub.RevDate) : l_Manual.Customer + " REV. " + l_Manual.RevisionNumber + " " + l_Manual.RevisionDate;
            // Read from the text recordset, so that recordset must already hold the page's
            // reference.
            PrintReference = Recordsets.RecordsetTextItem.Reference;
            EffectEnabled = l_Pub != null && l_Pub.hasEffect;
            XMLWrite();
        }

        public override void XMLWrite()
        {
            string l_Effect = "**ON A/C ALL";
            List<string> l_FSN = new List<string>();
            List<string> l_ACN = new List<string>();
            if (MRO_CONTEXT.CurrentEffectivities.Count > 0)
            {
                // With effectivity keys 001 and 002 the text becomes "**ON A/C 001 002"; with none
                // it stays "**ON A/C ALL".
                l_Effect = "**ON A/C " + String.Join(" ", MRO_CONTEXT.CurrentEffectivities.Keys);
            }
            // The FSN and ACN lists follow the dictionary's value order, one entry of each per
            // effectivity, so they stay paired by position.
            foreach (EFFECTIVITY l_Eff in MRO_CONTEXT.CurrentEffectivities.Values)
            {
                l_FSN.Add(l_Eff.CEC);
                l_ACN.Add(l_Eff.ACN);
            }
            DATABASE l_Pub = MRO_CONTEXT.CurrentPublication;
            MRO_MANUAL l_Manual = MRO_CONTEXT.CurrentManual;
            bool l_Connected = TalledorContext.ExecutionMode == ExecutionModes.Connected;
            // The CSV exports (ExportHighlights, ExportParts) are made for ATA V6 and S1000D manuals.
            bool l_Exports = l_Manual != null && (l_Pub.Category == DataBaseCategories.ATA_100_S1000D_AIRBUS || l_Pub.Category == DataBaseCategories.ATA_iSpec2200_S1000D_BOEING);
            // The page's timer sends the MCM action to do, if any (MCM status page).
            bool l_StatusAction = MCMStatusPageAction != SendersIdEnum.UNDEFINED;
            BeginWrite();
            // One row with id 0 carries the whole frame, and every flag is written as "1" or "0".
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "0");
            p_RSWriter.WriteAttributeString("ServiceName", Page.ToString());
            p_RSWriter.WriteAttributeString("Title", Title);
            p_RSWriter.WriteAttributeString("Subtitle", SubTitle);
            // The two title modes are complementary, so exactly one of them is "1".
            p_RSWriter.WriteAttributeString("TitleModeOneLine", SubTitle == "" ? "1" : "0");
            p_RSWriter.WriteAttributeString("TitleModeTwoLines", SubTitle == "" ? "0" : "1");
            p_RSWriter.WriteAttributeString("BackEnabled", "1");
            p_RSWriter.WriteAttributeString("HomeEnabled", "1");
            p_RSWriter.WriteAttributeString("EffectEnabled", EffectEnabled ? "1" : "0");
            p_RSWriter.WriteAttributeString("EffectAll", MRO_CONTEXT.CurrentEffectivities.Count == 0 ? "1" : "0");
            p_RSWriter.WriteAttributeString("EffectAll_Txt", l_Effect);
            p_RSWriter.WriteAttributeString("TrTnEnabled", AnchoredTrList.Count > 0 ? "1" : "0");
            p_RSWriter.WriteAttributeString("actionMenuEnabled", ActionMenuEnabled ? "1" : "0");
            p_RSWriter.WriteAttributeString("JobNotif", JobNotif ? "1" : "0");
            p_RSWriter.WriteAttributeString("DisplayFile", DisplayFile);
            p_RSWriter.WriteAttributeString("McmStatus", ((int)MCMStatusPageAction).ToString());
            p_RSWriter.WriteAttributeString("priroRoVersionCaption", AppVersionIdent);
            p_RSWriter.WriteAttributeString("publisherVersionCaption", MRO_CONTEXT.CurrentPublication == null ? "" : MRO_CONTEXT.CurrentPublication.PublisherVersion);
            p_RSWriter.WriteAttributeString("ActionsEnabled", "1");
            p_RSWriter.WriteAttributeString("SearchEnabled", l_Manual != null ? "1" : "0");
            p_RSWriter.WriteAttributeString("GotoTocEnabled", l_Manual != null ? "1" : "0");
            // Smart history needs only a publication with history entries, not an open manual.
            p_RSWriter.WriteAttributeString("SmartHistoEnabled", l_Pub != null && l_Pub.SmartHistory.Count > 0 ? "1" : "0");
            p_RSWriter.WriteAttributeString("PostItEnabled", "0");
            // Effect details need both the effect button and at least one selected effectivity.
            p_RSWriter.WriteAttributeString("EffectDetails", EffectEnabled && MRO_CONTEXT.CurrentEffectivities.Count > 0 ? "1" : "0");
            p_RSWriter.WriteAttributeString("FSN", "FSN " + String.Join(" ", l_FSN));
            p_RSWriter.WriteAttributeString("ACN", "ACN " + String.Join(" ", l_ACN));
            // Every action menu entry also needs ActionMenuEnabled. Changing publication needs one
            // to be open; the other-documents entry needs an open manual with at least one other
            // document.
            p_RSWriter.WriteAttributeString("actionMenuChangeEnabled", ActionMenuEnabled && l_Pub != null ? "1" : "0");
            p_RSWriter.WriteAttributeString("action_otherEnabled", ActionMenuEnabled && l_Manual != null && l_Manual.Others.Count > 0 ? "1" : "0");
            p_RSWriter.WriteAttributeString("action_ExportHighlightEnabled", ActionMenuEnabled && l_Exports ? "1" : "0");
            p_RSWriter.WriteAttributeString("action_ExportPartsEnabled", ActionMenuEnabled && l_Exports ? "1" : "0");
            // Menu labels are read from the resources on each write, in the current UI culture.
            p_RSWriter.WriteAttributeString("actionMenuPUBTitle", RessourcesManager.RM.GetString("actionMenuPUBTitle"));
            p_RSWriter.WriteAttributeString("actionMenuBTNChange", RessourcesManager.RM.GetString("actionMenuBTNChange"));
            p_RSWriter.WriteAttributeString("actionMenuBTNFrontMatter", RessourcesManager.RM.GetString("actionMenuBTNFrontMatter"));
            p_RSWriter.WriteAttributeString("actionMenuBTNExportHighlight", RessourcesManager.RM.GetString("actionMenuBTNExportHighlight"));
            p_RSWriter.WriteAttributeString("actionMenuBTNExportParts", RessourcesManager.RM.GetString("actionMenuBTNExportParts"));
            p_RSWriter.WriteAttributeString("ConnectedModeLabel", RessourcesManager.RM.GetString("ConnectedMode"));
            p_RSWriter.WriteAttributeString("IconConnectedMode", l_Connected ? "1" : "0");
            p_RSWriter.WriteAttributeString("SwitcherIcon", l_Connected ? "SliderON.apx" : "SliderOFF.apx");
            // The switcher URL carries no parameter in connected mode and carries
            // MRO_CONTEXT.UrlConnected in any other mode.
            p_RSWriter.WriteAttributeString("SwitcherURL", l_Connected ? "smarteredoc://?" : "smarteredoc://?URL=" + MRO_CONTEXT.UrlConnected);
            p_RSWriter.WriteAttributeString("TrTnPicture", AnchoredTrList.Count > 0 ? "Btn_TrTn_Final.apx" : "Btn_TrTn_Std.apx");
            p_RSWriter.WriteAttributeString("StatusActionPeriod", l_StatusAction ? "3000" : "0");
            // With a status action, a web-app run sends it and every other mode runs it as a
            // script. Without one, the type is NONE and the period, sender and process are written
            // as neutral values.
            p_RSWriter.WriteAttributeString("StatusActionType", !l_StatusAction ? "NONE" : (TalledorContext.ExecutionMode == ExecutionModes.eWEBAPP) ? "SEND" : "SCRIPT");
            p_RSWriter.WriteAttributeString("StatusActionSenderId", l_StatusAction ? ((int)MCMStatusPageAction).ToString() : "0");
            p_RSWriter.WriteAttributeString("StatusActionProcess", l_StatusAction ? "FUNCTION" : "");
            // The header of the print pages.
            p_RSWriter.WriteAttributeString("PRN_Ref", PrintReference);
            p_RSWriter.WriteAttributeString("PRN_CusType", l_Manual == null ? "" : l_Manual.Customer + " " + l_Manual.Type);
            p_RSWriter.WriteAttributeString("PRN_ManualRevDate", l_Manual == null ? "" : l_Manual.RevisionDate);
            // The same effectivity text without the leading asterisks, for example "ON A/C 001
            // 002".
            p_RSWriter.WriteAttributeString("PRN_EffectFilter", l_Effect.TrimStart('*'));
            // A fixed en-US culture keeps the month name in English whatever the UI culture.
            p_RSWriter.WriteAttributeString("CurrentDate", DateTime.Now.ToString("MMMM dd, yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-us")));
            p_RSWriter.WriteEndElement();
            EndWrite();
        }
        #endregion
    }
}
