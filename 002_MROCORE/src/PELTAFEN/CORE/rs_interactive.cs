/*
 * Holds a single caption and mirrors it into the recordset XML as one row with id 0.
 */
using TALLEDOR.WRTL;

using MRO.CORE;
namespace PELTAFEN.CORE
{
    public class RS_Interactive : TalledorRecordset
    {
        public override string Name { get { return "INTERACTIVE"; } }

        string m_Caption = "";
        /// <summary>
        /// Every assignment rewrites the whole recordset XML, even when the value is unchanged.
        /// </summary>
        public string Caption { 
            get => m_Caption; 
            set {
                m_Caption = value;
                XMLWrite();
            }
        }

        public RS_Interactive() : base()
        {
            XMLWrite();
        }

        /// <summary>
        /// Sets the field directly, bypassing the setter, so no XML is written unless i_WriteXml is
        /// true.
        /// </summary>
        public RS_Interactive(RS_Interactive i_Source, bool i_WriteXml) : base()
        {
            m_Caption = i_Source.Caption;
            if (i_WriteXml)
            {
                XMLWrite();
            }
        }

        /// <summary>
        /// An empty caption still produces a row, with an empty caption attribute.
        /// </summary>
        public override void Clean()
        {
            m_Caption = "";
            XMLWrite();
        }

        public override void Init()
        {
            Clean();
        }

        public override void XMLWrite()
        {
            base.BeginWrite();
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "0");
            p_RSWriter.WriteAttributeString("caption", m_Caption);
            p_RSWriter.WriteEndElement();
            EndWrite();
        }

    }
}
