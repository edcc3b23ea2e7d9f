/*
 * Lays out one item of a numbered list. Load sorts the item's XML content into an effect block, a
 * regulatory block, a block for headers styled TitleW, TitleC, NormalW or NormalC, and the main
 * content, and it picks the bullet and title styles from Bullet. Perform builds the bullet text
 * from Number and measures each part. Posionate stacks the side blocks above the bullet and the
 * content, and WriteRSText emits them all as rows. Bullet and Level must be set before Load and
 * Number before Perform. Posionate reads sizes that Perform stored, so Perform has to run first.
 */
using System;
using System.Linq;
using System.Xml;

namespace MRO.CORE{
     public class ListItem{
        /// <summary>
        /// Gets at most one item: the first paragraph styled "effect", or the first block whose
        /// first paragraph has that style. Posionate stacks it above the bullet and shifts it left
        /// of the item.
        /// </summary>
        public Block EffBlock= new Block();
        /// <summary>
        /// Gets the first block holding a header titled with a "RegulationHeader" paragraph, plus
        /// every header whose first paragraph style is RegulationHeader or RegulationBody.
        /// </summary>
        public Block RegulatoryBlock = new Block();
        /// <summary>
        /// Gets headers whose first paragraph style is TitleW, TitleC, NormalW or NormalC, compared
        /// case-insensitively.
        /// </summary>
        public Block WCNBlock = new Block();
        /// <summary>
        /// Perform fills in its text from Bullet and Number, and Load sets its style.
        /// </summary>
        public Para BulletPara = new Para();
        /// <summary>
        /// Gets every item that AnalyzeContent does not route to one of the three side blocks.
        /// </summary>
        public Block Content = new Block();
        public string Incr;
        public string Bullet;
        /// <summary>
        /// Set by the owning list after Load. Numeric bullets display Number + 1, and lettered
        /// bullets use Number as an index into the letter table.
        /// </summary>
        public int Number;
        public int Level;
        public Area Area = new Area();
        /// <summary>
        /// Set by Load only when the bullet maps to a title style and the first content item is a
        /// paragraph. Otherwise it stays empty, and Nlist compares it between consecutive items.
        /// </summary>
        public string Title = "";
        /// <summary>
        /// When set, Perform narrows the item by 8 and Posionate shifts it right by 8, which leaves
        /// room for the bar.
        /// </summary>
        public Marquee Marquee;
        /// <summary>
        /// These start from the owner's values and are passed to the parsed content. Revision
        /// markers met later in AnalyzeContent change only this item's copy.
        /// </summary>
        private bool m_RevInProgress = false;
        private bool m_CocRevInProgress = false;
        public bool RevInProgress
        {
          get { return m_RevInProgress; }
          set { m_RevInProgress = value; }
        } 
        public bool CocRevInProgress { get => m_CocRevInProgress; set => m_CocRevInProgress = value; }

