/*
 * Holds one attachment as a display row and writes it into an XmlWriter as a single row element.
 * The constructor gives every string field a non-null value, so XMLWrite can emit attributes
 * without null checks. A hidden row is reduced to its id and Attach_visible "0".
 */
using System;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    class ROW_Attachment
    {
        public string TagID;
        public string ID;
        public string Title;
        public string Base;
        public string BaseBC;
        public string Doc;
        public string Key;
        public DateTime STdate;
        public DateTime ENDdate;
        public string Duration;
        public string Status;
        public string SubStatus;
        public string CurrentStep;
        public bool visible;

        /// <summary>
        /// Constuctor champs à vide 
        /// </summary>
        public ROW_Attachment()
        {
            TagID = "";
            ID = "";
            Title = "";
            STdate = new DateTime(42, 1, 1);
            ENDdate = new DateTime(42, 1, 1);
            Duration = "";
            Base = "";
            // Written as BaseBackColor, in the same nine-digit text form as the colour fields of
            // ROW_JobCardsSuper.
            BaseBC = "255255255";
            Doc = "";
            Key = "";
            Status = "";
            SubStatus = "";
            CurrentStep = "";
            visible = false;

        }
       
        public void XMLWrite(System.Xml.XmlWriter i_Writer)
        {  
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", ID);
            if (visible == true)
            {
                i_Writer.WriteAttributeString("Attach_visible", "1");
                // Labels such as "TagID : " and "BASE : " are part of the attribute values, so the
                // display receives them verbatim.
                i_Writer.WriteAttributeString("TagID","TagID : "+ TagID);
                i_Writer.WriteAttributeString("Title",Title );
                i_Writer.WriteAttributeString("Base", "BASE : "+Base);
                i_Writer.WriteAttributeString("BaseBackColor", BaseBC);
                i_Writer.WriteAttributeString("Doc", "DOC : "+ Doc);
                i_Writer.WriteAttributeString("Key", "Key : " + this.Key ) ;
                // Dates go through Recordsets.GetJobCardDate, the same formatting
                // RS_Jobcards_Report uses for its rows.
                i_Writer.WriteAttributeString("STdate", Recordsets.GetJobCardDate(STdate));
                i_Writer.WriteAttributeString("ENDdate", Recordsets.GetJobCardDate(ENDdate));
                i_Writer.WriteAttributeString("Duration", Duration);
                // "\\n" in C# is the two characters backslash and n, not a line break; it sits
                // between status and sub-status.
                i_Writer.WriteAttributeString("Status", Status + "\\n" + SubStatus);

            }
            else
            {
                i_Writer.WriteAttributeString("Attach_visible", "0");

            }
            
            i_Writer.WriteEndElement();
        }
    }
}
