/*
 * Holds one entry of a list of other elements (caption, icon, revision color) and writes it as an
 * XML "row" element keyed by the id the caller passes.
 */
namespace MRO.CORE {
    using System;
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_Other {
        
        public bool Visible;
        
        public string Caption = "";
        
        public string Icon = "";
        
        public string RevColor = "";
        
        public ROW_Other() {
        }
        
        /// <summary>
        /// Builds a visible row from an OTHER element; the icon name is "h_" plus its Type plus
        /// ".apx", so Type "tool" gives "h_tool.apx".
        /// </summary>
        public ROW_Other(OTHER i_OtherElement) {
            this.Visible = true;
            // The revision color is derived from the element's Chg value by
            // MRO_CONSTANTS.RevisionColor.
            this.RevColor = MRO_CONSTANTS.RevisionColor(i_OtherElement.Chg);
            this.Caption = i_OtherElement.Name;
            this.Icon = ("h_" 
                        + (i_OtherElement.Type + ".apx"));
        }
        
        public ROW_Other(ROW_Other i_Source) {
            this.Visible = i_Source.Visible;
            this.Caption = i_Source.Caption;
            this.Icon = i_Source.Icon;
            this.RevColor = i_Source.RevColor;
        }
        
        /// <summary>
        /// The id is the key from the caller's collection, not stored in the row; a hidden row
        /// writes only that id and a zero visible flag.
        /// </summary>
        public void XMLWrite(XmlWriter i_Writer, string i_Key) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", i_Key);
            if (this.Visible) {
                i_Writer.WriteAttributeString("visible", "1");
                i_Writer.WriteAttributeString("caption", this.Caption);
                i_Writer.WriteAttributeString("icon", this.Icon);
                i_Writer.WriteAttributeString("revcolor", this.RevColor);
            }
            else {
                i_Writer.WriteAttributeString("visible", "0");
            }
            i_Writer.WriteEndElement();
        }
    }
}
