/*
 * Describes one picture block. Load reads its style, source and optional ACTION and ADDIN nodes,
 * and assigns a running number. Perform sizes the block from the bitmap size plus padding.
 * Posionate right-aligns it and centres it vertically in the space given. WriteRSText emits a
 * hidden carrier text row that holds one visible picture subrow. Perform has to run before
 * Posionate, because placement uses the computed Area size.
 */
using System;
using System.Xml;
using MRO.CORE;
using TALLEDOR.WRTL;
namespace MRO.CORE
{
    public class Picture
    {
        public string StyleId;
        public Style_Picture Style;
        public int Level;
        public Marquee Marquee;
        public TalledorAction Action;
        public string Source;

        /// <summary>
        /// Shared by all pictures and incremented on each Load, so each loaded picture takes the
        /// next number, counting from the current value.
        /// </summary>
        public static int TotalNumber = 0;
        public int Number;

        /// <summary>
        /// Default bitmap size, used both for the padded area in Perform and for the size of the
        /// picture subrow.
        /// </summary>
        public int BitmapHeight = 25;
        public int BitmapWidth = 25;
        public XmlNode Addin;

        public Area Area = new Area();

        public void Load(XmlNode i_Node)
        {
            this.Number = TotalNumber;
            TotalNumber++;

            this.StyleId = TextTools.GetAttribute(i_Node, "style");
            this.Style = StylesManager_Picture.GetStyle(this.StyleId);

            this.Source = TextTools.GetAttribute(i_Node, "source");

            foreach (XmlNode leaf in i_Node.ChildNodes)
            {
                switch (leaf.Name)
                {
                    case "ADDIN":
                        this.Addin = leaf;
                        break;
                    case "ACTION":
                        this.Action = new TalledorAction();
                        this.Action.Name = TextTools.GetAttribute(leaf, "name");
                        this.Action.Process = TextTools.GetAttribute(leaf, "process");
                        this.Action.SenderId = TextTools.GetAttribute(leaf, "senderid");
                        break;
                }
            }
        }

        public void Perform(int l_Width)
        {
            // Padding counts on both sides: a PadTop of 3 gives a height of 25 + 6 = 31.
            this.Area.Height = (int)(this.BitmapHeight + (2 * this.Style.PadTop));
            this.Area.Width = (int)(this.BitmapWidth + (2 * this.Style.PadLeft));

            if (this.Marquee != null)
                this.Marquee.Arrange(this.Area.Height);
        }

        public void Posionate(int l_Left, int l_Top, int l_Width, int i_Height)
        {
            // The picture is right-aligned in the given width with its padding; a marquee's
            // marker and its space go just before it.
            this.Area.Left = l_Left + l_Width - this.Area.Width;

            if (this.Marquee != null)
            {
                // The marker goes 8 units to the left of the picture, then Left is restored, so
                // the marquee does not move the picture itself.
                this.Area.Left -= 8;
                this.Marquee.Posionate(this.Area.Left, l_Top);
                this.Area.Left += 8;  // Decaler horizontalement - Taille du marqueur + Espace
            }

            this.Area.Top = l_Top;
            // Centres vertically by half the spare height: an i_Height of 41 and a height of 31
            // add 5 to the top. A negative spare moves the picture up.
            this.Area.Top = Convert.ToInt32(this.Area.Top + 0.5 * (i_Height - this.Area.Height));
        }

        public void WriteRSText()
        {
            if (this.Marquee != null)
                this.Marquee.WriteRSText();

            // The text row has no caption and is hidden. It exists to hold the picture subrow.
            ROW_Text row_Text = new ROW_Text();

            row_Text.Style = Style.Id;
            row_Text.TextAlign = 0;
            row_Text.FontSize = 1;
            row_Text.FontStyle = 1;
            row_Text.ForeColor = "255255255";
            row_Text.Caption = "";
            row_Text.BackColor = Style.BackColor;
            row_Text.BackgroundType = int.Parse(Style.BackGroundType);
            row_Text.Fontname = "Arial";
            row_Text.ZOrder = this.Level + 1;
            row_Text.Left = this.Area.Left;
            row_Text.Top = this.Area.Top;
            row_Text.Width = this.Area.Width;
            row_Text.Height = this.Area.Height;
            row_Text.Action = "";
            row_Text.Process = "";
            row_Text.SenderID = 0;
            row_Text.Visible = false;

            ROW_PictureListItem Picture = new ROW_PictureListItem();

            Picture.ID = this.Number;
            Picture.Picture = this.Source;
            Picture.ZOrder = this.Level + 1;
            Picture.Left = this.Area.Left;
            Picture.Top = this.Area.Top;
            // The subrow uses the bitmap size, not the padded area.
            Picture.Width = this.BitmapWidth;
            Picture.Height = this.BitmapHeight;

            if (this.Action != null)
            {
                Picture.Action = this.Action.Name;
                Picture.Process = this.Action.Process;
                // The ACTION node's senderid must be an integer, or the parse throws.
                Picture.SenderID = int.Parse(this.Action.SenderId);
            }
            // Each addin attribute is copied only when present. Otherwise the subrow keeps its own
            // value.
            if (this.Addin != null)
            {
                if (this.Addin.Attributes["key"] != null)
                {
                    Picture.Key = this.Addin.Attributes["key"].Value;
                }
                if (this.Addin.Attributes["parentkey"] != null)
                {
                    Picture.ParentKey = this.Addin.Attributes["parentkey"].Value;
                }
                if (this.Addin.Attributes["manual"] != null)
                {
                    Picture.Manual = this.Addin.Attributes["manual"].Value;
                }
                if (this.Addin.Attributes["type"] != null)
                {
                    Picture.Type = this.Addin.Attributes["type"].Value;
                }
                if (this.Addin.Attributes["reftype"] != null)
                {
                    Picture.RefType = this.Addin.Attributes["reftype"].Value;
                }
                if (this.Addin.Attributes["mode"] != null)
                {
                    Picture.Mode = this.Addin.Attributes["mode"].Value;
                }
                if (this.Addin.Attributes["title"] != null)
                {
                    Picture.Title = this.Addin.Attributes["title"].Value;
                }
            }
            Picture.Visible = true;

            row_Text.PictureSubrows.Add(Picture);

            Recordsets.RecordsetText.Rows.Add(row_Text);
        }
    }
}
