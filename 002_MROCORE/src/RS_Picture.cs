using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset "PICTURE" of the picture pane: the picture shown, whether the pane is open, and
    /// whether the picture is an interactive (VRML) one.
    /// </summary>
    public class RS_Picture : TalledorRecordset
    {
        #region Fields ***
        public bool Visible = false;
        public bool VRML = false;
        public string FileName = "";
        #endregion

        #region Properties ***
        public override string Name => "PICTURE";
        #endregion

        #region Constructors ***
        public RS_Picture()
        {
            Init();
        }
        #endregion

        #region Methods ***
        public override void Clean()
        {
            Visible = false;
            VRML = false;
            FileName = "";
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
            p_RSWriter.WriteAttributeString("id", "picture");
            p_RSWriter.WriteAttributeString("visible", Visible ? "1" : "0");
            p_RSWriter.WriteAttributeString("File", FileName);
            p_RSWriter.WriteAttributeString("vrml", VRML ? "1" : "0");
            p_RSWriter.WriteEndElement();
            EndWrite();
        }
        #endregion
    }
}
