/*
 * Holds one team member's user, device, aircraft and group as a display row and writes it as one
 * row element with labelled values, such as "User : " followed by the name. A hidden row writes
 * only id, visible "0" and bordVisible "0", whatever BordVisible holds. File_Path is kept on the
 * object but never written.
 */
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class ROW_TeamUsers
    {
        public int ID;
        public string UserName;
        public string DeviceName;
        public string Aircraft;
        public string Group;
        public string BordColor;
        public bool BordVisible;
        public bool Visible;

        public string File_Path;


        public ROW_TeamUsers()
        {
            ID = 0;
            UserName = "";
            DeviceName = "";
            Aircraft = "";
            Group = "";
            BordColor = "";
            BordVisible = false;
            Visible = false;

            File_Path = "";
        }
        public void XMLWrite(System.Xml.XmlWriter i_Writer)
        {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", this.ID.ToString());
            if (Visible == true)
            {
                i_Writer.WriteAttributeString("visible", "1");
                i_Writer.WriteAttributeString("userName", "User : " + this.UserName);
                i_Writer.WriteAttributeString("deviceName", "Device : " + this.DeviceName);
                i_Writer.WriteAttributeString("aircraft", "Aircraft : " + this.Aircraft);
                i_Writer.WriteAttributeString("group", "Group : " + this.Group);
                i_Writer.WriteAttributeString("bordVisible", (BordVisible == true ? "1" : "0"));
                i_Writer.WriteAttributeString("bordColor", this.BordColor);
                // senderID repeats the numeric ID and is written only for visible rows.
                i_Writer.WriteAttributeString("senderID", this.ID.ToString());
            }
            else
            {
                i_Writer.WriteAttributeString("visible", "0");
                i_Writer.WriteAttributeString("bordVisible", "0");
            }

            i_Writer.WriteEndElement();
        }
    }
}
