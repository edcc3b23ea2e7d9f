using System;

namespace MRO.CORE.AJCP
{
	/// <summary>
	/// Look of an AJCP row: colours, alignment, font and borders. TextAlign and LabelStyle are the
	/// values a ROW_Text takes from it.
	/// </summary>
	public class Style
	{
		public string Forecolor = "000000000";
		public int BackGroundType = 0;
		public string BackColor = "255255255";
		public int HAlign = 2;
		public int VAlign = 0;
		public string FontName = MRO_CONTEXT.DefaultFontName;
		public int Pattern = 0;
		public int BorderStyle;
		public int FontStyle = 1;
		public int Offset;


		public int TextAlign
		{
			get { return VAlign + HAlign; }
		}

		public int LabelStyle
		{
			get { return Pattern + BorderStyle + FontStyle; }
		}

		private int m_FontSize = MRO_CONTEXT.ReferenceFontSize;

		public string FontSizeDef
		{
			set
			{
				String def = value.Trim().ToUpperInvariant();
				if (def.StartsWith("A")) //AdaptSize
				{
					// "A" means a percentage of the reference size, floored, e.g. "A150" with
					// reference 10 gives 15 and "A75" gives 7. A non-numeric remainder makes
					// double.Parse throw.
					m_FontSize = (int) Math.Floor(double.Parse(def.Substring(1)) * MRO_CONTEXT.ReferenceFontSize / 100d);
				}
				else
				{
					m_FontSize = int.Parse(def);
				}
			}
		}

		public int FontSize
		{
			get
			{
				return m_FontSize;
			}
		}

		public Style(Style i_style)
		{
			Forecolor = i_style.Forecolor;
			BackGroundType = i_style.BackGroundType;
			BackColor = i_style.BackColor;
			HAlign = i_style.HAlign;
			VAlign = i_style.VAlign;
			FontName = i_style.FontName;
			Pattern = i_style.Pattern;
			BorderStyle = i_style.BorderStyle;
			FontStyle = i_style.FontStyle;
			Offset = i_style.Offset;
			// FontSize is already absolute, so passing it as a plain number copies the size
			// without applying the percentage again.
			FontSizeDef = i_style.FontSize.ToString();
		}

		public Style()
		{
		}
	}
}