        public void Load(XmlNode i_Node){
            this.Incr = TextTools.GetAttribute(i_Node, "incr");
            // The whole node is parsed once into a temporary block one level deeper. Its children
            // are then redistributed, so the four target blocks take their level, style and
            // revision flags from it.
            Block l_Contents = new Block();
            l_Contents.Level = this.Level + 1;
            l_Contents.RevInProgress = m_RevInProgress;
            l_Contents.CocRevInProgress = m_CocRevInProgress;
            l_Contents.Load(i_Node);
            this.EffBlock.Level = l_Contents.Level;
            this.EffBlock.Style = l_Contents.Style;
            this.EffBlock.RevInProgress = l_Contents.RevInProgress;
            this.EffBlock.CocRevInProgress = l_Contents.CocRevInProgress;
 
            this.RegulatoryBlock.Level = l_Contents.Level;
            this.RegulatoryBlock.Style = l_Contents.Style;
            this.RegulatoryBlock.RevInProgress = l_Contents.RevInProgress;
            this.RegulatoryBlock.CocRevInProgress = l_Contents.CocRevInProgress;
 
            this.WCNBlock.Level = l_Contents.Level;
            this.WCNBlock.Style = l_Contents.Style;
            this.WCNBlock.RevInProgress = l_Contents.RevInProgress;
            this.WCNBlock.CocRevInProgress = l_Contents.CocRevInProgress;

            this.Content.Level = l_Contents.Level;
            this.Content.Style = l_Contents.Style;
            this.Content.RevInProgress = l_Contents.RevInProgress;
            this.Content.CocRevInProgress = l_Contents.CocRevInProgress;

            // When the item wraps everything in a single block, that block's children are sorted
            // instead. Otherwise the wrapper itself would land in Content as one opaque item.
            if (l_Contents.Items.Count == 1 && l_Contents.Items[0].GetType().Name.ToUpperInvariant() == "BLOCK"){
                this.AnalyzeContent((Block)l_Contents.Items[0]); 
            }else{
                this.AnalyzeContent(l_Contents);
            }

            this.BulletPara.Level = this.Level + 1;
            string l_StyleId = "";

            // Chooses the bullet style and the title style for the first paragraph. "N)" and "N"
            // share one style pair and use "bullet_u", as do "l)" and "l". "n." and unknown
            // bullets get no title style.
            switch (this.Bullet){
                case "N.":
                    this.BulletPara.StyleId = "bullet";
                    l_StyleId = "title1";
                    break;
                case "L.":
                    this.BulletPara.StyleId = "bullet";
                    l_StyleId = "title2";
                    break;
                case "(N)":
                    this.BulletPara.StyleId = "bullet";
                    l_StyleId = "title3";
                    break;
                case "(l)":
                    this.BulletPara.StyleId = "bullet";
                    l_StyleId = "title4";
                    break;
                case "N)":
                case "N":
                    this.BulletPara.StyleId = "bullet_u";
                    l_StyleId = "title5";
                    break;
                case "l)":
                case "l":
                    this.BulletPara.StyleId = "bullet_u";
                    l_StyleId = "title6";
                    break;
                case "l.":
                case "<N>":
                    this.BulletPara.StyleId = "bullet";
                    l_StyleId = "title7";
                    break;
                case "<l>":
                    this.BulletPara.StyleId = "bullet";
                    l_StyleId = "title8";
                    break;
                case "n.":
                    this.BulletPara.StyleId = "bullet";
                    break;
                default:
                    this.BulletPara.StyleId = "bullet";
                    break;
            }

            // Only a leading paragraph is restyled as a title and copied into Title, and only when
            // a title style was chosen.
            if (this.Content.Items.Count > 0 && l_StyleId != "" && this.Content.Items != null && this.Content.Items[0].GetType().Name.ToUpperInvariant() == "PARA"){
                ((Para)this.Content.Items[0]).StyleId = l_StyleId;
                this.Title = ((Para)this.Content.Items[0]).ParaContent.Text;
            }
         }

