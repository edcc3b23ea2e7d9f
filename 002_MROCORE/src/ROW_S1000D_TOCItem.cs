/*
 * Holds one table-of-contents entry and writes it as a row element through an XmlWriter. The level
 * constructor works out the horizontal layout from the indent level and the current text area. The
 * copy constructor chains to it, so a copy's positions are recomputed from the source's level and
 * the area as it is at copy time, and only the data fields are taken from the source. XMLWrite
 * sets senderId as it writes, so the id is known only after the row has been written.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// One row of the S1000D table of contents: a breakdown level (BkdId) or a data module
	/// (DmID and RepID above 0), with its applicability.
	/// </summary>
	public class ROW_S1000D_TOCItem
  {
    public bool Visible;
    public int left;

    private int l_AreaLeft;
    private int l_IconLeft;
    
    public int level;
    public int senderId;

    public string BkdId = "";
    public int DmID;
    public int RepID;
    public string Key = "";
    public string Reference = "";
    public string Title = "";
    public string Details = "";
    public string ApplicRef = "";
    public string ApplicRange = "";
    public string ApplicText = "";
    public string ModelIdent = "";
    public string ReferencedAssyList = "";
    public string BackColor = "";
    public string BorderColor = "";
    public string RevColor = "";

    public bool Header;
    public bool Selected;

    /// <summary>
    /// Both this and margin are computed when the object is created, as two thirds of the text
    /// area's top with integer division: a top of 30 gives 2 * 10 = 20.
    /// </summary>
    private int m_iconRight = 2 * (MRO_CONTEXT.TextAloneArea.Top / 3);
    public int width = 1600;
    public int height = (int)Math.Floor((MRO_CONTEXT.ReferenceFontSize * 22.0 / 17.0)* 1.8636363636363635);

    private int margin = 2 * (MRO_CONTEXT.TextAloneArea.Top / 3);

    /// <summary>
    /// Indents by one margin per level; width fills the rest of the text area.
    /// </summary>
    public ROW_S1000D_TOCItem(int i_level)
    {
      level = i_level;
      // With a margin of 20, level 2 gives left 40 and a text start of 60, and on a 1000-wide area
      // a width of 940; level 0 is not indented.
      left = margin * level;

      l_IconLeft = left;
      
      l_AreaLeft = l_IconLeft + m_iconRight;

      width = MRO_CONTEXT.TextAloneArea.Width - l_AreaLeft;
    }

    public ROW_S1000D_TOCItem(ROW_S1000D_TOCItem i_Source) : this(i_Source.level)
    {
      Visible = i_Source.Visible;
      senderId = i_Source.senderId;
      BkdId = i_Source.BkdId;
      DmID = i_Source.DmID;
      RepID = i_Source.RepID;
      Key = i_Source.Key;                 
      Reference = i_Source.Reference;               
      Title = i_Source.Title;                   
      Details = i_Source.Details;               
      ApplicRef = i_Source.ApplicRef;
      ApplicRange = i_Source.ApplicRange;
      ApplicText = i_Source.ApplicText;
      ModelIdent = i_Source.ModelIdent;
      ReferencedAssyList = i_Source.ReferencedAssyList;
      BackColor = i_Source.BackColor;             
      BorderColor = i_Source.BorderColor;           
      RevColor = i_Source.RevColor;             
      Header = i_Source.Header;
      Selected = i_Source.Selected;
    }

    /// <summary>
    /// Sender ids start one above the base; the id written is kept in senderId so that the
    /// row can be selected again by code.
    /// </summary>
    public void XMLWrite(XmlWriter i_Writer, int i_Index, int i_BaseSenderID)
    {
      // A base of 1000 gives index 0 the id 1001, so no row gets the base itself.
      senderId = i_BaseSenderID + (i_Index + 1);
      i_Writer.WriteStartElement("row");
      i_Writer.WriteAttributeString("id", i_Index.ToString());
      i_Writer.WriteAttributeString("senderid", senderId.ToString());
      i_Writer.WriteAttributeString("visible", Visible ? "1" : "0");
      i_Writer.WriteAttributeString("key", Key);
      i_Writer.WriteAttributeString("effect", ApplicText);

      i_Writer.WriteAttributeString("item_id", this.Reference);
      i_Writer.WriteAttributeString("item_title", Title);
      i_Writer.WriteAttributeString("item_details", Details);

      // The reference, title and applicability columns all start at the same left, just after the
      // icon.
      i_Writer.WriteAttributeString("IconLeft", l_IconLeft.ToString());
      i_Writer.WriteAttributeString("RefLeft", l_AreaLeft.ToString());
      i_Writer.WriteAttributeString("TitleLeft", l_AreaLeft.ToString());
      if (this.Reference != "")
      {
        i_Writer.WriteAttributeString("ref_title", this.Reference + " - " + this.Title);
      }
      else
      {
        i_Writer.WriteAttributeString("ref_title", this.Title);
      }

      i_Writer.WriteAttributeString("EffectLeft", l_AreaLeft.ToString());
      // The revision bar is hidden when no revision colour is set or when it equals this one
      // colour value.
      if (RevColor == "255255255" || RevColor == "")
      {
        i_Writer.WriteAttributeString("RevBarVisible", "0");
      }
      else
      {
        i_Writer.WriteAttributeString("RevBarVisible", "1");
      }

      i_Writer.WriteAttributeString("BackgroundTocSelectEnabled", Selected ? "1" : "0");
      i_Writer.WriteAttributeString("width", width.ToString());
      // A data module id above 0 picks the data module icon; every other row, such as a breakdown
      // level, gets the breakdown icon.
      i_Writer.WriteAttributeString("picture", (DmID > 0) ? "Icon_S1000D_DM.apx" : "Icon_S1000D_BKD.apx");
      i_Writer.WriteAttributeString("backcolor", BackColor);
      i_Writer.WriteAttributeString("bordcolor", BorderColor);
      i_Writer.WriteAttributeString("revcolor", RevColor);

      i_Writer.WriteEndElement();
    }
  }
}
