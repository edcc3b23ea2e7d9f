/*
 * Carries one picture or list entry as plain public fields and moves it to and from XML rows. It
 * can be built empty, copied field by field from another item, or read from a node's attributes.
 * It writes itself back as either a "row" or a "subrow" element through one shared writer.
 * ROW_Text holds a list of these, filled from its "subrow" child nodes.
 */
using System.Xml;

namespace MRO.CORE
{
	public class ROW_PictureListItem
	{
		public int ID;
		/// <summary>
		/// Read as true for any "visible" value other than "0"; when false, the XML output keeps
		/// only the id.
		/// </summary>
		public bool Visible;
		public string Picture = "";
		public string Manual = "AMM";
		public string Type = "NONE";
		public string RefType = "int";
		public string Mode = "";
		public string Title = "";
		/// <summary>
		/// Read from and written to the "highlight" attribute.
		/// </summary>
		public string Highligtht = "";
		public string Key = "";
		public string ParentKey = "";
		public string IdEffectList = "";
		public int ZOrder;
		public int Left;
		public int Top;
		public int Width;
		public int Height;

		public string Action = "";
		public string Process = "";
		public int SenderID;
		/// <summary>
		/// Not read from XML and not written by XMLWriteAs; only the copy constructor carries it
		/// over.
		/// </summary>
		public string HistoSearchKey = "";

		public ROW_PictureListItem()
		{
		}

		/// <summary>
		/// Copies every field, HistoSearchKey included; all fields are ints, bools or strings, so
		/// the copy shares no mutable state with the source.
		/// </summary>
		public ROW_PictureListItem(ROW_PictureListItem i_Source)
		{
			this.ID = i_Source.ID;
			this.Visible = i_Source.Visible;
			this.Picture = i_Source.Picture;
			this.Manual = i_Source.Manual;
			this.Type = i_Source.Type;
			this.RefType = i_Source.RefType;
			this.Mode = i_Source.Mode;
			this.Title = i_Source.Title;
			this.Highligtht = i_Source.Highligtht;
			this.Key = i_Source.Key;
			this.ParentKey = i_Source.ParentKey;
			this.IdEffectList = i_Source.IdEffectList;
			this.ZOrder = i_Source.ZOrder;
			this.Left = i_Source.Left;
			this.Top = i_Source.Top;
			this.Width = i_Source.Width;
			this.Height = i_Source.Height;
			this.Action = i_Source.Action;
			this.Process = i_Source.Process;
			this.SenderID = i_Source.SenderID;
			this.HistoSearchKey = i_Source.HistoSearchKey;
		}

		/// <summary>
		/// Attributes are matched by exact lower-case name. Unknown ones are ignored, and absent
		/// ones leave the field defaults, such as Manual "AMM" and Type "NONE". Numeric attributes
		/// go through WConvert.ToInt.
		/// </summary>
		public ROW_PictureListItem(XmlNode i_Node)
		{
			foreach (XmlAttribute l_Attribute in i_Node.Attributes)
			{
				switch (l_Attribute.Name)
				{
					case "id":
						ID = TALLEDOR.WRTL.WConvert.ToInt(l_Attribute.Value);
						break;
					case "visible":
						Visible = (l_Attribute.Value != "0");
						break;
					case "picture":
						Picture = l_Attribute.Value;
						break;
					case "manual":
						Manual = l_Attribute.Value;
						break;
					case "type":
						Type = l_Attribute.Value;
						break;
					case "reftype":
						RefType = l_Attribute.Value;
						break;
					case "mode":
						Mode = l_Attribute.Value;
						break;
					case "title":
						Title = l_Attribute.Value;
						break;
					case "parentkey":
						ParentKey = l_Attribute.Value;
						break;
					case "ideffectlist":
						IdEffectList = l_Attribute.Value;
						break;
					case "key":
						Key = l_Attribute.Value;
						break;
					case "highlight":
						Highligtht = l_Attribute.Value;
						break;
					case "zorder":
						ZOrder = TALLEDOR.WRTL.WConvert.ToInt(l_Attribute.Value);
						break;
					case "left":
						Left = TALLEDOR.WRTL.WConvert.ToInt(l_Attribute.Value);
						break;
					case "top":
						Top = TALLEDOR.WRTL.WConvert.ToInt(l_Attribute.Value);
						break;
					case "width":
						Width = TALLEDOR.WRTL.WConvert.ToInt(l_Attribute.Value);
						break;
					case "height":
						Height = TALLEDOR.WRTL.WConvert.ToInt(l_Attribute.Value);
						break;
					case "action":
						Action = l_Attribute.Value;
						break;
					case "process":
						Process = l_Attribute.Value;
						break;
					case "senderid":
						SenderID = TALLEDOR.WRTL.WConvert.ToInt(l_Attribute.Value);
						break;
				}
			}
		}

		#region SERIALISATION

		public void XMLWrite(XmlWriter i_Writer)
		{
			XMLWriteAs(i_Writer, "row");
		}

		public void XMLWriteAsSubrow(XmlWriter i_Writer)
		{
			XMLWriteAs(i_Writer, "subrow");
		}

		/// <summary>
		/// A hidden item is written as just id and visible="0", so reading it back gives a hidden
		/// item whose other fields take their defaults. A visible item writes every attribute the
		/// node constructor reads.
		/// </summary>
		private void XMLWriteAs(XmlWriter i_Writer, string i_OutElementName)
		{
			i_Writer.WriteStartElement(i_OutElementName);
			i_Writer.WriteAttributeString("id", ID.ToString());
			if (Visible)
			{
				i_Writer.WriteAttributeString("visible", "1");
				i_Writer.WriteAttributeString("picture", Picture);
				i_Writer.WriteAttributeString("manual", Manual);
				i_Writer.WriteAttributeString("type", Type);
				i_Writer.WriteAttributeString("reftype", RefType);
				i_Writer.WriteAttributeString("mode", Mode);
				i_Writer.WriteAttributeString("title", Title);
				i_Writer.WriteAttributeString("highlight", Highligtht);
				i_Writer.WriteAttributeString("key", Key);
				i_Writer.WriteAttributeString("parentkey", ParentKey);
				i_Writer.WriteAttributeString("ideffectlist", IdEffectList);
				i_Writer.WriteAttributeString("zorder", ZOrder.ToString());
				i_Writer.WriteAttributeString("left", Left.ToString());
				i_Writer.WriteAttributeString("top", Top.ToString());
				i_Writer.WriteAttributeString("width", Width.ToString());
				i_Writer.WriteAttributeString("height", Height.ToString());
				i_Writer.WriteAttributeString("action", Action);
				i_Writer.WriteAttributeString("process", Process);
				i_Writer.WriteAttributeString("senderid", SenderID.ToString());
			}
			else
			{
				i_Writer.WriteAttributeString("visible", "0");
			}
			i_Writer.WriteEndElement();
		}

		#endregion

		#region TOSTRING

		public override string ToString()
		{
			// For example, Mode "m", Manual "AMM", Key "k1" and an empty ParentKey give
			// "[m][AMM][k1][]".
			return "[" + Mode + "][" + Manual + "][" + Key + "][" + ParentKey + "]";
		}

		#endregion
	}
}