        public void Perform(int l_Width){
            // The letter table is swapped for Airbus and Embraer publications. Every lettered case
            // below indexes whichever table is chosen here.
            string l_ParaListNumberLetters = MRO_CONSTANTS.PARA_NUM_LETTERS;
            if (MRO_CONTEXT.CurrentPublication.isAirbus || MRO_CONTEXT.CurrentPublication.isEmbraer){
                l_ParaListNumberLetters = MRO_CONSTANTS.PARA_NUM_LETTERS_AIRBUS;
            }
            switch (this.Bullet){
                case "N.":
                    // Number is zero-based, so Number 0 gives "1.".
                    this.BulletPara.ParaContent.Text = (this.Number + 1).ToString() + ".";
                    break;
                case "L.":
                    l_ParaListNumberLetters = l_ParaListNumberLetters.ToUpperInvariant();
                    // Lettered bullets use one character while Number is below the table length L.
                    // Past that, they use two: the first index is Number / L - 1 and the second is
                    // Number % L. With L = 20 and Number 45, the indexes are 1 and 5, so the
                    // result is the second character followed by the sixth. The two-character form
                    // covers Number values below L * (L + 1).
                    if (this.Number < l_ParaListNumberLetters.Length){
                        this.BulletPara.ParaContent.Text = l_ParaListNumberLetters[System.Convert.ToInt32(this.Number)].ToString() + ".";
                    }else{
                        this.BulletPara.ParaContent.Text = l_ParaListNumberLetters[System.Convert.ToInt32(this.Number / l_ParaListNumberLetters.Length - 1)].ToString() + l_ParaListNumberLetters[System.Convert.ToInt32(this.Number) % l_ParaListNumberLetters.Length].ToString() + ".";
                    }
                    break;
                case "(N)":
                    this.BulletPara.ParaContent.Text = "(" + (this.Number + 1).ToString() + ")";
                    break;
                case "(l)":
                    // Only Embraer wraps "(l)" letters in parentheses. The other publications
                    // render it like "l." letters with a trailing dot.
                    if (MRO_CONTEXT.CurrentPublication.isEmbraer){
                        if (this.Number < l_ParaListNumberLetters.Length){
                            this.BulletPara.ParaContent.Text = "(" + l_ParaListNumberLetters[System.Convert.ToInt32(this.Number)].ToString() + ")";
                        }else{
                            this.BulletPara.ParaContent.Text = "(" + l_ParaListNumberLetters[System.Convert.ToInt32(this.Number / l_ParaListNumberLetters.Length - 1)].ToString() + l_ParaListNumberLetters[System.Convert.ToInt32(this.Number) % l_ParaListNumberLetters.Length].ToString() + ")";
                        }
                    }else{
                        if (this.Number < l_ParaListNumberLetters.Length){
                            this.BulletPara.ParaContent.Text = l_ParaListNumberLetters[System.Convert.ToInt32(this.Number)].ToString() + ".";
                        }else{
                            this.BulletPara.ParaContent.Text = l_ParaListNumberLetters[System.Convert.ToInt32(this.Number / l_ParaListNumberLetters.Length - 1)].ToString() + l_ParaListNumberLetters[System.Convert.ToInt32(this.Number) % l_ParaListNumberLetters.Length].ToString() + ".";
                        }
                    }
                    break;
                case "N)":
                case "N":
                    // These two bullets show the bare number, with no punctuation.
                    this.BulletPara.ParaContent.Text = (this.Number + 1).ToString();
                    break;
                case "l)":
                case "l":
                    if (this.Number < l_ParaListNumberLetters.Length){
                        this.BulletPara.ParaContent.Text = l_ParaListNumberLetters[System.Convert.ToInt32(this.Number)].ToString() + ".";
                    }else{
                        this.BulletPara.ParaContent.Text = l_ParaListNumberLetters[System.Convert.ToInt32(this.Number / l_ParaListNumberLetters.Length - 1)].ToString() + l_ParaListNumberLetters[System.Convert.ToInt32(this.Number) % l_ParaListNumberLetters.Length].ToString() + ".";
                    }
                    break;
                case "l.":
                case "<N>":
                    // "l." is grouped with "<N>", so it renders as a number in angle brackets, not
                    // as a letter.
                    this.BulletPara.ParaContent.Text = "<" + (this.Number + 1).ToString() + ">";
                    break;
                case "<l>":
                    if (this.Number < l_ParaListNumberLetters.Length){
                        this.BulletPara.ParaContent.Text = l_ParaListNumberLetters[System.Convert.ToInt32(this.Number)].ToString() + ".";
                    }else{
                        this.BulletPara.ParaContent.Text = l_ParaListNumberLetters[System.Convert.ToInt32(this.Number / l_ParaListNumberLetters.Length - 1)].ToString() + l_ParaListNumberLetters[System.Convert.ToInt32(this.Number) % l_ParaListNumberLetters.Length] + ".";
                    }
                    break;
                case "n.":
                    this.BulletPara.ParaContent.Text = (this.Number + 1).ToString() + ".";
                    break;
                default:
                    // An unrecognised bullet is shown literally as its own text.
                    this.BulletPara.ParaContent.Text = this.Bullet;
                    break;
            }


            // The item reserves 10 units of the available width, plus 8 for a marquee bar. A width
            // of 500 leaves 490, or 482 with a marquee.
            int l_TextWidth = l_Width - 10;
            if (this.Marquee != null){
                l_TextWidth = l_TextWidth - 8;
            }
            if (this.EffBlock.Items.Count > 0){
                this.EffBlock.Perform(l_TextWidth); 
            }
            if (this.RegulatoryBlock.Items.Count > 0){
                this.RegulatoryBlock.Perform(l_TextWidth); 
            }
            if (this.WCNBlock.Items.Count > 0){
                 this.WCNBlock.Perform(l_TextWidth); 
            }
            // The bullet must be measured first, because Content gets the width left over after
            // the bullet and a 5-unit gap. With 482 available and a 20-wide bullet, Content gets
            // 457.
            this.BulletPara.Perform(l_TextWidth);
            this.Content.Perform(l_TextWidth - this.BulletPara.FinalArea.Width - 5);
            this.Area.Width = l_TextWidth;
            // The bullet and the content sit side by side, so the taller of the two sets the base
            // height. Each non-empty side block then adds its height, because it is stacked above
            // them.
            this.Area.Height = System.Math.Max(this.BulletPara.FinalArea.Height, this.Content.TextArea.Height);
            if (this.EffBlock.Items.Count > 0){
                this.Area.Height = this.Area.Height + this.EffBlock.TextArea.Height; 
            }
             if (this.RegulatoryBlock.Items.Count > 0){
                this.Area.Height = this.Area.Height + this.RegulatoryBlock.TextArea.Height; 
            }
            if (this.WCNBlock.Items.Count > 0){
                this.Area.Height = this.Area.Height + this.WCNBlock.TextArea.Height; 
            }
            if (this.Marquee != null){
                // The bar is sized last so that it spans the item's full height.
                this.Marquee.Arrange(this.Area.Height); 
            }
        }

