/*
 * Describes one freely positioned display row (caption, style, font, colours, z-order, geometry,
 * action, process and sender ID) and writes each field as an attribute of one row element. The
 * defaults give a hidden 10 by 10 box at the origin in Arial 17 with the default colour strings,
 * so callers only set the fields they change.
 */
using System;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class ROW_JobCardsSuper
    {
        public bool Visible;

        public string Caption = "";
        public string Style = "1";
        public int TextAlign = 0;
        public string Fontname = "Arial";
        public int FontSize = 17;
        public int FontStyle = 1;
        public string ForeColor = "000000000";
        public string BackColor = "255255255";
        public int BackgroundType = 0;
        public int ZOrder = 0;
        public int Left;
        public int Top;
        public int Width = 10;
        public int Height = 10;
        /// <summary>
        /// Derived, not stored and not written: Top 20 with Height 10 gives Bottom 30.
        /// </summary>
        public int Bottom
        {
            get { return Top + Height; }
        }
        public string Action = "";
        public string Process = "";

        /// <summary>
        /// No initialiser and an empty constructor, so SenderID starts at 0 and is written as
        /// senderid.
        /// </summary>
        public int SenderID;

        public ROW_JobCardsSuper()
        {
        }

        public void XMLWrite(System.Xml.XmlWriter i_Writer)
        {
            i_Writer.WriteStartElement("row");

            i_Writer.WriteAttributeString("visible", this.Visible ? "1" : "0");
            // Tabs in the caption become four spaces before writing; other characters pass through
            // unchanged.
            i_Writer.WriteAttributeString("caption", this.Caption.Replace("\t", "    "));
            i_Writer.WriteAttributeString("style", this.Style);
            i_Writer.WriteAttributeString("textalign", this.TextAlign.ToString());
            i_Writer.WriteAttributeString("fontname", this.Fontname);
            i_Writer.WriteAttributeString("fontsize", this.FontSize.ToString());
            i_Writer.WriteAttributeString("fontstyle", this.FontStyle.ToString());
            i_Writer.WriteAttributeString("forecolor", this.ForeColor);
            i_Writer.WriteAttributeString("backcolor", this.BackColor);
            i_Writer.WriteAttributeString("backgroundtype", this.BackgroundType.ToString());
            i_Writer.WriteAttributeString("zorder", this.ZOrder.ToString());
            i_Writer.WriteAttributeString("left", this.Left.ToString());
            i_Writer.WriteAttributeString("top", this.Top.ToString());
            i_Writer.WriteAttributeString("width", this.Width.ToString());
            i_Writer.WriteAttributeString("height", this.Height.ToString());
            i_Writer.WriteAttributeString("action", this.Action);
            i_Writer.WriteAttributeString("process", this.Process);
            i_Writer.WriteAttributeString("senderid", this.SenderID.ToString());

            i_Writer.WriteEndElement();
        }
    }
}
