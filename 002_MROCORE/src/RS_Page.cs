/*
 * Keeps one "PAGE" row with an action, a process and a sender id, and writes it as XML. The
 * default constructor resets the row to "NONE", "" and 0 and writes it; the copy constructor
 * copies the three values and writes only when asked to.
 */
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class RS_Page : TalledorRecordset
    {
        #region Fields ***
        /// <summary>
        /// The defaults here match what Clean sets, and Clean restores them.
        /// </summary>
        public string Action = "NONE";
        public string Process = "";
        public int SenderID;
        #endregion

        #region Properties ***
        public override string Name => "PAGE";
        #endregion

        #region Constructors ***
        public RS_Page()
        {
            Init();
        }

        /// <summary>
        /// Init is not called here, so the copied values are kept and nothing is written unless
        /// i_WriteXml is true.
        /// </summary>
        public RS_Page(RS_Page i_Source, bool i_WriteXml)
        {
            Action = i_Source.Action;
            Process = i_Source.Process;
            SenderID = i_Source.SenderID;

            if (i_WriteXml == true)
            {
                XMLWrite();
            }
        }
        #endregion

        #region Methods ***
        public override void Clean()
        {
            Action = "NONE";
            Process = "";
            SenderID = 0;
        }

        public override void Init()
        {
            Clean();
            XMLWrite();
        }

        public override void XMLWrite()
        {
            BeginWrite();
            // Always exactly one row with the fixed id "page"; SenderID is written in its ToString
            // form.
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "page");
            p_RSWriter.WriteAttributeString("action", Action);
            p_RSWriter.WriteAttributeString("process", Process);
            p_RSWriter.WriteAttributeString("senderid", SenderID.ToString());
            p_RSWriter.WriteEndElement();
            EndWrite();
        }
        #endregion
    }
}
