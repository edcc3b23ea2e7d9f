/*
 * Holds one picture list entry (thumbnail, text, detail, revision bar) and writes it as an XML
 * "row" element under the key the caller passes. Bg_PicList_Visible controls the whole row: when
 * it is false only the id and Bg_Visible="0" are written.
 */
namespace MRO.CORE {
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_PicList {
        
        /// <summary>
        /// Starts true, so a newly built row is written in full.
        /// </summary>
        public bool Bg_PicList_Visible = true;
        
        public bool Miniature_Visible = true;
        
        public string Picture = "default.apx";
        
        public string Text = "";
        
        public string Detail = "";
        public int SenderId;
        public bool RevisionBar;
        
        public ROW_PicList() {
        }
        
        /// <summary>
        /// Copies every field from the given entry.
        /// </summary>
        public ROW_PicList(ROW_PicList l_PictList) {
            this.Bg_PicList_Visible = l_PictList.Bg_PicList_Visible;
            this.Miniature_Visible = l_PictList.Miniature_Visible;
            this.Picture = l_PictList.Picture;
            this.Text = l_PictList.Text;
            this.Detail = l_PictList.Detail;
            this.SenderId = l_PictList.SenderId;
            this.RevisionBar = l_PictList.RevisionBar;
        }
        
        public void XMLWrite(XmlWriter i_Writer, string i_Key) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", i_Key);
            if (Bg_PicList_Visible) {
                i_Writer.WriteAttributeString("Bg_Visible", "1");
                // Miniature_Visible hides only the thumbnail; the rest of the row is still
                // written.
                i_Writer.WriteAttributeString("picture_visible", (this.Miniature_Visible ? "1" : "0"));
                i_Writer.WriteAttributeString("Revision_Bar", (this.RevisionBar ? "1" : "0"));
                i_Writer.WriteAttributeString("pictureName", this.Picture);
                i_Writer.WriteAttributeString("TextPicture", this.Text);
                i_Writer.WriteAttributeString("Detail", this.Detail);
                // Written only for a visible row.
                i_Writer.WriteAttributeString("senderid", this.SenderId.ToString());
            }
            else {
                i_Writer.WriteAttributeString("Bg_Visible", "0");
            }
            i_Writer.WriteEndElement();
        }
    }
}
