/*
 * Builds a nested tree of laid-out items from the XML children of a node, then sizes, places and
 * writes them. Load fills the parallel lists Items and ItemsTypes, one entry per recognised child,
 * and keeps revision flags that are switched on and off while it reads. Perform, Posionate and
 * WriteRSText then walk those lists in the same order. They must be called in that order:
 * Posionate advances by the heights Perform computed, and WriteRSText reads the areas both of them
 * set. Each step recurses into nested blocks with the inner width and offsets.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// A container of the text model (BLOCK, and the TEXT, TITLE and CELL nodes): its items are
    /// laid out one under the other inside its padding, and it draws its own background and, in
    /// tables, its cell borders.
    /// </summary>
    public class Block
    {
        /// <summary>
        /// Powers of two, so several sides can be combined into one BorderMode value; this class
        /// only tests BorderMode against BORDER_DISABLED.
        /// </summary>
        public const int BORDER_DISABLED = 0;
        public const int BORDER_TOP = 1;
        public const int BORDER_BOTTOM = 2;
        public const int BORDER_LEFT = 4;
        public const int BORDER_RIGHT = 8;

        /// <summary>
        /// Items and ItemsTypes are parallel: index i of ItemsTypes names the class of Items[i].
        /// Every switch below casts on that name, so a mismatched pair throws InvalidCastException.
        /// A type name no switch knows is skipped silently.
        /// </summary>
        public List<object> Items = new List<object>();
        public List<string> ItemsTypes = new List<string>();
        /// <summary>
        /// Children get Level + 1; WriteRSText uses the level as the background row's ZOrder, so
        /// deeper blocks get higher values.
        /// </summary>
        public int Level;
        /// <summary>
        /// Load never sets this; when something else does, Perform narrows the content by 8 and
        /// Posionate shifts it right by 8 to make room for it.
        /// </summary>
        public Marquee Marquee;
        public string StyleId = "default";
        /// <summary>
        /// Starts on the "default" style; Load replaces it only when the node has a style
        /// attribute.
        /// </summary>
        public Style_Block Style = StylesManager_Block.GetStyle("default");
        public Area TextArea = new Area();
        public int BorderMode = BORDER_DISABLED;

        /// <summary>
        /// Set by REVST/COCST and cleared by REVEND/COCEND while Load reads, and copied into each
        /// child built afterwards. They remain fields after Load, so their final state is kept.
        /// </summary>
        private bool m_RevInProgress = false;
        private bool m_CocRevInProgress = false;
        public bool RevInProgress { get => m_RevInProgress; set => m_RevInProgress = value; }
        /// <summary>
        /// Setting these before Load seeds the starting state; a nested block gets its parent's
        /// state at the point where it appears.
        /// </summary>
        public bool CocRevInProgress { get => m_CocRevInProgress; set => m_CocRevInProgress = value; }

        /// <summary>
        /// Keeps both lists the same length, so an item and its type always share an index.
        /// </summary>
        public void Add(object i_Item, string i_Type)
        {
            this.Items.Add(i_Item);
            this.ItemsTypes.Add(i_Type);
        }

        public void Load(XmlNode i_Node)
        {
            // Attributes is null for non-element nodes, hence the double check before reading
            // style.
            if (i_Node.Attributes != null && i_Node.Attributes["style"] != null)
            {
                this.StyleId = i_Node.Attributes["style"].Value;
                this.Style = StylesManager_Block.GetStyle(this.StyleId);
            }
            // Children are read in document order, which matters for the revision markers. For
            // example, REVST, PARA, REVEND, PARA gives the first paragraph IsRevised true and the
            // second false. Child names not listed below are ignored.
            foreach (XmlNode l_ChildNode in i_Node.ChildNodes)
            {
                switch (l_ChildNode.Name)
                {
                    case "BLOCK":
                        Block l_Block = new Block();
                        l_Block.Level = this.Level + 1;
                        // The nested block inherits the current flags before its own Load, which
                        // may toggle them further for its own children only.
                        l_Block.RevInProgress = m_RevInProgress;
                        l_Block.CocRevInProgress = m_CocRevInProgress;
                        l_Block.Load(l_ChildNode);
                        this.Add(l_Block, "BLOCK");
                        break;
                    case "PARA":
                        Para l_Para = new Para(l_ChildNode);
                        l_Para.Level = this.Level + 1;
                        l_Para.IsRevised = m_RevInProgress;
                        l_Para.IsCocRevised = m_CocRevInProgress;
                        this.Add(l_Para, "PARA");
                        break;
                    case "NLIST":
                        Nlist l_Nlist = new Nlist();
                        l_Nlist.Level = this.Level + 1;
                        l_Nlist.RevInProgress = m_RevInProgress;
                        l_Nlist.CocRevInProgress = m_CocRevInProgress;
                        l_Nlist.Load(l_ChildNode);
                        this.Add(l_Nlist, "NLIST");
                        break;
                    case "ULIST":
                        Ulist l_Ulist = new Ulist();
                        l_Ulist.Level = this.Level + 1;
                        l_Ulist.RevInProgress = m_RevInProgress;
                        l_Ulist.CocRevInProgress = m_CocRevInProgress;
                        l_Ulist.Load(l_ChildNode);
                        this.Add(l_Ulist, "ULIST");
                        break;
                    // Tables, headers, splits and pictures do not receive the revision flags.
                    case "TABLE":
                        Table l_Table = new Table();
                        l_Table.Level = this.Level + 1;
                        l_Table.Load(l_ChildNode);
                        this.Add(l_Table, "TABLE");
                        break;
                    case "HEADER":
                        Header l_Header = new Header();
                        l_Header.Level = this.Level + 1;
                        l_Header.Load(l_ChildNode);
                        this.Add(l_Header, "HEADER");
                        break;
                    case "NSPLIT":
                        NSplit l_NSplit = new NSplit();
                        l_NSplit.Level = this.Level + 1;
                        l_NSplit.Load(l_ChildNode);
                        this.Add(l_NSplit, "NSPLIT");
                        break;
                    case "IMAGE":
                    // IMAGE and PICTURE are both stored under the single type "PICTURE", the only
                    // one the later switches know.
                    case "PICTURE":
                        Picture l_Picture = new Picture();
                        l_Picture.Level = this.Level + 1;
                        l_Picture.Load(l_ChildNode);
                        this.Add(l_Picture, "PICTURE");
                        break;
                    case "MARQUEE":
                        // An empty MARQUEE adds nothing. Otherwise only the marquee's content is
                        // added, under whatever type name the marquee reports.
                        if (l_ChildNode.ChildNodes.Count > 0)
                        {
                            Marquee l_Marquee = new Marquee();
                            l_Marquee.Level = this.Level + 1;
                            l_Marquee.Load(l_ChildNode);
                            this.Add(l_Marquee.Content, l_Marquee.ContentType);
                        }
                        break;
                    case "REVST":
                        m_RevInProgress = true;
                        break;
                    case "REVEND":
                        m_RevInProgress = false;
                        break;
                    case "COCST":
                        m_CocRevInProgress = true;
                        break;
                    case "COCEND":
                        m_CocRevInProgress = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Sizes the items inside the padding; the block is as wide as given and as high as its
        /// items plus the top and bottom padding.
        /// </summary>
        public void Perform(int i_Width)
        {
            // PadLeft is used for both sides. For example, a width of 500, PadLeft 10 and a
            // marquee leave 500 - 20 - 8 = 472 for each item.
            int l_Width = i_Width - 2 * this.Style.PadLeft;
            if (this.Marquee != null)
            {
                l_Width -= 8;
            }
            int l_Height = 0;
            // Each item is sized at the inner width, and the heights are summed, since items stack
            // vertically.
            for (int i = 0; i < ItemsTypes.Count; i++)
            {
                switch (ItemsTypes[i])
                {
                    case "BLOCK":
                        ((Block)Items[i]).Perform(l_Width);
                        l_Height += ((Block)Items[i]).TextArea.Height;
                        break;
                    case "PARA":
                        ((Para)Items[i]).Perform(l_Width);
                        l_Height += ((Para)Items[i]).FinalArea.Height;
                        break;
                    case "NLIST":
                        ((Nlist)Items[i]).Perform(l_Width);
                        l_Height += ((Nlist)Items[i]).Area.Height;
                        break;
                    case "ULIST":
                        ((Ulist)Items[i]).Perform(l_Width);
                        l_Height += ((Ulist)Items[i]).Area.Height;
                        break;
                    case "TABLE":
                        ((Table)Items[i]).Perform(l_Width);
                        l_Height += ((Table)Items[i]).Area.Height;
                        break;
                    case "HEADER":
                        ((Header)Items[i]).Perform(l_Width);
                        l_Height += ((Header)Items[i]).Area.Height;
                        break;
                    case "NSPLIT":
                        ((NSplit)Items[i]).Perform(l_Width);
                        l_Height += ((NSplit)Items[i]).Area.Height;
                        break;
                    case "PICTURE":
                        ((Picture)Items[i]).Perform(l_Width);
                        l_Height += ((Picture)Items[i]).Area.Height;
                        break;
                    // NITEM and UITEM entries are both handled as ListItem.
                    case "NITEM":
                    case "UITEM":
                        ((ListItem)Items[i]).Perform(l_Width);
                        l_Height += ((ListItem)Items[i]).Area.Height;
                        break;
                }
            }
            // The block keeps the full width it was given, padding included.
            this.TextArea.Width = i_Width;
            // For example, items of height 100 and 40 with PadTop 5 give 140 + 10 = 150.
            this.TextArea.Height = l_Height + 2 * this.Style.PadTop;
            if (this.Marquee != null)
            {
                // The marquee is arranged only once the block's final height is known.
                this.Marquee.Arrange(this.TextArea.Height);
            }
        }

        /// <summary>
        /// Requires Perform first: each item's top is the previous top plus the height Perform
        /// stored.
        /// </summary>
        public void Posionate(int i_Left, int i_Top)
        {
            this.TextArea.Left = i_Left;
            this.TextArea.Top = i_Top;
            int l_Left = i_Left + this.Style.PadLeft;
            if (this.Marquee != null)
            {
                // The marquee gets the block's outer corner, not the padded one; the items then
                // start 8 further right.
                this.Marquee.Posionate(i_Left, i_Top);
                l_Left += 8;
            }
            // Items start below the top padding and are stacked downwards with no gap between
            // them.
            int l_Top = i_Top + this.Style.PadTop;
            for (int i = 0; i < ItemsTypes.Count; i++)
            {
                switch (ItemsTypes[i])
                {
                    case "BLOCK":
                        ((Block)Items[i]).Posionate(l_Left, l_Top);
                        l_Top += ((Block)Items[i]).TextArea.Height;
                        break;
                    case "PARA":
                        ((Para)Items[i]).Posionate(l_Left, l_Top);
                        l_Top += ((Para)Items[i]).FinalArea.Height;
                        break;
                    case "NLIST":
                        ((Nlist)Items[i]).Posionate(l_Left, l_Top);
                        l_Top += ((Nlist)Items[i]).Area.Height;
                        break;
                    case "ULIST":
                        ((Ulist)Items[i]).Posionate(l_Left, l_Top);
                        l_Top += ((Ulist)Items[i]).Area.Height;
                        break;
                    case "TABLE":
                        ((Table)Items[i]).Posionate(l_Left, l_Top);
                        l_Top += ((Table)Items[i]).Area.Height;
                        break;
                    case "HEADER":
                        ((Header)Items[i]).Posionate(l_Left, l_Top);
                        l_Top += ((Header)Items[i]).Area.Height;
                        break;
                    case "NSPLIT":
                        NSplit l_NSplit = (NSplit)Items[i];
                        // An NSplit receives its own computed height along with its position.
                        l_NSplit.Posionate(l_Left, l_Top, l_NSplit.Area.Height);
                        l_Top += l_NSplit.Area.Height;
                        break;
                    case "PICTURE":
                        Picture l_Picture = (Picture)Items[i];
                        // A picture receives the width inside the left and right padding,
                        // recomputed from the TextArea.Width set by Perform.
                        l_Picture.Posionate(l_Left, l_Top, this.TextArea.Width - 2 * this.Style.PadLeft, l_Picture.Area.Height);
                        l_Top += l_Picture.Area.Height;
                        break;
                    case "NITEM":
                    case "UITEM":
                        ((ListItem)Items[i]).Posionate(l_Left, l_Top);
                        l_Top += ((ListItem)Items[i]).Area.Height;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the block's background (with its borders, and the cell spans when it is a table
        /// cell), then its items.
        /// </summary>
        public void WriteRSText(int i_ColSpan, int i_RowSpan)
        {
            // The marquee is written before the block's own rows.
            if (this.Marquee != null)
            {
                this.Marquee.WriteRSText();
            }
            // A background row is written only for a bordered block or BackGroundType "1".
            // BackGroundType must then parse as an integer, or int.Parse throws.
            if (this.BorderMode != BORDER_DISABLED || this.Style.BackGroundType == "1")
            {
                ROW_Text l_Row = new ROW_Text();
                l_Row.Style = this.Style.Id;
                l_Row.Caption = "";
                l_Row.FontSize = 1;
                l_Row.FontStyle = 1;
                l_Row.ForeColor = "000000000";
                l_Row.BackColor = this.Style.BackColor;
                l_Row.BackgroundType = int.Parse(this.Style.BackGroundType);
                l_Row.Fontname = MRO_CONTEXT.DefaultFontName;
                // The spans come from the caller; nested blocks below pass 0, 0, so only a caller
                // acting as a table cell sets real spans.
                l_Row.ColSpanRange = i_ColSpan;
                l_Row.RowSpanRange = i_RowSpan;
                l_Row.ZOrder = this.Level;
                l_Row.Left = this.TextArea.Left;
                l_Row.Top = this.TextArea.Top;
                l_Row.Width = this.TextArea.Width;
                l_Row.Height = this.TextArea.Height;
                l_Row.Action = "";
                l_Row.Process = "";
                l_Row.SenderID = 0;
                l_Row.Visible = true;
                // Added before the items' rows, so in RecordsetText the background precedes the
                // content it sits behind.
                Recordsets.RecordsetText.Rows.Add(l_Row);
            }
            for (int i = 0; i < ItemsTypes.Count; i++)
            {
                switch (ItemsTypes[i])
                {
                    case "BLOCK":
                        ((Block)Items[i]).WriteRSText(0, 0);
                        break;
                    case "PARA":
                        ((Para)Items[i]).WriteRSText();
                        break;
                    case "NLIST":
                        ((Nlist)Items[i]).WriteRSText();
                        break;
                    case "ULIST":
                        ((Ulist)Items[i]).WriteRSText();
                        break;
                    case "TABLE":
                        ((Table)Items[i]).WriteRSText();
                        break;
                    case "HEADER":
                        ((Header)Items[i]).WriteRSText();
                        break;
                    case "NSPLIT":
                        ((NSplit)Items[i]).WriteRSText();
                        break;
                    case "PICTURE":
                        ((Picture)Items[i]).WriteRSText();
                        break;
                    case "NITEM":
                    case "UITEM":
                        ((ListItem)Items[i]).WriteRSText();
                        break;
                }
            }
        }
    }
}
