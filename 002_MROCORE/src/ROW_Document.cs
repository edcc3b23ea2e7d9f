/*
 * Holds the display state of one document row and writes it as an XML "row" element. The fields
 * are public and filled by the caller; the copy constructor copies every field. XMLWrite writes
 * one of two attribute sets: a visible row carries the header, picture, titles, revision data,
 * effectivity, a localized label and a highlight flag, while a hidden row carries only the comment
 * fields. So Comment and CommentVisible reach the output only when Visible is false, and the
 * content fields only when it is true.
 */
namespace MRO.CORE {
    using System;
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_Document {
        
        public string ID = "";
        
        public bool Visible;

        public bool HeaderVisible;

        public string Header = "";

        public string Name = "";

        public string RootName = "";

        public string Picture = "";

        public string Type = "";

        public int SenderId;

        public string Effect = "";

        public string RevDate = "";

        public string RevNumber = "";

        public string RevDateNumber = "";

        public string RootModelCustomer = "";

        public string EngineModel = "";

        public bool CommentVisible;

        public string Comment = "";
        public bool Highlight_Enabled;
        
        public ROW_Document() {
        }
        
        /// <summary>
        /// Copies all eighteen fields, so the new row writes the same XML as the source.
        /// </summary>
        public ROW_Document(ROW_Document i_Source) {
            this.ID = i_Source.ID;
            this.Visible = i_Source.Visible;
            this.HeaderVisible = i_Source.HeaderVisible;
            this.Header = i_Source.Header;
            this.Name = i_Source.Name;
            this.RootName = i_Source.RootName;
            this.Picture = i_Source.Picture;
            this.Type = i_Source.Type;
            this.SenderId = i_Source.SenderId;
            this.Effect = i_Source.Effect;
            this.RevDate = i_Source.RevDate;
            this.RevNumber = i_Source.RevNumber;
            this.RevDateNumber = i_Source.RevDateNumber;
            this.RootModelCustomer = i_Source.RootModelCustomer;
            this.EngineModel = i_Source.EngineModel;
            this.CommentVisible = i_Source.CommentVisible;
            this.Comment = i_Source.Comment;
            this.Highlight_Enabled = i_Source.Highlight_Enabled;
        }
        
        public void XMLWrite(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            // ID is written as given; a null ID would still produce the attribute through the
            // writer.
            i_Writer.WriteAttributeString("id", this.ID);
            if (this.Visible) {
                i_Writer.WriteAttributeString("visible", "1");
                i_Writer.WriteAttributeString("header_visible", (this.HeaderVisible ? "1" : "0"));
                i_Writer.WriteAttributeString("header", this.Header);
                i_Writer.WriteAttributeString("picture", this.Picture);
                // The title attribute takes RootName while the name attribute takes Name.
                i_Writer.WriteAttributeString("title", this.RootName);
                i_Writer.WriteAttributeString("name", this.Name);
                i_Writer.WriteAttributeString("type", this.Type);
                i_Writer.WriteAttributeString("senderid", this.SenderId.ToString());
                i_Writer.WriteAttributeString("effect", this.Effect);
                // The combined revision text is written alongside the separate revision date and
                // number attributes.
                i_Writer.WriteAttributeString("redate_revnbr", this.RevDateNumber);
                i_Writer.WriteAttributeString("revdate", this.RevDate);
                i_Writer.WriteAttributeString("revnbr", this.RevNumber);
                i_Writer.WriteAttributeString("root_model_customer", this.RootModelCustomer);
                i_Writer.WriteAttributeString("engine_model", this.EngineModel);
                // The effectivity label comes from the resource manager at write time, not from a
                // field.
                i_Writer.WriteAttributeString("DocEffect", RessourcesManager.RM.GetString("DocEffect"));

                // Add highlight support
                if (this.Highlight_Enabled)
                {
                    // Highlighting adds a fixed color attribute that the hidden-highlight branch
                    // leaves out.
                    i_Writer.WriteAttributeString("hl_visible", "1");
                    i_Writer.WriteAttributeString("hl_color", "255128000");
                }
                else
                {
                    // The hidden case writes "hl_visible" with the same casing as above.
                    // Attribute names are case-sensitive in XML.
                    i_Writer.WriteAttributeString("hl_visible", "0");
                }

            }
            else {
                // The hidden branch writes comment data instead of the document content, so a
                // hidden row can still display a message.
                i_Writer.WriteAttributeString("visible", "0");
                i_Writer.WriteAttributeString("comment_visible", (this.CommentVisible ? "1" : "0"));
                i_Writer.WriteAttributeString("comment", this.Comment);
            }
            i_Writer.WriteEndElement();
        }
    }
}
