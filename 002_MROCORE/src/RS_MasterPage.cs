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
        public string AppVersionIdent = "";
        public string PrintReference = "";
        public string DisplayFile = "";
        public bool JobNotif = false;
        public bool EffectEnabled = false;
        public bool ActionMenuEnabled = false;
        public SendersIdEnum MCMStatusPageAction = SendersIdEnum.UNDEFINED;
        public List<Anchor> AnchorsList = new List<Anchor>();
        public List<Anchor> AnchoredTrList = new List<Anchor>();
        public ServicePageEnum Page = ServicePageEnum.UNDEFINED;
        #endregion

        #region Properties ***
        public override string Name => "MASTER_PAGE";
        #endregion

        #region Constructors ***
        public RS_MasterPage()
        {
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
            AnchorsList = new List<Anchor>(i_Source.AnchorsList);
            AnchoredTrList = new List<Anchor>(i_Source.AnchoredTrList);
            Page = i_Source.Page;
            if (i_WriteXml)
            {
                XMLWrite();
            }
        }
        #endregion

        #region Methods ***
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
            Title = l_Pub == null ? AppVersionIdent : l_Pub.Name + (l_Manual == null ? "" : " - " + l_Manual.Name);
            SubTitle = l_Manual == null ? (l_Pub == null ? "" : l_Pub.Customer + " " + l_Pub.RevDate) : l_Manual.Customer + " REV. " + l_Manual.RevisionNumber + " " + l_Manual.RevisionDate;
            PrintReference = Recordsets.RecordsetTextItem.Reference;
            EffectEnabled = l_Pub != null && l_Pub.hasEffect;
            XMLWrite();
        }

        public override void XMLWrite()
        {
            string l_Effect = "**ON A/C ALL";
            if (MRO_CONTEXT.CurrentEffectivities.Count > 0)
            {
                l_Effect = "**ON A/C " + String.Join(" ", MRO_CONTEXT.CurrentEffectivities.Keys);
            }
            BeginWrite();
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "master");
            p_RSWriter.WriteAttributeString("ServiceName", Page.ToString());
            p_RSWriter.WriteAttributeString("Title", Title);
            p_RSWriter.WriteAttributeString("Subtitle", SubTitle);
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
            p_RSWriter.WriteEndElement();
            EndWrite();
        }
        #endregion
    }
}
