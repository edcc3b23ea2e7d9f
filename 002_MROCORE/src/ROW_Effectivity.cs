/*
 * Holds one aircraft effectivity entry and writes it as an XML "row" element. Unlike most row
 * classes here, XMLWrite writes every attribute whatever Visible is, with the visible flag as just
 * one of them. The row id and sender id come from the position the caller passes in, so they
 * follow the list order at write time. RowEffectComparer sorts these rows by selection and then by
 * MSN, FSN or REG.
 */
namespace MRO.CORE {
    using System.Xml;
    using TALLEDOR.WRTL;
    
    public class ROW_Effectivity {
        
        public bool Selected;
        
        public string FSN = "";
        
        public string MSN = "";
        
        public string REG = "";
        
        public string FirstAddInfo = "";
        
        public string SecondAddInfo = "";
        
        public string BorderColor = "";
        
        public string BackColor = "";
        
        public string EffectColor = "";
        
        public int zorder = 1;
        
        /// <summary>
        /// Both button values are written unchanged as the btn_visible_open and btn_visible_close
        /// attributes.
        /// </summary>
        public int Btn_visible_Open = 90;
        
        public int Btn_visible_Close = 1;
        
        public bool Bg_Visible;

        public bool Visible;

        public ROW_Effectivity() {
        }
        
        /// <summary>
        /// Copies every field; the row has no id of its own, which comes from the index given to
        /// XMLWrite.
        /// </summary>
        public ROW_Effectivity(ROW_Effectivity i_Source) {
            this.FSN = i_Source.FSN;
            this.MSN = i_Source.MSN;
            this.REG = i_Source.REG;
            this.FirstAddInfo = i_Source.FirstAddInfo;
            this.SecondAddInfo = i_Source.SecondAddInfo;
            this.Selected = i_Source.Selected;
            this.BorderColor = i_Source.BorderColor;
            this.BackColor = i_Source.BackColor;
            this.EffectColor = i_Source.EffectColor;
            this.zorder = i_Source.zorder;
            this.Btn_visible_Open = i_Source.Btn_visible_Open;
            this.Btn_visible_Close = i_Source.Btn_visible_Close;
            this.Bg_Visible = i_Source.Bg_Visible;
            this.Visible = i_Source.Visible;
        }
        
        public void XMLWrite(XmlWriter i_Writer, int i_Index) {
            i_Writer.WriteStartElement("row");
            // The id is the zero-based index passed by the caller, so reordering the list changes
            // each row's id.
            i_Writer.WriteAttributeString("id", i_Index.ToString());

            i_Writer.WriteAttributeString("visible", this.Visible ? "1" : "0");
            // The sender id is 10001 for index 0, 10002 for index 1, and so on; the enum's
            // ToString gives the member name when one is defined for that value and the number
            // otherwise.
            i_Writer.WriteAttributeString("senderid", ((SendersIdEnum)(10000 + i_Index + 1)).ToString());
            i_Writer.WriteAttributeString("fsn", this.FSN);
            i_Writer.WriteAttributeString("msn", this.MSN);
            i_Writer.WriteAttributeString("reg", this.REG);
            i_Writer.WriteAttributeString("firstAddInfo", this.FirstAddInfo);
            i_Writer.WriteAttributeString("secondAddInfo", this.SecondAddInfo);
            i_Writer.WriteAttributeString("selected", this.Selected ? "1" : "0");
            i_Writer.WriteAttributeString("bordcolor", this.BorderColor);
            i_Writer.WriteAttributeString("backcolor", this.BackColor);
            i_Writer.WriteAttributeString("effectColor", this.EffectColor);
            // Bg_Visible is written under the attribute name fondVisible.
            i_Writer.WriteAttributeString("fondVisible", this.Bg_Visible ? "1" : "0");
            i_Writer.WriteAttributeString("zorder", this.zorder.ToString());
            i_Writer.WriteAttributeString("btn_visible_open", this.Btn_visible_Open.ToString());
            i_Writer.WriteAttributeString("btn_visible_close", this.Btn_visible_Close.ToString());
            //localization
            i_Writer.WriteAttributeString("MenuEffectTitle", RessourcesManager.RM.GetString("MenuEffectTitle"));
            i_Writer.WriteEndElement();
        }
    }
}
