/*
 * Holds the position, size, file and stacking order of one inline picture and writes them as an
 * XML "row" element. Bottom and Right are derived from the stored edges. A hidden picture writes
 * only its id and a zero visible flag.
 */
namespace MRO.CORE {
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_InlinePicture {
        
        public int Id;

        /// <summary>
        /// Defaults to 30 and is written only for visible pictures.
        /// </summary>
        public int Zorder = 30;
        
        public string FileName = "";
        
        public bool Visible;
        
        public int Top;
        
        public int Left;
        
        public int Width;
        
        public int Height;

        /// <summary>
        /// Bottom edge: Top 10 with Height 20 gives 30.
        /// </summary>
        public int Bottom { get { return Top + Height; } }
        /// <summary>
        /// Right edge: Left 5 with Width 40 gives 45.
        /// </summary>
        public int Right { get { return Left + Width; } }

        public ROW_InlinePicture(int i_Id) {
            Id = i_Id;
        }
        
        /// <summary>
        /// Copies every field, including Zorder.
        /// </summary>
        public ROW_InlinePicture(ROW_InlinePicture i_Source) {
            Id = i_Source.Id;
            Visible = i_Source.Visible;
            FileName = i_Source.FileName;
            Top = i_Source.Top;
            Left = i_Source.Left;
            Width = i_Source.Width;
            Height = i_Source.Height;
            Zorder = i_Source.Zorder;
        }

        public void XMLWrite(XmlWriter i_Writer) {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", this.Id.ToString());
            i_Writer.WriteAttributeString("visible", (this.Visible ? "1" : "0"));
            // Geometry, file and zorder are written only for a visible picture.
            if (Visible) {
                i_Writer.WriteAttributeString("picture", this.FileName);
                i_Writer.WriteAttributeString("top", this.Top.ToString());
                i_Writer.WriteAttributeString("left", this.Left.ToString());
                i_Writer.WriteAttributeString("width", this.Width.ToString());
                i_Writer.WriteAttributeString("height", this.Height.ToString());
                i_Writer.WriteAttributeString("zorder", this.Zorder.ToString());
            }
            i_Writer.WriteEndElement();
        }
    }
}
