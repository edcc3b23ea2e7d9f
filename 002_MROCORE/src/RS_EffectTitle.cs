using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset "EFFECT_TITLE" of the effectivity page: the column titles (with the sort mark),
    /// the filter criteria typed in the columns, and the state of the ALL and OK buttons.
    /// </summary>
    public class RS_EffectTitle : TalledorRecordset
    {
        #region Fields ***
        public string FSNtitle = "FSN";
        public string MSNtitle = "MSN";
        public string ACNtitle = "ACN";
        public string FSNcriteria = "";
        public string MSNcriteria = "";
        public string ACNcriteria = "";
        public bool AcAllActive = true;
        private bool m_OkEnable = true;
        #endregion

        #region Properties ***
        public override string Name => "EFFECT_TITLE";

        /// <summary>
        /// Whether OK is shown; the row is written again when it changes, since the page is
        /// opened without writing the other fields.
        /// </summary>
        public bool OkEnable
        {
            get { return m_OkEnable; }
            set { m_OkEnable = value; XMLWrite(); }
        }
        #endregion

        #region Constructors ***
        public RS_EffectTitle()
        {
            Init();
        }
        #endregion

        #region Methods ***
        public override void Clean()
        {
            FSNtitle = "FSN";
            MSNtitle = "MSN";
            ACNtitle = "ACN";
            FSNcriteria = "";
            MSNcriteria = "";
            ACNcriteria = "";
            AcAllActive = true;
            OkEnable = true;
        }

        public override void Init()
        {
            Clean();
            XMLWrite();
        }

        public override void XMLWrite()
        {
            BeginWrite();
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "0");
            p_RSWriter.WriteAttributeString("FSNtitle", FSNtitle);
            p_RSWriter.WriteAttributeString("MSNtitle", MSNtitle);
            p_RSWriter.WriteAttributeString("ACNtitle", ACNtitle);
            p_RSWriter.WriteAttributeString("FSNcriteria", FSNcriteria);
            p_RSWriter.WriteAttributeString("MSNcriteria", MSNcriteria);
            p_RSWriter.WriteAttributeString("ACNcriteria", ACNcriteria);
            // The ALL button is lit while no aircraft is picked.
            p_RSWriter.WriteAttributeString("AcAllBackcolor", AcAllActive ? "046125225" : "209207205");
            p_RSWriter.WriteAttributeString("OkEnabled", OkEnable ? "1" : "0");
            p_RSWriter.WriteEndElement();
            EndWrite();
        }
        #endregion
    }
}
