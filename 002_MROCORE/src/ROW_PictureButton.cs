/*
 * Holds one named button positioned on a picture and writes it as an XML "row" element using the
 * name as id. Its visibility and top-left position can be read from an XML node's attributes.
 * XMLWriteNotVisible writes a hidden row whatever Visible says, leaving the stored state as it is.
 */
namespace MRO.CORE {
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_PictureButton {
        
        public bool Visible;
        
        public int Top;
        
        public int Left;
        
        /// <summary>
        /// Set only by the constructors and written as the row id.
        /// </summary>
        private string m_ID = "";
        
        public ROW_PictureButton(string i_ID) {
            this.m_ID = i_ID;
        }
        
        /// <summary>
        /// Only the visible, top and left attributes are read; others on the node are skipped, and
        /// a null node leaves the button hidden at 0,0.
        /// </summary>
        public ROW_PictureButton(string i_ID, XmlNode i_Node) {
            this.m_ID = i_ID;
            if ((i_Node != null)) {
                foreach (XmlAttribute l_Att in i_Node.Attributes) {
                    switch (l_Att.Name) {
                        case "visible":
                            // Any value other than "0" makes the button visible.
                            this.Visible = (l_Att.Value != "0");
                            break;
                        case "top":
                            this.Top = WConvert.ToInt(l_Att.Value);
                            break;
                        case "left":
                            this.Left = WConvert.ToInt(l_Att.Value);
                            break;
                    }
                }
            }
        }
        
        public void XMLWrite(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", m_ID);
            // Top and left are written only when the button is visible.
            if (this.Visible) {
                i_Writer.WriteAttributeString("visible", "1");
                i_Writer.WriteAttributeString("top", this.Top.ToString());
                i_Writer.WriteAttributeString("left", this.Left.ToString());
            }
            else {
                i_Writer.WriteAttributeString("visible", "0");
            }
            i_Writer.WriteEndElement();
        }
        
        /// <summary>
        /// Writes the button's id, m_ID, marked as not visible.
        /// </summary>
        public void XMLWriteNotVisible(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", m_ID);
            i_Writer.WriteAttributeString("visible", "0");
            i_Writer.WriteEndElement();
        }
    }
}
