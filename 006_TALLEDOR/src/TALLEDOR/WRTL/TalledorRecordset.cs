/*
 * Abstract base for recordsets that subclasses write as XML under <xml><data>. BeginWrite opens
 * p_RSWriter on an in-memory buffer, and the subclass writes its records. EndWrite then closes the
 * wrapper, parses the buffer into TalledorServiceBuilder.XmlRecordsetCatalog under the recordset
 * name, and saves it to RSFileName unless MemoryRecordsetsMode is set.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace TALLEDOR.WRTL
{
    public abstract class TalledorRecordset
    {
        private string m_RSOutFileName = "";
        /// <summary>
        /// for persistent mode. File name for disk storage
        /// </summary>
        public string RSFileName
        {
            get
            {
                return m_RSOutFileName;
            }
        }


        private string m_RecordsetName = "";
        abstract public string Name
        {
            get;
        }

        protected XmlWriter p_RSWriter;

        private StringBuilder m_StringBuilder = new StringBuilder();
        public abstract void Clean();

        public abstract void Init();

        public abstract void XMLWrite();

        public TalledorRecordset()
        {
            // Calls the abstract Name before the subclass constructor body runs, so Name must not
            // depend on state that body sets.
            RedirectOutputTo(Name);
        }

        protected void RedirectOutputTo(String i_RecordsetName)
        {
            m_RecordsetName = i_RecordsetName;
            // Uses WorkingDir and TransacID as they are at this call: recordset Orders with
            // TransacID 42 gives Orders42.xml.
            m_RSOutFileName = Path.Combine(TalledorServiceBuilder.WorkingDir, i_RecordsetName + TalledorServiceBuilder.TransacID.ToString() + ".xml");
        }

        protected void BeginWrite()
        {
            m_StringBuilder.Clear();
            XmlWriterSettings wSetting=new XmlWriterSettings();
            wSetting.Encoding = Encoding.UTF8;
            p_RSWriter = XmlWriter.Create(m_StringBuilder, wSetting);
            p_RSWriter.WriteStartElement("xml");
            p_RSWriter.WriteStartElement("data");
        }

        protected void EndWrite()
        {
            // Closes only the two wrapper elements, so anything the subclass opened must already
            // be closed. The catalog assignment replaces any earlier document stored under the
            // same name.
            p_RSWriter.WriteEndElement();
            p_RSWriter.WriteEndElement();
            p_RSWriter.Flush();
            p_RSWriter.Close();

            TalledorServiceBuilder.AddXmlRecordset(m_RecordsetName);
            TalledorServiceBuilder.XmlRecordsetCatalog[m_RecordsetName] = new XmlDocument();
            TalledorServiceBuilder.XmlRecordsetCatalog[m_RecordsetName].LoadXml(m_StringBuilder.ToString());
            if (!TalledorServiceBuilder.MemoryRecordsetsMode)
            {
                // The redirected name, the one the document was stored under just above.
                TalledorServiceBuilder.XmlRecordsetCatalog[m_RecordsetName].Save(m_RSOutFileName);
            }

        }
    }
}