        public void Posionate(int i_Left, int i_Top){
            this.Area.Left = i_Left;
            this.Area.Top = i_Top;
            // The bar sits at the item's original left edge, and the content moves 8 right, which
            // matches the 8 that Perform took from the width.
            if (this.Marquee != null){
                this.Marquee.Posionate(i_Left, i_Top);
                this.Area.Left = this.Area.Left + 5 + 3;
            }
            int l_Top = this.Area.Top;
            // Each non-empty side block is placed below the previous one, after adding its own top
            // padding. It is moved left of the item by its left padding plus 10, so it hangs
            // outside the bullet column.
            if (this.EffBlock.Items.Count > 0){
                l_Top = l_Top + this.EffBlock.Style.PadTop;
                this.EffBlock.Posionate(this.Area.Left - this.EffBlock.Style.PadLeft - 10, l_Top);
                l_Top = l_Top + this.EffBlock.TextArea.Height;
            }
            if (this.RegulatoryBlock.Items.Count > 0){
                 l_Top = l_Top + this.RegulatoryBlock.Style.PadTop;
                this.RegulatoryBlock.Posionate(this.Area.Left - this.RegulatoryBlock.Style.PadLeft - 10, l_Top);
                l_Top = l_Top + this.RegulatoryBlock.TextArea.Height;
            }
            if (this.WCNBlock.Items.Count > 0){
                l_Top = l_Top + this.WCNBlock.Style.PadTop;
                this.WCNBlock.Posionate(this.Area.Left - this.WCNBlock.Style.PadLeft - 10, l_Top);
                l_Top = l_Top + this.WCNBlock.TextArea.Height;
            }
            // The bullet is moved down by the content's top padding. The content block is given
            // the unpadded top, and its left edge is placed 5 units after the bullet's measured
            // width.
            l_Top = l_Top + this.Content.Style.PadTop;
            this.BulletPara.Posionate(this.Area.Left, l_Top);
            this.Content.Posionate(this.Area.Left + 5 + this.BulletPara.FinalArea.Width, l_Top - this.Content.Style.PadTop);
        }

        public void WriteRSText(){
            // Rows are emitted in this order: marquee bar, side blocks, bullet, content. Positions
            // must already be set by Posionate.
            if (this.Marquee != null){
                this.Marquee.WriteRSText(); 
            }
            if (this.EffBlock.Items.Count > 0){
                this.EffBlock.WriteRSText(0, 0);
            }
            if (this.RegulatoryBlock.Items.Count > 0){
                this.RegulatoryBlock.WriteRSText(0, 0);
            }
            if (this.WCNBlock.Items.Count > 0){
                this.WCNBlock.WriteRSText(0, 0);
            }
            this.BulletPara.WriteRSText();
            this.Content.WriteRSText(0, 0);
         }

