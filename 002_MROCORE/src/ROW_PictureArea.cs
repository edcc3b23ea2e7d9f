/*
 * Holds one named picture area (position, size and file) and writes it as an XML "row" element
 * with that name as id. The area can be filled from an XML node's attributes, and
 * XMLWriteNotVisible writes a hidden row without touching the stored visibility. The id is set
 * only by a constructor and exposed read-only.
 */
namespace MRO.CORE {
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_PictureArea {
        
        public bool Visible;
        
        /// <summary>
        /// Set only by the constructors and used as the written id.
        /// </summary>
        private string m_ID = "";

        public string ID { get => m_ID; }

        public string File = "";
        
        public int Top;
        
        public int Left;
        
        public int Width;
        
        public int Height;
        
        /// <summary>
        /// Leaves the area hidden with zero geometry and an empty file name.
        /// </summary>
        public ROW_PictureArea(string i_ID) {
            this.m_ID = i_ID;
        }
        
        /// <summary>
        /// The id comes from the caller, not the node; a null node keeps the defaults and unknown
        /// attributes are skipped.
        /// </summary>
        public ROW_PictureArea(string i_ID, XmlNode i_Node) {
            this.m_ID = i_ID;
            if ((i_Node != null)) {
                foreach (XmlAttribute l_Att in i_Node.Attributes) {
                    switch (l_Att.Name) {
                        case "visible":
                            // Any value other than "0" counts as visible, including an empty
                            // value.
                            this.Visible = (l_Att.Value != "0");
                            break;
                        case "top":
                            // Coordinates and sizes go through WConvert.ToInt.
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
                        case "file":
                            this.File = l_Att.Value;
                            break;
                    }
                }
            }
        }
        
        public void XMLWrite(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", m_ID);
            // Geometry and file are written only for a visible area.
            if (this.Visible) {
                i_Writer.WriteAttributeString("visible", "1");
                i_Writer.WriteAttributeString("top", this.Top.ToString());
                i_Writer.WriteAttributeString("left", this.Left.ToString());
                i_Writer.WriteAttributeString("width", this.Width.ToString());
                i_Writer.WriteAttributeString("height", this.Height.ToString());
                i_Writer.WriteAttributeString("file", this.File);
            }
            else {
                i_Writer.WriteAttributeString("visible", "0");
            }
            i_Writer.WriteEndElement();
        }
        
        /// <summary>
        /// Writes the area's id, m_ID, marked as not visible.
        /// </summary>
        public void XMLWriteNotVisible(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", m_ID);
            i_Writer.WriteAttributeString("visible", "0");
            i_Writer.WriteEndElement();
        }
    }
}
