/*
 * Carries one attachment's comment text and its layout positions and heights, all held as strings,
 * and writes them as one row element. RS_JobcardsTaskComment computes the positions in Init. When
 * Visible is false, only the id and visible_edit "0" are written.
 */
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    internal class ROW_JobCardsTaskComment
    {
        public string TagID;
        public string MsgReport;
        public string Top_Comm;
        public string Top_Comm_Txt;
        public string Height_Comm;
        public string Height_Comm_Txt;
        public string Top_Title;
        public string Height_Title;
        public int ID;
        public bool Visible;

        public ROW_JobCardsTaskComment()
        {
            TagID = "";
            MsgReport = "";
            Visible = false;
            // Starts at 1; RS_JobcardsTaskComment.Init replaces it with a 1-based counter, which
            // leaves id 0 to the text pad row.
            ID = 1;
            Top_Comm = "";
            Top_Comm_Txt = "";
            Top_Title = "";
            Height_Comm = "";
            Height_Comm_Txt = "";
            Height_Title = "";
        }

        public void XMLWrite(System.Xml.XmlWriter i_Writer)
        {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", this.ID.ToString());
            if (Visible == true)
            {
                i_Writer.WriteAttributeString("TagID", this.TagID);
                i_Writer.WriteAttributeString("Top_Comm", this.Top_Comm);
                i_Writer.WriteAttributeString("Top_Comm_Txt", this.Top_Comm_Txt);
                i_Writer.WriteAttributeString("Top_Title", this.Top_Title);
                i_Writer.WriteAttributeString("Height_Comm", this.Height_Comm);
                i_Writer.WriteAttributeString("Height_Comm_Txt", this.Height_Comm_Txt);
                i_Writer.WriteAttributeString("Height_Title", this.Height_Title);
                i_Writer.WriteAttributeString("visible_edit", "1");
                // MessageReport is written as stored, so the literal \s and \n sequences that
                // TextpadToComment appends reach the display unchanged.
                i_Writer.WriteAttributeString("MessageReport", this.MsgReport);
            }
            else
            {
                i_Writer.WriteAttributeString("visible_edit", "0");
                
            }

            i_Writer.WriteEndElement();
        }
    }
}
