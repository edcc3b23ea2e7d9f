/*
 * Builds and lays out a numbered list. Load reads the bullet string and the start value, creates
 * ListItem and other child objects from the XML, and numbers the items. The counters, last titles
 * and last effectivities are shared per bullet string in MRO_CONTEXT, so numbering can continue
 * across separate lists, and that state is reset by the rules in Load. Perform, Posionate and
 * WriteRSText walk Items together with the parallel ItemsTypes list, stacking children top to
 * bottom. Child types not named in their switches are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace MRO.CORE{
    public class Nlist{
        public string Bullet;
        public int Level;
        public int Start;
        public Marquee Marquee;
        public Area Area = new Area();
        /// <summary>
        /// Items and ItemsTypes are appended together, so index i in one matches index i in the
        /// other.
        /// </summary>
        public List<object> Items = new List<object>();
        public List<string> ItemsTypes = new List<string>();
        //RevInProgress
        private bool m_RevInProgress = false;
        private bool m_CocRevInProgress = false;
        public bool RevInProgress{
            get { return m_RevInProgress; }
            set { m_RevInProgress = value; } 
         }
        public bool CocRevInProgress { get => m_CocRevInProgress; set => m_CocRevInProgress = value; }

        public void Load(XmlNode i_Node){
            this.Bullet = TextTools.GetAttribute(i_Node, "bullet");
            // Used directly as the first item's Number outside Airbus. With start 3, the first
            // "N." item gets Number 3 and shows "4.".
            this.Start = System.Convert.ToInt32(TextTools.GetAttribute(i_Node, "start"));
            // The first list seen with a given bullet registers a counter at 0 and the placeholder
            // title and effectivity, so later lookups by this bullet always find a key.
            if (!MRO_CONTEXT.ListNumbering.ContainsKey(this.Bullet)){
                MRO_CONTEXT.ListNumbering.Add(this.Bullet, 0);
                MRO_CONTEXT.ListTitles.Add(this.Bullet, "NotInitialized");
                MRO_CONTEXT.ListEffectivities.Add(this.Bullet, "NotInitialized");
            }else{
                // A start of 0 restarts this bullet's shared counter. Any other start leaves the
                // counter continuing from earlier lists.
                if (this.Start == 0){
                    MRO_CONTEXT.ListNumbering[this.Bullet] = 0;
                    MRO_CONTEXT.ListTitles[this.Bullet] = "NotInitialized";
                    MRO_CONTEXT.ListEffectivities[this.Bullet] = "NotInitialized";
                }
                // Every bullet that comes after this one in ListNumbering.Keys is reset, whatever
                // the start value. The keys are collected first, so no value is written while Keys
                // is being enumerated.
                bool l_Found = false;
                List<string> l_BulletsToInitialize = new List<string>();
                foreach (string l_Key in MRO_CONTEXT.ListNumbering.Keys){
                    if (l_Key == this.Bullet){
                        l_Found = true;
                    }else if (l_Found){
                        l_BulletsToInitialize.Add(l_Key);
                    }
                }
                foreach (string l_BulletToInitialize in l_BulletsToInitialize){
                    MRO_CONTEXT.ListNumbering[l_BulletToInitialize] = 0;
                    MRO_CONTEXT.ListTitles[l_BulletToInitialize] = "NotInitialized";
                    MRO_CONTEXT.ListEffectivities[l_BulletToInitialize] = "NotInitialized";
                }
            }
            int l_CurrentItemIndex = 0;
            foreach (XmlNode l_ChildNode in i_Node.ChildNodes){
                string l_Name = l_ChildNode.Name;
                switch (l_Name){
                    case "NITEM":
                        ListItem l_ListItem = new ListItem();
                        // Bullet must be set before Load, because ListItem.Load picks its styles
                        // from it. Number is assigned only after Load, since it is first needed in
                        // Perform.
                        l_ListItem.Level = this.Level + 1;
                        l_ListItem.Bullet = this.Bullet;
                        l_ListItem.RevInProgress = m_RevInProgress;
                        l_ListItem.CocRevInProgress = m_CocRevInProgress;
                        l_ListItem.Load(l_ChildNode);
                        // For Airbus, numbers come from the shared counter for this bullet.
                        // Everyone else numbers locally from Start.
                        if (MRO_CONTEXT.CurrentPublication.isAirbus){
                            // If a specific effectivity, meaning anything other than "** ON A/C
                            // ALL", is now displayed and differs from the one recorded at the
                            // previous item, and the title matches the previous item's title
                            // (case-insensitively), the counter steps back one. The item then
                            // repeats the previous number. For example, with "Remove panel"
                            // numbered 2 under one effectivity and the counter at 3, the same
                            // title under another effectivity gets 2 again.
                            if (MRO_CONTEXT.CurrentDisplayedEffectivityText != "** ON A/C ALL" && MRO_CONTEXT.ListEffectivities[this.Bullet].ToLower() != MRO_CONTEXT.CurrentDisplayedEffectivityText.ToLower() && MRO_CONTEXT.ListTitles[this.Bullet].ToLower() == l_ListItem.Title.ToLower()){
                                MRO_CONTEXT.ListNumbering[this.Bullet] = MRO_CONTEXT.ListNumbering[this.Bullet] - 1;
                            }
                            l_ListItem.Number = MRO_CONTEXT.ListNumbering[this.Bullet];
                            MRO_CONTEXT.ListNumbering[this.Bullet] = MRO_CONTEXT.ListNumbering[this.Bullet] + 1;
                            // The current effectivity and title are recorded for the next item's
                            // comparison.
                            MRO_CONTEXT.ListEffectivities[this.Bullet] = MRO_CONTEXT.CurrentDisplayedEffectivityText;
                            MRO_CONTEXT.ListTitles[this.Bullet] = l_ListItem.Title;
                         }else{
                            // The local index counts only numbered items, including those that
                            // come through a marquee, so blocks, paragraphs and other children do
                            // not consume numbers.
                            l_ListItem.Number = l_CurrentItemIndex + this.Start;
                            l_CurrentItemIndex++;
                        }
                        this.Items.Add(l_ListItem);
                        this.ItemsTypes.Add("NITEM");
                        break;
                    case "BLOCK":
                        Block l_Block = new Block();
                        l_Block.Level = this.Level + 1;
                        // Only blocks and list items receive the current revision flags. Pictures,
                        // paragraphs, tables and headers are created without them.
                        l_Block.RevInProgress = m_RevInProgress;
                        l_Block.CocRevInProgress = m_CocRevInProgress;
                        l_Block.Load(l_ChildNode);
                        this.Items.Add(l_Block);
                        this.ItemsTypes.Add("BLOCK");
                        break;
                    case "IMAGE":
                    case "PICTURE":
                        Picture l_Image = new Picture();
                        l_Image.Level = this.Level + 1;
                        l_Image.Load(l_ChildNode);
                        this.Items.Add(l_Image);
                        this.ItemsTypes.Add("PICTURE");
                        break;
                    case "PARA":
                        Para l_Para = new Para(l_ChildNode);
                        l_Para.Level = this.Level + 1;
                        this.Items.Add(l_Para);
                        this.ItemsTypes.Add("PARA");
                        break;
                    case "TABLE":
                        Table l_Table = new Table();
                        l_Table.Level = this.Level + 1;
                        l_Table.Load(l_ChildNode);
                        this.Items.Add(l_Table);
                        this.ItemsTypes.Add("TABLE");
                        break;
                    case "HEADER":
                        Header l_Header = new Header();
                        l_Header.Level = this.Level + 1;
                        l_Header.Load(l_ChildNode);
                        this.Items.Add(l_Header);
                        this.ItemsTypes.Add("HEADER");
                        break;
                    // These markers only toggle the flags for children created after them. They
                    // add nothing to Items.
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
                    case "MARQUEE":
                        if (l_ChildNode.ChildNodes.Count > 0){
                            Marquee l_Marquee = new Marquee();
                            // The marquee keeps the list's own level, and its content is stored
                            // directly in Items, so the marquee object itself is not kept.
                            l_Marquee.Level = this.Level;
                            l_Marquee.Load(l_ChildNode);
                            this.Items.Add(l_Marquee.Content);
                            this.ItemsTypes.Add(l_Marquee.ContentType);
                            if (l_Marquee.ContentType == "NITEM"){
                                ListItem l_MulstiListItem = (ListItem)l_Marquee.Content;
                                l_MulstiListItem.Level = this.Level + 1;
                                l_MulstiListItem.Bullet = this.Bullet;
                                // Numbered the same way as ordinary items.
                                if (MRO_CONTEXT.CurrentPublication.isAirbus){
                                    // On this Airbus path the counter simply advances. The
                                    // effectivity step-back is not applied, and the recorded title
                                    // and effectivity are not updated.
                                    l_MulstiListItem.Number = MRO_CONTEXT.ListNumbering[this.Bullet];
                                    MRO_CONTEXT.ListNumbering[this.Bullet] = MRO_CONTEXT.ListNumbering[this.Bullet] + 1;
                                }else{
                                    l_MulstiListItem.Number = l_CurrentItemIndex + this.Start;
                                    l_CurrentItemIndex++;
                                }
                            }
                        }
                        break;
                }
            }
        }

        public void Perform(int width){
            // The list reserves 5 units, plus 8 more when a bar is drawn, before measuring its
            // children. Its width is the widest child, and its height is the sum of the children's
            // heights, added onto the values the Area already holds.
            int l_TextWidth = width - 5;
            if (this.Marquee != null){
                l_TextWidth = l_TextWidth - 8;
            }
            for (int i = 0; i < ItemsTypes.Count; i++){
                switch (ItemsTypes[i]){
                    case "BLOCK":
                        Block l_Block = (Block)Items[i];
                        l_Block.Perform(l_TextWidth);
                        this.Area.Width = System.Math.Max(this.Area.Width, l_Block.TextArea.Width);
                        this.Area.Height = this.Area.Height + l_Block.TextArea.Height;
                       break;
                    case "IMAGE":
                    case "PICTURE":
                        Picture l_Image = (Picture)Items[i];
                        l_Image.Perform(l_TextWidth);
                        this.Area.Width = System.Math.Max(this.Area.Width, l_Image.Area.Width);
                        this.Area.Height = this.Area.Height + l_Image.Area.Height;
                        break;
                    case "PARA":
                        Para l_Para = (Para)Items[i];
                        l_Para.Perform(l_TextWidth);
                        this.Area.Width = System.Math.Max(this.Area.Width, l_Para.FinalArea.Width);
                        this.Area.Height = this.Area.Height + l_Para.FinalArea.Height;
                        break;
                    case "TABLE":
                        Table l_Table = (Table)Items[i];
                        l_Table.Perform(l_TextWidth);
                        this.Area.Width = System.Math.Max(this.Area.Width, l_Table.Area.Width);
                        this.Area.Height = this.Area.Height + l_Table.Area.Height;
                        break;
                    case "HEADER":
                        Header l_Header = (Header)Items[i];
                        l_Header.Perform(l_TextWidth);
                        this.Area.Width = System.Math.Max(this.Area.Width, l_Header.Area.Width);
                        this.Area.Height = this.Area.Height + l_Header.Area.Height;
                        break;
                    case "NITEM":
                        ListItem l_ListItem = (ListItem)Items[i];
                        l_ListItem.Perform(l_TextWidth);
                        this.Area.Width = System.Math.Max(this.Area.Width, l_ListItem.Area.Width);
                        this.Area.Height = this.Area.Height + l_ListItem.Area.Height;
                        break;
               }
            }
            // The bar is sized after all children, so it spans the list's full height.
            if (this.Marquee != null){
               this.Marquee.Arrange(this.Area.Height); 
            }
        }

        public void Posionate(int i_Left, int i_Top){
            this.Area.Left = i_Left;
            // The list shifts right by 8 to clear the bar, matching the 8 that Perform removed
            // from the width.
            if (this.Marquee != null){
                 this.Marquee.Posionate(i_Left, i_Top);
                 this.Area.Left = this.Area.Left + 8;
            }
            this.Area.Top = i_Top;
            int l_Left = this.Area.Left;
            int l_Top = i_Top;
            // Children are stacked at one shared left edge. Each one starts where the previous
            // child's measured height ended, so Perform must have run first.
            for (int i = 0; i < ItemsTypes.Count; i++){
                switch (ItemsTypes[i]){
                    case "BLOCK":
                        Block l_Block = (Block)Items[i];
                        l_Block.Posionate(l_Left, l_Top);
                        l_Top = l_Top + l_Block.TextArea.Height;
                        break;
                    case "PARA":
                        Para l_Para = (Para)Items[i];
                        l_Para.Posionate(l_Left, l_Top);
                        l_Top = l_Top + l_Para.FinalArea.Height;
                        break;
                    case "IMAGE":
                    case "PICTURE":
                        Picture l_Image = (Picture)Items[i];
                        // Pictures also receive the list's total width and height.
                        l_Image.Posionate(l_Left, l_Top, this.Area.Width, this.Area.Height);
                        l_Top = l_Top + l_Image.Area.Height;
                        break;
                    case "TABLE":
                        Table l_Table = (Table)Items[i];
                        l_Table.Posionate(l_Left, l_Top);
                        l_Top = l_Top + l_Table.Area.Height;
                        break;
                    case "HEADER":
                        Header l_Header = (Header)Items[i];
                        l_Header.Posionate(l_Left, l_Top);
                        l_Top = l_Top + l_Header.Area.Height;
                        break;
                    case "NITEM":
                        ListItem l_ListItem = (ListItem)Items[i];
                        l_ListItem.Posionate(l_Left, l_Top);
                        l_Top = l_Top + l_ListItem.Area.Height;
                        break;
                }
            }        
        }

        public void WriteRSText() {
            // The bar row is emitted before the children's rows, which follow in item order.
            if (this.Marquee != null){
                this.Marquee.WriteRSText();
            }
            for (int i = 0; i < ItemsTypes.Count; i++){
                switch (ItemsTypes[i]){
                    case "BLOCK":
                        ((Block)(Items[i])).WriteRSText(0, 0);
                        break;
                    case "IMAGE":
                    case "PICTURE":
                        ((Picture)Items[i]).WriteRSText();
                        break;
                    case "PARA":
                        ((Para)Items[i]).WriteRSText();
                        break;
                    case "TABLE":
                        ((Table)Items[i]).WriteRSText();
                        break;
                    case "HEADER":
                        ((Header)Items[i]).WriteRSText();
                        break;
                    case "NITEM":
                        ((ListItem)Items[i]).WriteRSText();
                        break;
                }
            }
        }
      }
}
