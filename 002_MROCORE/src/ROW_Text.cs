/*
 * Describes one positioned text label: its caption, font, colours, alignment, layout box and an
 * optional list of picture subrows. A row is made by copying another, by reading an XML node, or
 * by taking a style from one of four style families (S1000D, FOPS, ATA_V6, AJCP) through the
 * matching InitFromStyle, together with either a z-order or a position. Assigning SplittedCaption
 * then sets the caption and measures it with TextSplitter to set Height and sometimes Width, so
 * font and width must already be set. XMLWrite emits the row as a "row" element.
 */
using System.Collections.Generic;
using System.Xml;

using TALLEDOR.WRTL;

using MRO.CORE.ATA_V6;
using System;

namespace MRO.CORE
{
	public class ROW_Text
	{
		#region FIELDS

		public int ID;
		public bool Visible;
		public string Caption = "";
		public string Style = "";
		/// <summary>
		/// Default HAlign 2 with VAlign 0 gives a TextAlign of 2 for rows not set from a style, a
		/// source row or XML.
		/// </summary>
		public int HAlign = 2;
		public int VAlign;
		public string Fontname = "";
		public int FontSize;
		public int FontStyle;
		public string ForeColor = "";
		public string BackColor = "";
		public int BackgroundType;
		/// <summary>
		/// Kept behind the ZOrder property so every assignment is capped at 59.
		/// </summary>
		private int m_ZOrder;
		public int Left;
		public int Top;
		public int Width;
		public int Height;
		public string Action = "";
		public string Process = "";
		/// <summary>
		/// Span ranges start at -1 and change only by copying or through callers; XML reading and
		/// writing leave them out.
		/// </summary>
		public int ColSpanRange = -1;
		public int RowSpanRange = -1;
		public int SenderID = 0;
		public bool isRevMarked = false;
		public bool isCocMarked = false;
		public S1000D_StyleEnum S1000D_Style = S1000D_StyleEnum.Default;
		public FOPS_StyleEnum FOPS_Style;
		private readonly List<ROW_PictureListItem> m_PictureSubrows = new List<ROW_PictureListItem>();

		private TableModeEnum m_TableMode;
		/// <summary>
		/// Taken from MRO_CONTEXT.TableId when the row is created, so it reflects the context at
		/// that moment; the copy constructor overrides it with the source's value.
		/// </summary>
		private string m_TableId = MRO_CONTEXT.TableId;
		private string m_TableExtraCaption = "";
		private bool m_PageBreak = false;
		private string m_SectionBreak = "";

		#endregion

		#region PROPERTIES

		#region DERIVED VALUES
		/// <summary>
		/// HAlign uses the two low bits of the packed value and VAlign uses bits 4 and 8. For
		/// example, setting 6 gives HAlign 2 and VAlign 4, and the getter sums them back to 6. Bits
		/// above 15 are dropped, so setting 22 reads back as 6.
		/// </summary>
		public int TextAlign
		{
			get	{ return HAlign + VAlign; }
			set
			{
				HAlign = value & 3;
				VAlign = value & 12;
			}
		}

		public int ZOrder
		{
			get { return m_ZOrder; }
			// Only the upper end is limited: 70 is stored as 59, while negative values stay as
			// given.
			set
			{
				m_ZOrder = value;
				if (m_ZOrder > 59) m_ZOrder = 59;
			}
		}

		/// <summary>
		/// Derived from Top and Height, so it is only meaningful after Height is set, for example
		/// by SplittedCaption.
		/// </summary>
		public int Bottom { get { return Top + Height; } }

		public int Right { get { return Left + Width; } }
		#endregion

		public List<ROW_PictureListItem> PictureSubrows { get { return m_PictureSubrows; } }

		public TableModeEnum TableMode
		{
			get { return m_TableMode; }
			set { m_TableMode = value; }
		}
		public string TableId { get { return m_TableId; } }

		public string TableExtraCaption
		{
			get { return m_TableExtraCaption; }
			set { m_TableExtraCaption = value; }
		}

