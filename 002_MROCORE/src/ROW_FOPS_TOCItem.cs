/*
 * Models one table-of-contents row and writes it as a "row" XML element. Its layout comes from the
 * shared MRO_CONTEXT text area. Field initializers take a margin and an icon offset from the
 * area's top, and the level constructor indents by level. The copy constructor recomputes that
 * layout instead of copying it. XMLWrite emits the text fields, the computed offsets and width,
 * and flags derived from the colours, the selection and the type.
 */
using System;
using System.Xml;


using MRO.CORE;

namespace MRO.CORE
{
	public class ROW_FOPS_TOCItem
  {
    public bool Visible;
    public int left;
    public int top;

    private int l_AreaLeft;
    private int l_IconLeft;
    
    public int level;

    public string Key = "";
    public string Effectivity = "";
    public string Reference = "";
    public string Title = "";
    public string Details = "";
    public string BackColor = "";
    public string BorderColor = "";
    public string RevColor = "";

    public string ID = "";
    public string ParentID = "";
    public string Type = "";
    public string RevDate = "";
    public string Chg = "";
    public string Code = "";
    public string FuncCode = "";
    public string StructuralCode = "";

    public bool Header;
    public bool Selected;

    /// <summary>
    /// Integer division runs before doubling, so a Top of 10 gives 2 * 3 = 6.
    /// </summary>
    private int m_iconRight = 2 * (MRO_CONTEXT.TextAloneArea.Top / 3);
    /// <summary>
    /// Stays 1600 only with the parameterless constructor; the other constructors replace it with
    /// the space left in the text area.
    /// </summary>
    public int width = 1600;
    public int height = (int)Math.Floor((MRO_CONTEXT.ReferenceFontSize * 22.0 / 17.0)* 1.8636363636363635);

    private int margin = 2 * (MRO_CONTEXT.TextAloneArea.Top / 3);

    /// <summary>
    /// Leaves level, left and the private offsets at zero, so XMLWrite emits zero for every left
    /// offset.
    /// </summary>
    public ROW_FOPS_TOCItem()
    {
    }
    /// <summary>
    /// Indents by one margin per level: with a margin and icon offset of 6 and level 2, the icon
    /// sits at 12, reference, title and effectivity start at 18, and width is the text area width
    /// minus 18.
    /// </summary>
    public ROW_FOPS_TOCItem(int i_level)
    {
      level = i_level;
      left = margin * level;

      l_IconLeft = left;
      
      l_AreaLeft = l_IconLeft + m_iconRight;

      width = MRO_CONTEXT.TextAloneArea.Width - l_AreaLeft;
    }

    /// <summary>
    /// Copies text, flags and level, but rebuilds left, the offsets and width from the context as
    /// it is now, so a copy's layout can differ from its source's if the text area changed.
    /// </summary>
    public ROW_FOPS_TOCItem(ROW_FOPS_TOCItem i_Source)
    {
      Visible = i_Source.Visible;
      Key = i_Source.Key;                 
      Effectivity = i_Source.Effectivity;            
      Reference = i_Source.Reference;               
      Title = i_Source.Title;                   
      Details = i_Source.Details;               
      BackColor = i_Source.BackColor;             
      BorderColor = i_Source.BorderColor;           
      RevColor = i_Source.RevColor;             
      Code = i_Source.Code;                  
      FuncCode = i_Source.FuncCode;              
      FuncCode = i_Source.FuncCode;              
      StructuralCode = i_Source.StructuralCode;        
      ID = i_Source.ID;                    
      ParentID = i_Source.ParentID;               
      Type = i_Source.Type;                  
      RevDate = i_Source.RevDate;                
      Chg = i_Source.Chg;                   
      level = i_Source.level;                 
      left = i_Source.margin * level;
      
      l_IconLeft = left;


      l_AreaLeft = l_IconLeft + m_iconRight;

      width = MRO_CONTEXT.TextAloneArea.Width - l_AreaLeft;

      Header = i_Source.Header;
      Selected = i_Source.Selected;
    }

    public void XMLWrite(XmlWriter i_Writer, int i_Index, int i_BaseSenderID)
    {
      i_Writer.WriteStartElement("row");
      i_Writer.WriteAttributeString("id", i_Index.ToString());
      // Sender ids start one above the base: a base of 61000 and index 0 give 61001.
      i_Writer.WriteAttributeString("senderid", (i_BaseSenderID + (i_Index + 1)).ToString());
      // Always "1"; the Visible field does not change it.
      i_Writer.WriteAttributeString("visible", "1");
      i_Writer.WriteAttributeString("key", Key);
      i_Writer.WriteAttributeString("effect", Effectivity);

      i_Writer.WriteAttributeString("item_id", this.Reference);
      i_Writer.WriteAttributeString("item_title", Title);
      i_Writer.WriteAttributeString("item_details", Details);

      i_Writer.WriteAttributeString("IconLeft", l_IconLeft.ToString());
      i_Writer.WriteAttributeString("RefLeft", l_AreaLeft.ToString());
      i_Writer.WriteAttributeString("TitleLeft", l_AreaLeft.ToString());
      // With a reference the combined title is "Reference - Title", otherwise the title alone.
      if (this.Reference != "")
      {
        i_Writer.WriteAttributeString("ref_title", this.Reference + " - " + this.Title);
      }
      else
      {
        i_Writer.WriteAttributeString("ref_title", this.Title);
      }

      i_Writer.WriteAttributeString("EffectLeft", l_AreaLeft.ToString());
      // The revision bar is hidden for an empty colour or "255255255", the same value the
      // recordset gives the selected row's background.
      if (RevColor == "255255255" || RevColor == "")
      {
        i_Writer.WriteAttributeString("RevBarVisible", "0");
      }
      else
      {
        i_Writer.WriteAttributeString("RevBarVisible", "1");
      }

      if (Selected)
      {
        i_Writer.WriteAttributeString("BackgroundTocSelectEnabled", "1");
      }
      else
      {
        i_Writer.WriteAttributeString("BackgroundTocSelectEnabled", "0");
      }

      i_Writer.WriteAttributeString("width", width.ToString());
      
      // Only "du-sol" gets the DM icon; "du-inv", any other type and an empty type all get the BKD
      // icon.
      switch (Type)
      {
        case "du-sol":
        i_Writer.WriteAttributeString("picture", "Icon_S1000D_DM.apx");
        break;

        case "du-inv":
        i_Writer.WriteAttributeString("picture", "Icon_S1000D_BKD.apx");
        break;

        default:
        i_Writer.WriteAttributeString("picture", "Icon_S1000D_BKD.apx");
        break;
      }

      i_Writer.WriteAttributeString("backcolor", BackColor);
      i_Writer.WriteAttributeString("bordcolor", BorderColor);
      i_Writer.WriteAttributeString("revcolor", RevColor);

      i_Writer.WriteEndElement();
    }
  }
}
