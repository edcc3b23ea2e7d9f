/*
 * Holds one named text item placed on a picture (position, size and text) and writes it as an XML
 * "row" element with the item name as id. The item can be filled from an XML node's attributes.
 * XMLWriteNotVisible emits a hidden row without changing the stored state.
 */
namespace MRO.CORE {
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_PictureItem {
        
        public bool Visible;
        
        public string ItemName = "";
        
        public int Left;
        
        public int Top;
        
        public int Width;
        
        public int Height;
        
        public string Text = "";
        
        /// <summary>
        /// Leaves the item hidden with zero geometry and empty text.
        /// </summary>
        public ROW_PictureItem(string i_ItemName) {
            this.ItemName = i_ItemName;
        }
        
        /// <summary>
        /// ItemName is set only when i_Node is not null; with a null node the item keeps an empty
        /// id and all defaults.
        /// </summary>
        public ROW_PictureItem(string i_ItemName, XmlNode i_Node) {
            if ((i_Node != null)) {
                this.ItemName = i_ItemName;
                foreach (XmlAttribute l_Att in i_Node.Attributes) {
                    switch (l_Att.Name) {
                        case "visible":
                            // Any value other than "0", including an empty one, makes the item
                            // visible.
                            this.Visible = (l_Att.Value != "0");
                            break;
                        case "top":
                            // Numeric attributes go through WConvert.ToInt; names not listed are
                            // skipped.
                            this.Top = WConvert.ToInt(l_Att.Value);
                            break;
                        case "left":
                            this.Left = WConvert.ToInt(l_Att.Value);
                            break;
                        case "width":
                            this.Width = WConvert.ToInt(l_Att.Value);
                            break;
                        case "height":
                            this.Height = WConvert.ToInt(l_Att.Value);
                            break;
                        case "text":
                            this.Text = l_Att.Value;
                            break;
                    }
                }
            }
        }
        
        public void XMLWrite(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", ItemName);
            // Geometry and text are written only when the item is visible.
            if (this.Visible) {
                i_Writer.WriteAttributeString("visible", "1");
                i_Writer.WriteAttributeString("top", this.Top.ToString());
                i_Writer.WriteAttributeString("left", this.Left.ToString());
                i_Writer.WriteAttributeString("width", this.Width.ToString());
                i_Writer.WriteAttributeString("height", this.Height.ToString());
                i_Writer.WriteAttributeString("text", this.Text);
            }
            else {
                i_Writer.WriteAttributeString("visible", "0");
            }
            i_Writer.WriteEndElement();
        }
        
        /// <summary>
        /// Writes the item's id, ItemName, marked as not visible.
        /// </summary>
        public void XMLWriteNotVisible(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", ItemName);
            i_Writer.WriteAttributeString("visible", "0");
            i_Writer.WriteEndElement();
        }
    }
}
