/*
 * Reads the state of the main picture from an XML node's attributes and writes it back as a "row"
 * element with the fixed id "picture". The "action" attribute is reduced to HotSpotEnabled when
 * read and expanded again when written, so a read-then-write keeps "NONE" but turns any other
 * action into "SEND" or "SCRIPT" according to the execution mode. XMLWriteNotVisible writes a
 * hidden row without changing the stored state.
 */
namespace MRO.CORE {
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_Picture {
        
        public bool Visible;
        
        public string FileName = "";
        
        public int Top;
        
        public int Left;
        
        public int Width;
        
        public int Height;
        
        /// <summary>
        /// Starts true, so a picture whose node has no action attribute is written with an active
        /// action.
        /// </summary>
        public bool HotSpotEnabled = true;
        
        public ROW_Picture() {
        }
        
        /// <summary>
        /// A null node leaves all defaults; attributes with other names are skipped.
        /// </summary>
        public ROW_Picture(XmlNode i_Node) {
            if ((i_Node != null)) {
                foreach (XmlAttribute l_Att in i_Node.Attributes) {
                    switch (l_Att.Name) {
                        case "visible":
                            // Any value other than "0", including an empty one, makes the picture
                            // visible.
                            this.Visible = (l_Att.Value != "0");
                            break;
                        case "picture":
                            this.FileName = l_Att.Value;
                            break;
                        case "action":
                            // Only the exact value "NONE" disables the hot spot.
                            this.HotSpotEnabled = (l_Att.Value != "NONE");
                            break;
                        case "top":
                            // Numbers are converted with WConvert.ToInt.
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
                    }
                }
            }
        }
        
        public void XMLWrite(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", "picture");
            if (this.Visible) {
                i_Writer.WriteAttributeString("visible", "1");
                i_Writer.WriteAttributeString("picture", this.FileName);
                i_Writer.WriteAttributeString("top", this.Top.ToString());
                i_Writer.WriteAttributeString("left", this.Left.ToString());
                i_Writer.WriteAttributeString("width", this.Width.ToString());
                i_Writer.WriteAttributeString("height", this.Height.ToString());
                // An enabled hot spot is written as "SEND" in web app mode and "SCRIPT" in any
                // other mode.
                if (this.HotSpotEnabled) {
                    if ((TalledorContext.ExecutionMode == ExecutionModes.eWEBAPP)) {
                        i_Writer.WriteAttributeString("action", "SEND");
                    }
                    else {
                        i_Writer.WriteAttributeString("action", "SCRIPT");
                    }
                }
                else {
                    i_Writer.WriteAttributeString("action", "NONE");
                }
            }
            else {
                i_Writer.WriteAttributeString("visible", "0");
            }
            i_Writer.WriteEndElement();
        }
        
        /// <summary>
        /// Hides the picture in the output while keeping Visible and the geometry for later writes.
        /// </summary>
        public void XMLWriteNotVisible(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", "picture");
            i_Writer.WriteAttributeString("visible", "0");
            i_Writer.WriteEndElement();
        }
    }
}
