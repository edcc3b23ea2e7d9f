using System.Xml;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// A row of the ATA V6 table of contents: a chapter, section or subject opens its children, any
    /// other reference (task, description...) opens its data unit.
    /// </summary>
    public class ROW_ATA_TOCItem
    {
        public string Key = "";
        public string Reference = "";
        public string Title = "";
        public string Details = "";
        public string Type = "";
        public int Level = 1;
        public bool Selected = false;
        public string BackColor = "240240240";
        public string BorderColor = "240240240";

        /// <summary>
        /// True when the row opens a data unit rather than a level of the table of contents.
        /// </summary>
        public bool isDU
        {
            get { return Type != "CHAPTER" && Type != "SECTION" && Type != "SUBJECT"; }
        }

        public ROW_ATA_TOCItem()
        {
        }

        public ROW_ATA_TOCItem(ROW_ATA_TOCItem i_Source)
        {
            Key = i_Source.Key;
            Reference = i_Source.Reference;
            Title = i_Source.Title;
            Details = i_Source.Details;
            Type = i_Source.Type;
            Level = i_Source.Level;
            Selected = i_Source.Selected;
            BackColor = i_Source.BackColor;
            BorderColor = i_Source.BorderColor;
        }

        public void XMLWrite(XmlWriter i_Writer, int i_Position, int i_BaseSenderId)
        {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", i_Position.ToString());
            i_Writer.WriteAttributeString("key", Key);
            i_Writer.WriteAttributeString("visible", "1");
            i_Writer.WriteAttributeString("ref_title", (Reference != "") ? Reference + " - " + Title : Title);
            i_Writer.WriteAttributeString("item_details", Details);
            i_Writer.WriteAttributeString("backcolor", BackColor);
            i_Writer.WriteAttributeString("bordercolor", BorderColor);
            i_Writer.WriteAttributeString("senderid", (i_BaseSenderId + i_Position + 1).ToString());
            i_Writer.WriteEndElement();
        }
    }
}
