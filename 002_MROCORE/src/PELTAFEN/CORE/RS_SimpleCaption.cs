/*
 * Holds one caption row and writes it as a single XML row element with the id, a fixed visible
 * flag and the caption; each Caption assignment rewrites that output at once.
 */
using PELTAFEN.CORE;
using TALLEDOR.WRTL;


using MRO.CORE;
namespace PELTAFEN.CORE
{
    public class RS_SimpleCaption : TalledorRecordset
    {
        private string m_Name = "SimpleCaption";
        private string m_RowId = "id";
        private string m_Caption = "";

        public override string Name => m_Name;
        public string RowId => m_RowId;

        public string Caption
        {
            get => m_Caption;
            set
            {
                m_Caption = value;
                // Because the setter writes, Clean also emits a row, with an empty caption.
                XMLWrite();
            }
        }

        public RS_SimpleCaption(RS_SimpleCaption i_Source, bool i_WriteXml)
        {
            m_Name = i_Source.Name;
            // Runs after m_Name takes the copied name, so output is redirected under that name,
            // not "SimpleCaption".
            RedirectOutputTo(m_Name);
            m_RowId = i_Source.RowId;
            // Assigns the field directly, so nothing is written unless i_WriteXml is true.
            m_Caption = i_Source.Caption;

            if (i_WriteXml)
            {
                XMLWrite();
            }
        }

        public RS_SimpleCaption(string i_Name, string i_RowId)
        {
            m_Name = i_Name;
            m_RowId = i_RowId;
            RedirectOutputTo(m_Name);
        }

        public override void Clean()
        {
            Caption = "";
        }

        public override void Init()
        {
            Clean();
            XMLWrite();
        }

        public override void XMLWrite()
        {
            // Element writes sit between BeginWrite and EndWrite.
            BeginWrite();
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", m_RowId);
            p_RSWriter.WriteAttributeString("visible", "1");
            p_RSWriter.WriteAttributeString("caption", m_Caption);
            p_RSWriter.WriteEndElement(); // Row
            EndWrite();
        }

    }
}