		public bool PageBreak
		{
			get { return m_PageBreak; }
			set { m_PageBreak = value; }
		}

		public string SectionBreak
		{
			get { return m_SectionBreak; }
			set { m_SectionBreak = value; }
		}

		#endregion

		#region CONSTRUCTORS

		public ROW_Text()
		{
		}

		/// <summary>
		/// Goes through the TextAlign and ZOrder setters, and builds new subrow objects so the two
		/// rows do not share picture items.
		/// </summary>
		public ROW_Text(ROW_Text i_Source)
		{
			ID = i_Source.ID;
			Visible = i_Source.Visible;
			Caption = i_Source.Caption;
			Style = i_Source.Style;
			TextAlign = i_Source.TextAlign;
			Fontname = i_Source.Fontname;
			FontSize = i_Source.FontSize;
			FontStyle = i_Source.FontStyle;
			ForeColor = i_Source.ForeColor;
			BackColor = i_Source.BackColor;
			BackgroundType = i_Source.BackgroundType;
			ZOrder = i_Source.ZOrder;
			Left = i_Source.Left;
			Top = i_Source.Top;
			Width = i_Source.Width;
			Height = i_Source.Height;
			Action = i_Source.Action;
			Process = i_Source.Process;
			SenderID = i_Source.SenderID;
			ColSpanRange = i_Source.ColSpanRange;
			RowSpanRange = i_Source.RowSpanRange;
			isRevMarked = i_Source.isRevMarked;
			isCocMarked = i_Source.isCocMarked;
			m_TableMode = i_Source.TableMode;
			m_TableId = i_Source.TableId;
			m_TableExtraCaption = i_Source.TableExtraCaption;
			m_PageBreak = i_Source.PageBreak;
			m_SectionBreak = i_Source.SectionBreak;
			foreach (ROW_PictureListItem l_roListi in i_Source.PictureSubrows)
			{
				m_PictureSubrows.Add(new ROW_PictureListItem(l_roListi));
			}
		}
		/// <summary>
		/// Reads only the attributes XMLWrite produces, plus "subrow" children. Fields such as
		/// table mode, span ranges and mark flags keep their defaults.
		/// </summary>
		public ROW_Text(XmlNode i_Node)
		{
			foreach (XmlAttribute l_Attribute in i_Node.Attributes)
			{
				switch (l_Attribute.Name)
				{
					case "id":
						// A missing or unparsable id leaves ID at 0 instead of failing the whole
						// row.
						try { ID = int.Parse(l_Attribute.Value); }
						catch (Exception) { }
						break;
					case "visible":
						Visible = (l_Attribute.Value != "0");
						break;
					case "caption":
						Caption = l_Attribute.Value;
						break;
					case "style":
						Style = l_Attribute.Value;
						break;
					case "textalign":
						TextAlign = WConvert.ToInt(l_Attribute.Value);
						break;
					case "fontname":
						Fontname = l_Attribute.Value;
						break;
					case "fontsize":
						FontSize = WConvert.ToInt(l_Attribute.Value);
						break;
					case "fontstyle":
						FontStyle = WConvert.ToInt(l_Attribute.Value);
						break;
					case "forecolor":
						ForeColor = l_Attribute.Value;
						break;
					case "backcolor":
						BackColor = l_Attribute.Value;
						break;
					case "backgroundtype":
						BackgroundType = WConvert.ToInt(l_Attribute.Value);
						break;
					case "zorder":
						// Goes through the ZOrder setter, so values above 59 are capped as they
						// are read.
						ZOrder = WConvert.ToInt(l_Attribute.Value);
						break;
					case "left":
						Left = WConvert.ToInt(l_Attribute.Value);
						break;
					case "top":
						Top = WConvert.ToInt(l_Attribute.Value);
						break;
					case "width":
						Width = WConvert.ToInt(l_Attribute.Value);
						break;
					case "height":
						Height = WConvert.ToInt(l_Attribute.Value);
						break;
					case "action":
						Action = l_Attribute.Value;
						break;
					case "process":
						Process = l_Attribute.Value;
						break;
					case "senderid":
						SenderID = WConvert.ToInt(l_Attribute.Value);
						break;
				}
			}

			// Only direct children named "subrow" are taken, in document order.
			foreach (XmlNode l_Subrow in i_Node.SelectNodes("subrow"))
			{
				m_PictureSubrows.Add(new ROW_PictureListItem(l_Subrow));
			}
		}

