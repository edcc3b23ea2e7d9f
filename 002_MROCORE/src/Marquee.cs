/*
 * Wraps the first child element of a MARQUEE node. Load builds the model object named by that
 * element and keeps it in Content, with the element name in ContentType. The owning container
 * reads these two fields and adds the object to its own items. The same object also draws a narrow
 * coloured bar. The owner calls Arrange with its height and Posionate with its corner, and
 * WriteRSText then appends one row to the text recordset, coloured by the revision type.
 */
using System;
using System.Xml;

namespace MRO.CORE{
    public class Marquee{
        /// <summary>
        /// Holds the built object, or stays null when the first child's name is not one of the
        /// handled elements.
        /// </summary>
        public object Content;
        public string ContentType;
        /// <summary>
        /// Replaced by the "type" attribute in Load. WriteRSText maps "1", "2" and "3" to revision
        /// colours and leaves any other value uncoloured.
        /// </summary>
        public string Type = "0";
        public int Level;
        public int RowNumber;
        public Area Area = new Area();
        /// <summary>
        /// Must be the owning Table for HEAD, BODY and FOOT children and the owning SubTable for
        /// ROW children, because Load casts it to those types.
        /// </summary>
        public object Parent;
        public void Load(XmlNode i_Node){
            this.Type = TextTools.GetAttribute(i_Node, "type");
            if (i_Node.ChildNodes.Count > 0){
                // Only the first child node is used. If that node is a text or whitespace node,
                // its name matches no case, and Content stays unset.
                XmlNode i_ChildNode = i_Node.FirstChild;
                string l_Name = i_ChildNode.Name;
                bool l_CountMarquee = true;
                // The marquee links itself to its content only when no MARQUEE lies deeper inside
                // that content. With nested marquees, only the innermost is attached.
                if (i_ChildNode.SelectNodes("descendant::MARQUEE").Count > 0){
                    l_CountMarquee = false;
                }
                switch (l_Name){
                    case "BLOCK":
                        Block l_Block = new Block();
                        // Level and the marquee link are set before the child's Load, so both are
                        // already in place while the child parses.
                        l_Block.Level = this.Level;
                        if (l_CountMarquee){
                            l_Block.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        l_Block.Load(i_ChildNode);
                        this.Content = l_Block;
                        return;
                    case "PARA":
                        // A paragraph parses in its constructor, so its level and marquee link are
                        // only assigned after parsing.
                        Para l_Para = new Para(i_ChildNode);
                        l_Para.Level = this.Level;
                        if (l_CountMarquee){
                            l_Para.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        this.Content = l_Para;
                        return;
                    case "HEADER":
                        Header l_Header = new Header();
                        l_Header.Level = this.Level;
                        if (l_CountMarquee){
                            l_Header.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        l_Header.Load(i_ChildNode);
                        this.Content = l_Header;
                        return;
                    case "SPLIT":
                        ISplit l_Split = new ISplit();
                        l_Split.Level = this.Level;
                        if (l_CountMarquee){
                            l_Split.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        l_Split.Load(i_ChildNode);
                        this.Content = l_Split;
                        return;
                    case "NLIST":
                        Nlist l_Nlist = new Nlist();
                        l_Nlist.Level = this.Level;
                        if (l_CountMarquee){
                            l_Nlist.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        l_Nlist.Load(i_ChildNode);
                        this.Content = l_Nlist;
                        return;
                    case "ULIST":
                        Ulist l_Ulist = new Ulist();
                        l_Ulist.Level = this.Level;
                        if (l_CountMarquee){
                            l_Ulist.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        l_Ulist.Load(i_ChildNode);
                        this.Content = l_Ulist;
                        return;
                    case "TABLE":
                        Table l_Table = new Table();
                        l_Table.Level = this.Level;
                        if (l_CountMarquee){
                            l_Table.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        l_Table.Load(i_ChildNode);
                        this.Content = l_Table;
                        return;
                    case "HEAD":
                        SubTable l_Head = new SubTable();
                        l_Head.Level = this.Level;
                        if (l_CountMarquee){
                            l_Head.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        // The cast throws when Parent is not a Table.
                        l_Head.Table = (Table)Parent;
                        l_Head.Load(i_ChildNode);
                        this.Content = l_Head;
                        return;
                    case "BODY":
                        SubTable l_Body = new SubTable();
                        l_Body.Level = this.Level;
                        if (l_CountMarquee){
                            l_Body.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        l_Body.Table = (Table)Parent;
                        l_Body.Load(i_ChildNode);
                        this.Content = l_Body;
                        return;
                    case "FOOT":
                        SubTable l_Foot = new SubTable();
                        l_Foot.Level = this.Level;
                        if (l_CountMarquee){
                            l_Foot.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        l_Foot.Table = (Table)Parent;
                        l_Foot.Load(i_ChildNode);
                        this.Content = l_Foot;
                        return;
                    case "ROW":
                        Row l_Row = new Row();
                        l_Row.Level = this.Level;
                        // Rows also take the row number and need Parent to be a SubTable.
                        l_Row.RowNumber = this.RowNumber;
                        if (l_CountMarquee){
                            l_Row.Marquee = this;
                        }
                        this.ContentType = l_Name;
                        l_Row.SubTable = (SubTable)this.Parent;
                        l_Row.Load(i_ChildNode);
                        this.Content = l_Row;
                        return;
                }
            }
        }
        /// <summary>
        /// The bar is always 3 units wide and as tall as the height its owner passes in after
        /// measuring itself.
        /// </summary>
        public void Arrange(int i_Height){
            this.Area.Height = i_Height;
            this.Area.Width = 3;
        }
        /// <summary>
        /// Placed at the owner's unshifted left edge. Owners move their own content right to clear
        /// the bar.
        /// </summary>
        public void Posionate(int i_Left, int i_Top){
            this.Area.Left = i_Left;
            this.Area.Top = i_Top;
        }
        public void WriteRSText(){

            string l_Color = "";
            // Each revision type selects a colour code from MRO_CONSTANTS.RevisionColor. Type "0"
            // and unknown types leave the background colour empty.
            switch (this.Type){
                case "2":
                    l_Color = MRO_CONSTANTS.RevisionColor("D");
                    break;
                case "3":
                    l_Color = MRO_CONSTANTS.RevisionColor("N");
                    break;
                case "1":
                    l_Color = MRO_CONSTANTS.RevisionColor("R");
                    break;
                case "0":
                    break;
            }

            ROW_Text l_Row = new ROW_Text();
            l_Row.Style = "";
            l_Row.TextAlign = 0;
            l_Row.FontSize = 1;
            l_Row.FontStyle = 1;
            l_Row.ForeColor = "255255255";
            l_Row.Caption = "";
            l_Row.BackColor = l_Color;
            l_Row.BackgroundType = 1;
            l_Row.Fontname = "Arial";
            // Uses the marquee's level as the stacking order.
            l_Row.ZOrder = this.Level;
            l_Row.Left = this.Area.Left;
            l_Row.Top = this.Area.Top;
            l_Row.Width = this.Area.Width;
            l_Row.Height = this.Area.Height;
            l_Row.Action = "";
            l_Row.Process = "";
            l_Row.SenderID = 0;
            l_Row.Visible = true;
            Recordsets.RecordsetText.Rows.Add(l_Row); 
        }
    }
}
