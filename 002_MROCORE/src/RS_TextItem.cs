/*
 * Holds one text item in a "TEXT_ITEM" recordset and writes it as a single "row" element with the
 * fixed id "item". Each write goes through the base recordset writer, between BeginWrite and
 * EndWrite. The default constructor resets the fields and writes at once through Init, while the
 * copy constructor writes only when asked.
 */
namespace MRO.CORE {
    using TALLEDOR.WRTL;
    
    public class RS_TextItem : TalledorRecordset {
        
        public override string Name {
            get {
                return "TEXT_ITEM";
            }
        }
        
        public bool Visible;
        
        public string Key = "";
        
        public string Effectivity = "";
        
        public string Reference = "";
        
        public string Title = "";
        
        public string Details = "";
        
        public string RevColor = "";
        
        public RS_TextItem() {
            this.Init();
        }
        
        /// <summary>
        /// Copies every field; XML is written only when i_WriteXml is true, so a copy can be filled
        /// further before its first write.
        /// </summary>
        public RS_TextItem(RS_TextItem i_Source, bool i_WriteXml) {
            this.Visible = i_Source.Visible;
            this.Key = i_Source.Key;
            this.Effectivity = i_Source.Effectivity;
            this.Reference = i_Source.Reference;
            this.Title = i_Source.Title;
            this.Details = i_Source.Details;
            this.RevColor = i_Source.RevColor;
            if (i_WriteXml) {
                this.XMLWrite();
            }
        }
        
        /// <summary>
        /// Empties the fields and hides the item without writing anything.
        /// </summary>
        public override void Clean() {
            this.Visible = false;
            this.Key = "";
            this.Effectivity = "";
            this.Reference = "";
            this.Title = "";
            this.Details = "";
            this.RevColor = "";
        }
        
        /// <summary>
        /// Clean must come first so the row written is the empty, hidden one.
        /// </summary>
        public override void Init() {
            this.Clean();
            this.XMLWrite();
        }
        
        public override void XMLWrite() {
            // BeginWrite and EndWrite bracket the row written to p_RSWriter.
            this.BeginWrite();
            this.p_RSWriter.WriteStartElement("row");
            this.p_RSWriter.WriteAttributeString("id", "item");
            if (this.Visible) {
                this.p_RSWriter.WriteAttributeString("visible", "1");
                this.p_RSWriter.WriteAttributeString("key", this.Key);
                this.p_RSWriter.WriteAttributeString("effect", this.Effectivity);
                // Reference is written under the name item_id.
                this.p_RSWriter.WriteAttributeString("item_id", this.Reference);
                this.p_RSWriter.WriteAttributeString("item_title", this.Title);
                this.p_RSWriter.WriteAttributeString("item_details", this.Details);
                this.p_RSWriter.WriteAttributeString("revcolor", this.RevColor);
            }
            else {
                this.p_RSWriter.WriteAttributeString("visible", "0");
            }
            this.p_RSWriter.WriteEndElement();
            this.EndWrite();
        }
    }
}