        /// <summary>
        /// Routes each parsed item by its runtime type name, uppercased. Items and ItemsTypes of
        /// every target block grow together, so they stay parallel. Revision markers change flags
        /// and add no item.
        /// </summary>
        private void AnalyzeContent(Block i_Block) {
            for (int i = 0; i < i_Block.Items.Count; i++){
                string l_Type = i_Block.Items[i].GetType().Name.ToUpperInvariant();
                switch (l_Type){
                    case "PARA":
                        Para l_Para = (Para)i_Block.Items[i];
                        // Only the first effect paragraph becomes the effect block. Any later one
                        // falls through to Content.
                        if (l_Para.StyleId == "effect" && this.EffBlock.Items.Count == 0){
                            this.EffBlock.Items.Add(l_Para);
                            this.EffBlock.ItemsTypes.Add(l_Type);
                        }else{
                            this.Content.Items.Add(l_Para);
                            this.Content.ItemsTypes.Add(l_Type);
                        }
                        break;
                    case "BLOCK":
                        bool l_Process = false;
                        // Only the block's first paragraph is checked. The break stops the scan
                        // there, whether or not that paragraph is effect-styled.
                        if (this.EffBlock.Items.Count == 0){
                            foreach (object l_Element in ((Block)i_Block.Items[i]).Items){
                                 if (l_Element.GetType().Name.ToUpperInvariant() == "PARA"){
                                        if (((Para)l_Element).StyleId == "effect"){
                                            this.EffBlock.Items.Add(i_Block.Items[i]);
                                            this.EffBlock.ItemsTypes.Add(l_Type);
                                            l_Process = true;
                                        }
                                        break;
                                      }
                                  }
                        }
                        // A block not taken as effect is checked for a header whose title opens
                        // with a "RegulationHeader" paragraph. It is taken only while the
                        // regulatory block is still empty.
                        if (!l_Process && this.RegulatoryBlock.Items.Count == 0){
                            foreach (object l_Element in ((Block)i_Block.Items[i]).Items){
                                if (l_Element.GetType().Name.ToUpperInvariant() == "HEADER"){
                                        Header l_Header = (Header)l_Element;
                                        if (l_Header.Title != null && l_Header.Title.Items.Count > 0 && ((Block)l_Header.Title).Items[0].GetType().Name.ToUpperInvariant() == "PARA" && ((Para)(((Block)l_Header.Title).Items[0])).StyleId == "RegulationHeader"){
                                            this.RegulatoryBlock.Items.Add(i_Block.Items[i]);
                                            this.RegulatoryBlock.ItemsTypes.Add(l_Type);
                                            l_Process = true;
                                            break;
                                        }
                                      }
                                  }
                        }
                        if (!l_Process){
                            this.Content.Items.Add(i_Block.Items[i]);
                            this.Content.ItemsTypes.Add(l_Type);
                        }
                        break;
                    case "HEADER":
                        Header l_Headr = (Header)i_Block.Items[i];
                        // The header's title is searched first. If the title yields no paragraph
                        // style, the style of its text is used instead.
                        string l_StyleId = this.GetFirstParaStyle(l_Headr.Title).ToUpperInvariant();
                        if (l_StyleId == ""){
                            l_StyleId = this.GetFirstParaStyle(l_Headr.Text).ToUpperInvariant();
                        }
                        // Unlike the block case, this test does not require the regulatory block
                        // to be empty, so several regulatory headers can accumulate.
                        if (l_StyleId == "REGULATIONHEADER" || l_StyleId == "REGULATIONBODY"){
                            this.RegulatoryBlock.Items.Add(i_Block.Items[i]);
                            this.RegulatoryBlock.ItemsTypes.Add(l_Type);
                        }else if (l_StyleId == "TITLEW" || l_StyleId == "TITLEC" || l_StyleId == "NORMALW" || l_StyleId == "NORMALC"){
                            this.WCNBlock.Items.Add(i_Block.Items[i]);
                            this.WCNBlock.ItemsTypes.Add(l_Type);
                        }else{
                            this.Content.Items.Add(i_Block.Items[i]);
                            this.Content.ItemsTypes.Add(l_Type);
                        }
                        break;
                    // These markers are consumed here and never reach Content.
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
                    default:
                        this.Content.Items.Add(i_Block.Items[i]);
                        this.Content.ItemsTypes.Add(l_Type);
                        break;
                }
            }
        }

        /// <summary>
        /// Depth-first search for the first paragraph's style. Non-paragraph, non-block items are
        /// skipped, and an empty block yields "".
        /// </summary>
        private string GetFirstParaStyle(Block i_Block) {
                string result = "";
                foreach (object l_Element in ((Block)i_Block).Items){
                    switch (l_Element.GetType().Name.ToUpperInvariant()){
                        case "PARA":
                            return ((Para)l_Element).StyleId;
                        case "BLOCK":
                            // The first nested block found ends the search. Its result is returned
                            // even when it is "", so later siblings are not checked.
                            return this.GetFirstParaStyle((Block)l_Element);
                       }
                }
                return result;
        }
    }
}