		#region CONSTRUCTORS FROM STYLES - ZORDER ONLY

		#region 1000D STYLES - ZORDER ONLY
		/// <summary>
		/// The style is looked up by its enum in the S1000D styles table and applied before ZOrder
		/// is set; Left, Top, Width and Height stay 0.
		/// </summary>
		public ROW_Text(S1000D_StyleEnum i_StyleName, int i_ZOrder)
		{
			Visible = true;
			S1000D_Style = i_StyleName;
			InitFromStyle(S1000D_StylesManager.Styles[i_StyleName]);
			ZOrder = i_ZOrder;
		}

		public ROW_Text(S1000D_Style i_Style, int i_ZOrder)
		{
			Visible = true;
			InitFromStyle(i_Style);
			ZOrder = i_ZOrder;
		}
		#endregion

		#region 1000D STYLES - POSITIONS ONLY
		/// <summary>
		/// Position constructors place the row at z-order 25 plus the offset, so any offset above
		/// 34 still ends at 59. Height stays 0 until SplittedCaption measures the text.
		/// </summary>
		public ROW_Text(S1000D_StyleEnum i_StyleName, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
		{
			Visible = true;
			S1000D_Style = i_StyleName;
			InitFromStyle(S1000D_StylesManager.Styles[i_StyleName]);
			ZOrder = 25 + i_ZorderOffset;
			Left = i_Left;
			Top = i_Top;
			Width = i_Width;
		}

		public ROW_Text(S1000D_Style i_Style, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
		{
			Visible = true;
			InitFromStyle(i_Style);
			ZOrder = 25 + i_ZorderOffset;
			Left = i_Left;
			Top = i_Top;
			Width = i_Width;
		}
		#endregion

		#region FOPS STYLES - ZORDER ONLY
		/// <summary>
		/// Follows the same pattern as the S1000D constructors but records the FOPS style enum;
		/// S1000D_Style keeps its Default value.
		/// </summary>
		public ROW_Text(FOPS_StyleEnum i_StyleName, int i_ZOrder)
		{
			Visible = true;
			FOPS_Style = i_StyleName;
			InitFromStyle(FOPS_StylesManager.Styles[i_StyleName]);
			ZOrder = i_ZOrder;
		}

		public ROW_Text(FOPS_Style i_Style, int i_ZOrder)
		{
			Visible = true;
			InitFromStyle(i_Style);
			ZOrder = i_ZOrder;
		}
		#endregion

		#region FOPS STYLES - POSITIONS ONLY
		public ROW_Text(FOPS_StyleEnum i_Style, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
		{
			Visible = true;
			FOPS_Style = i_Style;
			InitFromStyle(FOPS_StylesManager.Styles[i_Style]);
			ZOrder = 25 + i_ZorderOffset;
			Left = i_Left;
			Top = i_Top;
			Width = i_Width;
		}

		public ROW_Text(FOPS_Style i_Style, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
		{
			Visible = true;
			InitFromStyle(i_Style);
			ZOrder = 25 + i_ZorderOffset;
			Left = i_Left;
			Top = i_Top;
			Width = i_Width;
		}
		#endregion

		#region ATA STYLES
		/// <summary>
		/// ATA and AJCP constructors record no style enum, so S1000D_Style stays Default and
		/// FOPS_Style keeps its default.
		/// </summary>
		public ROW_Text(StyleEnum i_StyleName, int i_ZOrder)
		{
			Visible = true;
			InitFromStyle(StylesManager.Styles[i_StyleName]);
			ZOrder = i_ZOrder;
		}

		public ROW_Text(ATA_V6.Style i_Style, int i_ZOrder)
		{
			Visible = true;
			InitFromStyle(i_Style);
			ZOrder = i_ZOrder;
		}

		public ROW_Text(StyleEnum i_Style, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
		{
			Visible = true;
			InitFromStyle(StylesManager.Styles[i_Style]);
			ZOrder = 25 + i_ZorderOffset;
			Left = i_Left;
			Top = i_Top;
			Width = i_Width;
		}

		public ROW_Text(ATA_V6.Style i_Style, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
		{
			Visible = true;
			InitFromStyle(i_Style);
			ZOrder = 25 + i_ZorderOffset;
			Left = i_Left;
			Top = i_Top;
			Width = i_Width;
		}
		#endregion

		#region AJCP STYLES
		public ROW_Text(AJCP.StyleEnum i_StyleName, int i_ZOrder)
		{
			Visible = true;
			InitFromStyle(AJCP.StylesManager.Styles[i_StyleName]);
			ZOrder = i_ZOrder;
		}

		public ROW_Text(AJCP.Style i_Style, int i_ZOrder)
		{
			Visible = true;
			InitFromStyle(i_Style);
			ZOrder = i_ZOrder;
		}

		public ROW_Text(AJCP.StyleEnum i_Style, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
		{
			Visible = true;
			InitFromStyle(AJCP.StylesManager.Styles[i_Style]);
			ZOrder = 25 + i_ZorderOffset;
			Left = i_Left;
			Top = i_Top;
			Width = i_Width;
		}

		public ROW_Text(AJCP.Style i_Style, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
		{
			Visible = true;
			InitFromStyle(i_Style);
			ZOrder = 25 + i_ZorderOffset;
			Left = i_Left;
			Top = i_Top;
			Width = i_Width;
		}
		#endregion

		#endregion

		#endregion

		#region INIT FROM STYLES

		#region 1000D STYLES

		private void InitFromStyle(S1000D_Style i_Style)
		{
			ForeColor = i_Style.Forecolor;
			BackgroundType = i_Style.BackGroundType;
			BackColor = i_Style.BackColor;
			// Set through TextAlign, so the style's packed alignment is split into HAlign and
			// VAlign.
			TextAlign = i_Style.TextAlign;
			Fontname = i_Style.FontName;
			FontStyle = i_Style.FontStyle;
			FontSize = i_Style.FontSize;
		}
		#endregion

		#region FOPS STYLES

		private void InitFromStyle(FOPS_Style i_Style)
		{
			ForeColor = i_Style.Forecolor;
			BackgroundType = i_Style.BackGroundType;
			BackColor = i_Style.BackColor;
			TextAlign = i_Style.TextAlign;
			Fontname = i_Style.FontName;
			FontStyle = i_Style.FontStyle;
			FontSize = i_Style.FontSize;
		}
		#endregion

		#region ATA STYLES
		/// <summary>
		/// ATA_V6 and AJCP styles supply FontStyle from the style's LabelStyle, where S1000D and
		/// FOPS styles supply it from FontStyle.
		/// </summary>
		private void InitFromStyle(ATA_V6.Style i_Style)
		{
			ForeColor = i_Style.Forecolor;
			BackgroundType = i_Style.BackGroundType;
			BackColor = i_Style.BackColor;
			TextAlign = i_Style.TextAlign;
			Fontname = i_Style.FontName;
			FontStyle = i_Style.LabelStyle;
			FontSize = i_Style.FontSize;
		}
		#endregion

		#region AJCP STYLES
		private void InitFromStyle(AJCP.Style i_Style)
		{
			ForeColor = i_Style.Forecolor;
			BackgroundType = i_Style.BackGroundType;
			BackColor = i_Style.BackColor;
			TextAlign = i_Style.TextAlign;
			Fontname = i_Style.FontName;
			FontStyle = i_Style.LabelStyle;
			FontSize = i_Style.FontSize;
		}
		#endregion

		#endregion

		#region SPLIT CAPTION
		public string SplittedCaption
		{
			// Order matters: FontStyle, Fontname, FontSize and Width feed the measurement below,
			// so they must be set before the caption is assigned.
			set
			{
				// An empty value becomes a single space, and each literal \n sequence gets a space
				// before it, so "a\nb" becomes "a \nb".
				Caption = (value != "" ? value : " ");
				Caption = Caption.Replace(@"\n", @" \n");
				if (Caption.Contains(@"\l"))
				{
					// For FontStyle 2, 4 or 7, the text inside each "\l" … "\l" pair gets a space
					// before its first backslash. For example, "a\lX\nY\lb" becomes "a\lX \nY\lb".
					// A segment without a backslash is kept as it is.
					if (FontStyle == 2 || FontStyle == 7 || FontStyle == 4)
					{
						string l_NewCaption = "";
						// Once each \l is replaced with '|', even indexes hold the text outside
						// the pairs and odd indexes the text inside them. That is why the loop
						// steps by two and wraps each odd segment back in \l.
						string[] l_CaptionSplitted = Caption.Replace(@"\l", "|").Split('|');
						for (int i = 0; i < l_CaptionSplitted.Length; i = i + 2)
						{
							l_NewCaption += l_CaptionSplitted[i];
							if (i + 1 < l_CaptionSplitted.Length)
							{
								int l_Carac = l_CaptionSplitted[i + 1].IndexOf(@"\");
								l_NewCaption += @"\l" + (l_Carac < 0 ? l_CaptionSplitted[i + 1] : l_CaptionSplitted[i + 1].Substring(0, l_Carac) + " " + l_CaptionSplitted[i + 1].Substring(l_Carac)) + @"\l";
							}
						}
						Caption = l_NewCaption;
					}
				}

				// TextSplitter measures the caption against the current font and Width. Height
				// always takes the measured height, while Width is replaced only when TextAlign is
				// non-zero, so a TextAlign of 0 keeps the given width.
				var l_NeededSpace = TextSplitter.Split(Caption, FontStyle.ToString(), Fontname, FontSize, Width, MRO_CONTEXT.DU_Print);
				Height = l_NeededSpace.Height;
				if (TextAlign != 0) Width = l_NeededSpace.Width;
			}
		}
		#endregion

		#region SERIALISATION

		public void XMLWrite(XmlWriter i_Writer)
		{
			// Outside DU_Print, a caption longer than MAX_CARAC_NB is replaced on this object
			// itself, before it is written, by the value ProcessBigLabelFile returns for the
			// working directory.
			if (!MRO_CONTEXT.DU_Print && Caption.Length > TalledorConstants.MAX_CARAC_NB)
				Caption = TextSplitter.ProcessBigLabelFile(Caption, MRO_CONTEXT.WorkingDir);

			// Only the row's own attributes are written; picture subrows, table fields, span
			// ranges, breaks and mark flags do not appear in this element.
			i_Writer.WriteStartElement("row");
			i_Writer.WriteAttributeString("id", ID.ToString());
			i_Writer.WriteAttributeString("visible", (Visible ? "1" : "0"));
			i_Writer.WriteAttributeString("caption", Caption);
			i_Writer.WriteAttributeString("style", Style);
			i_Writer.WriteAttributeString("textalign", TextAlign.ToString());
			i_Writer.WriteAttributeString("fontname", Fontname);
			i_Writer.WriteAttributeString("fontsize", FontSize.ToString());
			i_Writer.WriteAttributeString("fontstyle", FontStyle.ToString());
			i_Writer.WriteAttributeString("forecolor", ForeColor);
			i_Writer.WriteAttributeString("backcolor", BackColor);
			i_Writer.WriteAttributeString("backgroundtype", BackgroundType.ToString());
			i_Writer.WriteAttributeString("zorder", ZOrder.ToString());
			i_Writer.WriteAttributeString("left", Left.ToString());
			i_Writer.WriteAttributeString("top", Top.ToString());
			i_Writer.WriteAttributeString("width", Width.ToString());
			i_Writer.WriteAttributeString("height", Height.ToString());
			i_Writer.WriteAttributeString("action", Action);
			i_Writer.WriteAttributeString("process", Process);
			i_Writer.WriteAttributeString("senderid", SenderID.ToString());
			i_Writer.WriteEndElement();
		}
		#endregion
	}

}
