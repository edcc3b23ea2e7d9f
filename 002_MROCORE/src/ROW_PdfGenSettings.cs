/*
 * Holds the colors and selection state of one PDF generation setting and writes them as an XML
 * "row" element. When visible, the written fill and text colors depend on Selected, and so does
 * the Action attribute: a selected entry gets "NONE", while an unselected one gets "SEND" in web
 * app mode and "SCRIPT" otherwise. Attribute names here start with capitals ("Visible",
 * "BorderColor"), unlike the other row classes, and XML names are case-sensitive.
 */
namespace MRO.CORE {
    using System;
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_PdfGenSettings {
        
        public bool Visible;
        
        public string Id = "";
        
        public string BorderColor = "000000000";
        
        public string FillColor = "018047089";

        public string TextColor = "143139137";
                
        public string SelectedFillColor = "018047089";

        public string SelectedTextColor = "255255255";
                
        public bool Selected;
        
        /// <summary>
        /// Keeps the default colors and leaves the row hidden and unselected.
        /// </summary>
        public ROW_PdfGenSettings(string i_Id) {
            Id = i_Id;
        }
        
        /// <summary>
        /// The selected colors are set equal to the normal ones, so selecting this entry changes
        /// only its Action, not its look.
        /// </summary>
        public ROW_PdfGenSettings(string i_Id, string i_BorderColor, string i_FillColor, string i_TextColor) {
            this.Id = i_Id;
            this.Visible = false;
            this.BorderColor = i_BorderColor;
            this.FillColor = i_FillColor;
            this.SelectedFillColor = i_FillColor;
            this.TextColor = i_TextColor;
            this.SelectedTextColor = i_TextColor;
            this.Selected = false;
        }
        
        /// <summary>
        /// Sets all colors separately; the row still starts hidden whatever the selection.
        /// </summary>
        public ROW_PdfGenSettings(string i_Id, string i_BorderColor, string i_FillColor, string i_SelectedFillColor, string i_TextColor, string i_SelectedTextColor, bool i_Selected) {
            this.Id = i_Id;
            this.Visible = false;
            this.BorderColor = i_BorderColor;
            this.FillColor = i_FillColor;
            this.SelectedFillColor = i_SelectedFillColor;
            this.TextColor = i_TextColor;
            this.SelectedTextColor = i_SelectedTextColor;
            this.Selected = i_Selected;
        }
        
        public ROW_PdfGenSettings(ROW_PdfGenSettings i_Source) {
            this.Id = i_Source.Id;
            this.Visible = i_Source.Visible;
            this.BorderColor = i_Source.BorderColor;
            this.FillColor = i_Source.FillColor;
            this.SelectedFillColor = i_Source.SelectedFillColor;
            this.TextColor = i_Source.TextColor;
            this.SelectedTextColor = i_Source.SelectedTextColor;
            this.Selected = i_Source.Selected;
        }
        
        public void XMLWrite(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", this.Id);
            // Written on every row; the colors and Action follow only when it is "1".
            i_Writer.WriteAttributeString("Visible", (this.Visible ? "1" : "0"));
            if (this.Visible) {
                i_Writer.WriteAttributeString("BorderColor", this.BorderColor);
                // A selected entry is written with the "NONE" action, while unselected entries get
                // an action.
                if (this.Selected) {
                    i_Writer.WriteAttributeString("FillColor", this.SelectedFillColor);
                    i_Writer.WriteAttributeString("TextColor", this.SelectedTextColor);
                    i_Writer.WriteAttributeString("Action", "NONE");
                }
                else {
                    i_Writer.WriteAttributeString("FillColor", this.FillColor);
                    i_Writer.WriteAttributeString("TextColor", this.TextColor);
                    // The unselected action depends on the current execution mode: web app mode
                    // gets "SEND", every other mode "SCRIPT".
                    if ((TalledorContext.ExecutionMode == ExecutionModes.eWEBAPP)) {
                        i_Writer.WriteAttributeString("Action", "SEND");
                    }
                    else {
                        i_Writer.WriteAttributeString("Action", "SCRIPT");
                    }
                }
            }
            i_Writer.WriteEndElement();
        }

    }
}
