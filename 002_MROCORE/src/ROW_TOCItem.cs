/*
 * Holds one table-of-contents row, built empty, copied from another row, or filled from a REFITEM.
 * It writes the row as an XML "row" element whose id and sender id come from the caller's index.
 */
using System.Xml;

namespace MRO.CORE
{
	public class ROW_TOCItem
	{
		public bool Visible;
		public bool BordVisible;
		public bool hi_Bordervisible;
		public string Key = "";
		public string Effectivity = "";
		public string Reference = "";
		public string Title = "";
		public string Details = "";
		public string BackColor = "";
		public string RevColor = "";
		public string BorderColor = "";
		public string hi_BorderColor = "";

		public ROW_TOCItem() { }

		public ROW_TOCItem(ROW_TOCItem i_Source)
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
			hi_BorderColor = i_Source.hi_BorderColor;
		}

		/// <summary>
		/// Uses the current document's EffLen to describe the effectivity. A CHG of "D" replaces
		/// the title with "Deleted", and the same CHG picks the revision colour.
		/// </summary>
		public ROW_TOCItem(REFITEM i_Item)
		{
			Visible = true;
			Key = i_Item.KEY;
			Effectivity = i_Item.EFFECT.EFFRG;
			Reference = i_Item.FORMATTEDKEY;
			if (i_Item.CHG == "D") Title = "Deleted";
			else Title = i_Item.TITLE;
			Details = i_Item.EFFECT.Description(MRO_CONTEXT.CurrentDocument.EffLen);
			// Both colours get the same fixed value; BordVisible stays false, so the border flag
			// is written as "0" unless a caller sets it.
			BackColor = "240240240";
			BorderColor = "240240240";
			RevColor = MRO_CONSTANTS.RevisionColor(i_Item.CHG);
		}

		public void XMLWrite(XmlWriter i_Writer, int i_Index, int i_BaseSenderID)
		{
			i_Writer.WriteStartElement("row");
			i_Writer.WriteAttributeString("id", i_Index.ToString());
			// The sender id is offset by one from the index: base 100 with index 0 gives 101, and
			// index 4 gives 105.
			i_Writer.WriteAttributeString("senderid", (i_BaseSenderID + i_Index + 1).ToString());
			// Written as "1" whatever the Visible field holds.
			i_Writer.WriteAttributeString("visible", "1");
			i_Writer.WriteAttributeString("key", Key);
			i_Writer.WriteAttributeString("effect", Effectivity);
			i_Writer.WriteAttributeString("item_id", Reference);
			i_Writer.WriteAttributeString("item_title", Title);
			i_Writer.WriteAttributeString("item_details", Details);
			i_Writer.WriteAttributeString("backcolor", BackColor);
			i_Writer.WriteAttributeString("bordcolor", BorderColor);
			i_Writer.WriteAttributeString("revcolor", RevColor);
			if (BordVisible)
			{
				i_Writer.WriteAttributeString("bordVisible", "1");
			}
			else
			{
				i_Writer.WriteAttributeString("bordVisible", "0");
			}
			// The highlight border colour is written in both branches; only the flag value
			// differs.
			if (hi_Bordervisible)
			{
				i_Writer.WriteAttributeString("hi_bordVisible", "1");
				i_Writer.WriteAttributeString("hi_bordcolor", hi_BorderColor);
			}
			else
			{
				i_Writer.WriteAttributeString("hi_bordVisible", "0");
				i_Writer.WriteAttributeString("hi_bordcolor", hi_BorderColor);
			}
			i_Writer.WriteEndElement();
		}
	}
}
