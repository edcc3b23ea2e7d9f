/*
 * Styles text for printed output and places a grey button. It does this with a lazily built
 * catalog that maps StyleEnum values to Style objects, static spacing settings, a routine that
 * wraps text in \e style markers, and a routine that draws a captioned button as two rows in
 * Recordsets.RecordsetText. The Styles getter builds the catalog through InitStylesCatalog the
 * first time it is read while m_Styles is null. The StyleEnum overload of SetStyleForText and
 * AddButtonGrey both read through it. SetStyleForText turns one Style into a marker header and
 * wraps only the parts of a text not already marked. AddButtonGrey measures the caption, adds the
 * caption row, then adds a larger background row around it and returns that row's bottom. The
 * spacing values and m_Styles are static, so they are shared by all callers in the process.
 */
using System.Collections.Generic;
using System.Linq;

namespace MRO.CORE.AJCP
{
	public partial class StylesManager
	{
		public const int TEXT_PADDING = 5;
		public const int CELL_BORDER_TICKNESS = 2;
		public const int CELL_H_PADDING = 1;
		public const int CELL_V_PADDING = 5;

		/// <summary>
		/// Space to be added Before Each printed line
		/// </summary>
		public static int SpaceBefore
		{
			get { return m_SpaceBefore; }
			set { m_SpaceBefore = value; }
		}

		/// <summary>
		/// Space to be left After Each printed line
		/// </summary>
		public static int SpaceAfter
		{
			get { return m_SpaceAfter; }
			set { m_SpaceAfter = value; }
		}

		/// <summary>
		/// Both backing fields start at 6 and are static, so a value written through SpaceBefore or
		/// SpaceAfter stays in force for the whole process until something sets it again; nothing
		/// in this class resets them.
		/// </summary>
		private static int m_SpaceBefore = 6;
		private static int m_SpaceAfter = 6;

		/// <summary>
		/// Space to add before and after a paragraph...
		/// </summary>
		public static int ParaSpacing
		{
			get { return m_ParaSpacing; }
			set { m_ParaSpacing = value; }
		}
		/// <summary>
		/// Starts at 4; like the line spacing fields it is static and shared by all callers.
		/// </summary>
		private static int m_ParaSpacing = 4;

		/// <summary>
		/// The first read finds m_Styles null and calls InitStylesCatalog, which assigns the field;
		/// later reads return that same object, so a change made to one of its Style entries is
		/// seen by all later readers.
		/// </summary>
		public static StylesCatalog Styles
		{
			get
			{
				// Only this null test guards the build, so setting m_Styles back to null makes the
				// next read build a fresh catalog.
				if (m_Styles == null)
				{
					InitStylesCatalog();
				}

				return m_Styles;
			}
		}

		/// <summary>
		/// Public and writable, so code outside this class can swap the catalog or clear it; the
		/// Styles getter treats null as not built yet.
		/// </summary>
		public static StylesCatalog m_Styles = null;

		/// <summary>
		/// Wraps the text between \e style markers; parts already wrapped are kept as they are.
		/// </summary>
		/// <param name="i_StyleName"></param>
		/// <param name="i_Text"></param>
		/// <returns></returns>
		public static string SetStyleForText(StyleEnum i_StyleName, string i_Text)
		{
			// Resolves the enum through Styles, which builds the catalog if needed, then defers to
			// the Style overload; what happens for a key without an entry depends on the
			// StylesCatalog indexer.
			return SetStyleForText(Styles[i_StyleName], i_Text);
		}

		/// <summary>
		/// Builds a marker header from four Style values in a fixed order (FontStyle as an integer,
		/// Forecolor, BackColor, then an offset sign), each followed by the \-\ separator, and
		/// closes with \e. For example a style with FontStyle 3, Forecolor F, BackColor B and
		/// Offset 1 turns ab into \e 3\-\F\-\B\-\+\-\ab\e.
		/// </summary>
		public static string SetStyleForText(Style i_Style, string i_Text)
		{
			// Empty text comes back unchanged with no marker pair, so no empty styled span is
			// produced; null does not equal the empty string, so a null text goes on to the
			// Contains call below.
			if (i_Text == "") return i_Text;
			string strOffset = "";
			// Only -1 and 1 get a sign; 0 and any other offset, such as 2 or -3, are written as 0.
			switch (i_Style.Offset)
			{
				case -1:
					strOffset = "-";
					break;
				case 1:
					strOffset = "+";
					break;
				default:
					strOffset = "0";
					break;
			}

			// Forecolor and BackColor are inserted as the strings stored on the Style, so the
			// marker carries whatever format the catalog entries use.
			string strStyle = @"\e " + i_Style.FontStyle.ToString() + @"\-\" +
										 i_Style.Forecolor + @"\-\" +
										 i_Style.BackColor + @"\-\" +
										 strOffset + @"\-\";

			// The closing marker is the bare two-character \e with no trailing space; the scan
			// below pairs each opening \e with the next one it finds.
			string strEndStyle = @"\e";


			// Text that holds no marker yet is wrapped whole in a single pair.
			if (!i_Text.Contains(@"\e")) return strStyle + i_Text + strEndStyle;

			// ------- Clean Final text to make sure the \e separators are on there owns............
			string l_NewText = "";

			// The scan pairs each \e with the next one and copies that span untouched, wrapping
			// only the plain runs between spans. Trace with S for the header and E for the closing
			// marker: for A\eB\eC, I=0 finds \e at 1 and its partner at 4, so pEnd becomes 6. A
			// becomes S A E and \eB\e is copied as is. I=6 then finds no more markers, and C
			// becomes S C E.
			int I = 0;
			while (I < i_Text.Length)
			{
				int pFound = i_Text.IndexOf(@"\e", I);
				if (pFound >= 0)
				{
					// Found a sep here's your chance
					int pEnd = i_Text.IndexOf(@"\e", pFound + 2);
					// With no partner, the span runs to the end of the text, so an unclosed marker
					// and everything after it are copied unchanged; otherwise pEnd steps past the
					// two characters of the closing \e.
					pEnd = (pEnd < 0) ? i_Text.Length : pEnd + 2;

					string l_1 = i_Text.Substring(I, pFound - I);
					string l_2 = i_Text.Substring(pFound, pEnd - pFound);

					// Send the First one to a new bloc
					if (l_1 != "")
						l_NewText += strStyle + l_1 + strEndStyle;

					// Send the Second one to an isolated spot
					l_NewText += l_2;

					// Next
					I = pEnd;
				}
				else
				{
					// Not found - full one here
					string l_1 = i_Text.Substring(I);
					if (l_1 != "")
						l_NewText += strStyle + l_1 + strEndStyle;

					I = i_Text.Length;
				}
			}

			// -------

			return l_NewText;
		}

		/// <summary>
		/// Adds a caption on a grey background block and returns the bottom of the block.
		/// </summary>
		/// <param name="Caption"></param>
		/// <returns></returns>
		public static int AddButtonGrey(int i_top, int i_left, int i_width, string i_Caption, FOPS_LINK i_link = null, bool light = false)
		{
			// The caption is trimmed and padded with one space on each side, so OK is drawn as "
			// OK " and the measured width includes that padding.
			string l_Caption = " " + i_Caption.Trim() + " ";

			string l_tmp123 = l_Caption;
			// Only an empty or all-space caption reaches this branch: l_Caption is then two
			// spaces, and measuring uses WW instead so the button still gets a visible width,
			// while the text drawn stays l_Caption.
			if (l_tmp123.Trim() == "") { l_tmp123 = new string('W', l_Caption.Length); }

			// light picks the Button_Grey caption style and one fixed frame BackColor, otherwise
			// Button_Grey_Dark and another; both branches run the same steps.
			if (light)
			{
				// TextSplitter.Split measures the caption in Arial with the style's font style and
				// FontSize, bounded by i_width, using MRO_CONTEXT.DU_Print; only the Width of its
				// result is kept.
				int lll = TALLEDOR.WRTL.TextSplitter.Split(l_tmp123, StylesManager.Styles[StyleEnum.Button_Grey].FontStyle.ToString(), "Arial", StylesManager.Styles[StyleEnum.Button_Grey].FontSize, i_width, MRO_CONTEXT.DU_Print).Width;

				// The caption row is added at the caller's position with i_width, then its Width
				// is replaced by the measured one so the row fits the text rather than the whole
				// available width.
				Recordsets.RecordsetText.AJCP_AddRow(MRO.CORE.AJCP.StyleEnum.Button_Grey, l_Caption, i_top, i_left, i_width, 0);
				Recordsets.RecordsetText.LastRow.Width = lll;

				// The frame extends 2 units past the caption row on each side. Example: a row at
				// top 100, left 50, width 40, height 12 gives a frame at top 98, left 48, width
				// 44, height 16.
				int ll_top = Recordsets.RecordsetText.LastRow.Top - 2;
				int ll_left = Recordsets.RecordsetText.LastRow.Left - 2;
				int ll_width = Recordsets.RecordsetText.LastRow.Width + 4;
				int ll_height = Recordsets.RecordsetText.LastRow.Height + 4;

				// The caption row must be captured now, because adding the frame row next makes
				// that frame the new LastRow; the link below is attached to this caption row, not
				// to the frame.
				ROW_Text ll_ref = Recordsets.RecordsetText.LastRow;

				// The frame uses a new Style object rather than a catalog entry, with
				// BackGroundType 1 and a fixed BackColor string, passed through the AJCP_AddRow
				// overload that takes a Style.
				Style l_Style = new Style();
				l_Style.BackGroundType = 1;
				l_Style.BackColor = "089089089";

				// The frame row has no text, and its Height and Width are set after it is added,
				// since this call receives no height.
				Recordsets.RecordsetText.AJCP_AddRow(l_Style, "", ll_top, ll_left, ll_width, -1);
				Recordsets.RecordsetText.LastRow.Height = ll_height;
				Recordsets.RecordsetText.LastRow.Width = ll_width;

				// The returned position is the frame row's Bottom, so the caller can place the
				// next element under the whole button.
				i_top = Recordsets.RecordsetText.LastRow.Bottom;

				// Without a link no designation row is added and the button is only drawn.
				if (i_link != null)
				{
					Recordsets.RecordsetText.FOPS_AddDesignationRow(ll_ref, i_link);
				}
			}
			else
			{
				// Same steps as the light branch, measured with the Button_Grey_Dark font style.
				int lll = TALLEDOR.WRTL.TextSplitter.Split(l_tmp123, StylesManager.Styles[StyleEnum.Button_Grey_Dark].FontStyle.ToString(), "Arial", StylesManager.Styles[StyleEnum.Button_Grey].FontSize, i_width, MRO_CONTEXT.DU_Print).Width;

				Recordsets.RecordsetText.AJCP_AddRow(MRO.CORE.AJCP.StyleEnum.Button_Grey_Dark, l_Caption, i_top, i_left, i_width, 0);
				Recordsets.RecordsetText.LastRow.Width = lll;

				int ll_top = Recordsets.RecordsetText.LastRow.Top - 2;
				int ll_left = Recordsets.RecordsetText.LastRow.Left - 2;
				int ll_width = Recordsets.RecordsetText.LastRow.Width + 4;
				int ll_height = Recordsets.RecordsetText.LastRow.Height + 4;

				ROW_Text ll_ref = Recordsets.RecordsetText.LastRow;

				Style l_Style = new Style();
				l_Style.BackGroundType = 1;
				// Frame colour for the non-light branch; the frame's size and placement match the
				// light branch.
				l_Style.BackColor = "204204204";

				Recordsets.RecordsetText.AJCP_AddRow(l_Style, "", ll_top, ll_left, ll_width, -1);
				Recordsets.RecordsetText.LastRow.Height = ll_height;
				Recordsets.RecordsetText.LastRow.Width = ll_width;

				i_top = Recordsets.RecordsetText.LastRow.Bottom;

				if (i_link != null)
				{
					Recordsets.RecordsetText.FOPS_AddDesignationRow(ll_ref, i_link);
				}
			}

			// i_top now holds the frame's Bottom from whichever branch ran.
			return i_top;
		}

		/// <summary>
		/// Init Style Catalog....
		/// </summary>
		public static void InitStylesCatalog()
		{
			// Builds a new catalog and replaces m_Styles on each call, so edits made to entries of
			// the previous catalog are lost. Default is the only entry that sets colours,
			// background type, both alignments, font name, font style, border, pattern and size.
			// Each other entry sets just the properties it lists; how unset ones are filled is up
			// to Style and its users. Most sizes are A-prefixed strings, while the two Small
			// entries use MRO_CONSTANTS.MIN_FONT_SIZE + 1 as a plain number. The listing order
			// does not follow the enum's numbers.
			m_Styles = new StylesCatalog {
                 {   StyleEnum.Default               , new Style {   Forecolor = "000000000", BackGroundType = (int)Enu_BackGroundType.NORMAL, BackColor = "255255255", HAlign= (int) Enu_HAlignType.CENTER , VAlign= (int)Enu_VAlignType.TOP, FontName = MRO_CONTEXT.DefaultFontName , FontStyle = (int)Enu_FontStyle.BOLD, BorderStyle = (int)Enu_BorderStyle.BORDER_NONE, Pattern= (int) Enu_FillPattern.SOLID, FontSizeDef= "A100" } }
                ,{   StyleEnum.Default_Exa_font     , new Style {   FontSizeDef= "A120" }}
                ,{   StyleEnum.Date_Exa             , new Style {   FontStyle = (int)Enu_FontStyle.ITALIC ,   FontSizeDef= "A120"}} // Date in Enatte...
                ,{   StyleEnum.Default_Align_Left   , new Style {   HAlign = (int) Enu_HAlignType.LEFT   }}
                ,{   StyleEnum.Default_Align_Right  , new Style {   HAlign = (int) Enu_HAlignType.RIGHT  }}

                ,{   StyleEnum.Cartouche_MRO_mid_bold   , new Style {   FontStyle = (int)Enu_FontStyle.ITALIC ,   FontSizeDef= "A100"}}
                ,{   StyleEnum.Cartouche_MRO_big_bold   , new Style {   Forecolor="255000000", FontStyle = (int)Enu_FontStyle.ITALIC ,   FontSizeDef= "A200"}}
                ,{   StyleEnum.Cartouche_MRO_big_bbox   , new Style {   Forecolor="255000000",   FontStyle = (int)Enu_FontStyle.ITALIC ,    BorderStyle = (int)Enu_BorderStyle.BORDER_ALL , FontSizeDef= "A120"}}
                ,{   StyleEnum.Date_Exa_italic      , new Style {   FontStyle = ((int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.ITALIC)   }}
                ,{   StyleEnum.Default_Exa_titre    , new Style {   FontStyle =  ((int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.UNDERLINE)}}
                ,{   StyleEnum.Default_Align_Left_it,   new Style {   HAlign = (int) Enu_HAlignType.LEFT   , FontStyle = (int)Enu_FontStyle.ITALIC}}
                ,{   StyleEnum.Default_Align_Left_it_fs175,   new Style {   HAlign = (int) Enu_HAlignType.LEFT   , FontStyle = (int)Enu_FontStyle.ITALIC, FontSizeDef = "A175", }}
                ,{   StyleEnum.Default_Align_Right_it,  new Style {   HAlign = (int) Enu_HAlignType.RIGHT , FontStyle = (int)Enu_FontStyle.ITALIC }}
                ,{   StyleEnum.Label_Header         , new Style {   FontStyle =  ((int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.ITALIC | (int)Enu_FontStyle.UNDERLINE)}}
                ,{   StyleEnum.Label_Header_left_it , new Style {   HAlign = (int) Enu_HAlignType.LEFT, FontStyle =  ((int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.ITALIC | (int)Enu_FontStyle.UNDERLINE)}}
                ,{   StyleEnum.Label_Header_left_ul , new Style {   HAlign = (int) Enu_HAlignType.LEFT, FontStyle =  ((int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.UNDERLINE)}}
                ,{   StyleEnum.Label_Header_strike  , new Style {   FontStyle =  ((int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.STRIKEOUT)}}
                ,{   StyleEnum.Label_Header_left_fs110,   new Style {   HAlign = (int) Enu_HAlignType.LEFT, FontStyle = (int)Enu_FontStyle.ITALIC, FontSizeDef= "A110" }}
                ,{ StyleEnum.Label_Header_left_fs90,    new Style {   HAlign = (int) Enu_HAlignType.LEFT, FontStyle = (int)Enu_FontStyle.ITALIC, FontSizeDef= "A90" }}
                ,{   StyleEnum.Button_Grey          , new Style {   BackColor = "255000000", Forecolor = "255000000", FontStyle = (int)Enu_FontStyle.ITALIC }}
                ,{   StyleEnum.Button_Grey_Label    , new Style {   Forecolor = "255000000", FontStyle = ((int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.ITALIC | (int)Enu_FontStyle.UNDERLINE) }}
                ,{   StyleEnum.Button_Grey_Dark     , new Style {   BackColor = "252179034", Forecolor = "252179034", FontStyle = (int)Enu_FontStyle.ITALIC }}
                ,{   StyleEnum.Button_Grey_Dark_Label,      new Style {   Forecolor = "252179034", FontStyle = ((int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.ITALIC | (int)Enu_FontStyle.UNDERLINE) }}

                ,{   StyleEnum.Cell_Header          , new Style {   FontStyle = (int)Enu_FontStyle.ITALIC }}
                ,{   StyleEnum.Cell_Header_Data_Cmt     , new Style {   FontStyle = ((int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.UNDERLINE) }}
                ,{   StyleEnum.Cell_Header_Data_Cmt_Red     , new Style {   Forecolor = "255000000", FontStyle = (int)Enu_FontStyle.UNDERLINE }}

                ,{ StyleEnum.Default_Exa_Ph1        , new Style { FontStyle = (int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.ITALIC | (int)Enu_FontStyle.UNDERLINE, HAlign = (int) Enu_HAlignType.LEFT, FontSizeDef= "A180" }}
                ,{ StyleEnum.Default_Exa_Ph2        , new Style { FontStyle = (int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.ITALIC | (int)Enu_FontStyle.UNDERLINE, HAlign = (int) Enu_HAlignType.LEFT, FontSizeDef= "A160" }}
                ,{ StyleEnum.Default_Exa_Phub       , new Style { FontStyle = (int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.ITALIC | (int)Enu_FontStyle.UNDERLINE, HAlign = (int) Enu_HAlignType.LEFT, FontSizeDef= "A140" }}
                ,{ StyleEnum.Default_Exa_Ph3        , new Style { FontStyle = (int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.ITALIC | (int)Enu_FontStyle.UNDERLINE, FontSizeDef = "A120" }}

                ,{ StyleEnum.Default_Exa_Ph4        , new Style { FontStyle = (int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.ITALIC | (int)Enu_FontStyle.UNDERLINE, HAlign = (int) Enu_HAlignType.LEFT }}
                ,{ StyleEnum.Default_Exa_Ph5        , new Style { FontStyle = (int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.UNDERLINE }}
                ,{ StyleEnum.Default_Exa_Ph5_fs120  , new Style { FontStyle = (int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.UNDERLINE, FontSizeDef = "A120" }}
                ,{ StyleEnum.Default_Exa_Ph6        , new Style { FontStyle = (int)Enu_FontStyle.ITALIC, HAlign = (int)Enu_HAlignType.CENTER, FontSizeDef= "A130" }}
                ,{ StyleEnum.Default_Exa_Ph7        , new Style { FontStyle = (int)Enu_FontStyle.ITALIC, HAlign = (int)Enu_HAlignType.CENTER, FontSizeDef= "A130" }}
                ,{ StyleEnum.Default_Exa_Ph8        , new Style { FontStyle = (int)Enu_FontStyle.ITALIC, HAlign = (int) Enu_HAlignType.LEFT, FontSizeDef= "A120" }}
                ,{ StyleEnum.Default_Exa_Ph9        , new Style { FontSizeDef = "A80"  }}
                ,{ StyleEnum.Default_Monospace_INTL     , new Style { FontName = MRO_CONTEXT.MonospaceFontName  }}
                ,{ StyleEnum.Default_MonospaceLabel     , new Style { FontName = MRO_CONTEXT.MonospaceFontName, FontStyle = (int)Enu_FontStyle.ITALIC  }}
                ,{ StyleEnum.Default_Monospace_BlueView     , new Style { Forecolor = "255125255" , FontStyle =(int) Enu_FontStyle.ITALIC  }}
                ,{ StyleEnum.Default_Monospace_GreyBack,        new Style { BackColor="204255255", BackGroundType =(int) Enu_BackGroundType.LIGHT, HAlign = (int)Enu_HAlignType.LEFT  }}

                , {   StyleEnum.Default_Label       , new Style { FontStyle= (int)Enu_FontStyle.ITALIC}}
                , {   StyleEnum.Default_Label_bold  , new Style { HAlign = (int)Enu_HAlignType.LEFT, FontStyle = (int)Enu_FontStyle.BOLD | (int)Enu_FontStyle.UNDERLINE}}
                , {   StyleEnum.Default_Label_green , new Style { Forecolor = "000255000" , FontStyle =(int) Enu_FontStyle.ITALIC  }}
                , {   StyleEnum.Default_Label_TR    , new Style { Forecolor = "255125255" }}
                , {   StyleEnum.Default_Label_TR_Ref, new Style {Forecolor = "255000000", HAlign =(int) Enu_HAlignType.LEFT  }}
                , {   StyleEnum.Default_Label_TR_TitreNor,      new Style { Forecolor = "056075107" , HAlign = (int)Enu_HAlignType.LEFT , FontStyle = (int)Enu_FontStyle.ITALIC  }}
                , {   StyleEnum.Default_Label_TR_Data   , new Style { Forecolor = "255000000" }}

                ,{   StyleEnum.Cell_Border_Top_Center      , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.CENTER, VAlign = (int)Enu_VAlignType.TOP }}
                ,{   StyleEnum.Cell_Border_Top_Left        , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.TOP }}
                ,{   StyleEnum.Cell_Border_Top_Right       , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.RIGHT, VAlign = (int)Enu_VAlignType.TOP }}
                ,{   StyleEnum.Cell_Border_Middle_Center   , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.CENTER, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Cell_Border_Middle_Left     , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Cell_Border_Middle_Right    , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.RIGHT, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Cell_Border_Bottom_Center   , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.CENTER, VAlign = (int)Enu_VAlignType.BOTTOM }}
                ,{   StyleEnum.Cell_Border_Bottom_Left     , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.BOTTOM }}
                ,{   StyleEnum.Cell_Border_Bottom_Right    , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.RIGHT, VAlign = (int)Enu_VAlignType.BOTTOM }}

                ,{   StyleEnum.Mat_Spec_Cell               , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.CENTER, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Mat_Spec_Cell_Small         , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.CENTER, VAlign = (int)Enu_VAlignType.CENTER, FontSizeDef = (MRO_CONSTANTS.MIN_FONT_SIZE + 1).ToString() }}

                ,{   StyleEnum.Mat_Spec_Label           , new Style { BackColor ="153153153", BackGroundType =(int) Enu_BackGroundType.LIGHT, FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT}}
                ,{   StyleEnum.Mat_Spec_Label_Small     , new Style { BackColor = "153153153", BackGroundType = (int)Enu_BackGroundType.LIGHT, FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle= (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, FontSizeDef= (MRO_CONSTANTS.MIN_FONT_SIZE + 1).ToString() }}

                ,{   StyleEnum.Mat_Spec_Label_ital      , new Style { FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Mat_Spec_Label_ital2     , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT , VAlign = (int)Enu_VAlignType.CENTER }}

                ,{   StyleEnum.Mat_Spec_Label_Open      , new Style { BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT) }}
                ,{   StyleEnum.Mat_Spec_Label_Open_Right, new Style { BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), HAlign = (int) Enu_HAlignType.RIGHT }}

                ,{   StyleEnum.Default_Header_WeightCoG_5   , new Style { BackColor = "204255255", BackGroundType = (int)Enu_BackGroundType.LIGHT, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL }}
                ,{   StyleEnum.Mat_Spec_TR_DAT_Header_7c,   new Style { FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Default_Header_WeightCoG_6_Right, new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.RIGHT, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Default_Header_WeightCoG_6_Blk,      new Style { BackColor = "153153153", BackGroundType = (int)Enu_BackGroundType.LIGHT, FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL }}
                ,{   StyleEnum.Default_Title_Item_7c    , new Style {  BackColor ="204204204", BackGroundType = (int)Enu_BackGroundType.LIGHT, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign= (int) Enu_HAlignType.LEFT , VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Default_Title_Item2      , new Style {  BackColor ="204204204", BackGroundType = (int)Enu_BackGroundType.LIGHT, FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Mat_Spec_Label_bold_c_f11,   new Style { FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, FontSizeDef = "A120"}}
                ,{   StyleEnum.Default_Header_WeightCoG_6_ComponentR, new Style { Forecolor = "255225000", FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER, FontSizeDef = "A120" }}

                ,{   StyleEnum.Cell_Header_8Column_BB       , new Style {     BorderStyle = (int)Enu_BorderStyle.BORDER_BOTTOM}}
                ,{   StyleEnum.Cell_Header_8Column_BLB      , new Style {     BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_BOTTOM)}}
                ,{   StyleEnum.Cell_Header_8Column_BL       , new Style {   BorderStyle = (int)Enu_BorderStyle.BORDER_LEFT  }}
                ,{   StyleEnum.Cell_Header_8Column_BR           , new Style {     BorderStyle = (int)Enu_BorderStyle.BORDER_RIGHT }}
                ,{   StyleEnum.Cell_Header_8Column_BLR      , new Style {     BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT)}}
                ,{   StyleEnum.Cell_Header_8Column_BLRB     , new Style {     BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT | Enu_BorderStyle.BORDER_BOTTOM)}}
                ,{   StyleEnum.Cell_Header_8Column_BLTR     , new Style {     BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT)}}
                ,{   StyleEnum.Cell_Header_8Column_BRB      , new Style {     BorderStyle = (int)(Enu_BorderStyle.BORDER_RIGHT | Enu_BorderStyle.BORDER_BOTTOM)}}
                ,{   StyleEnum.Cell_Header_8Column_BTRB     , new Style {     BorderStyle = (int)(Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT | Enu_BorderStyle.BORDER_BOTTOM)}}
                ,{   StyleEnum.Cell_Header_8Column_BLTB     , new Style {     BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_BOTTOM)}}
                ,{   StyleEnum.Cell_Header_8Column_BLR2     , new Style {     BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT)}}
                ,{   StyleEnum.Cell_Header_8Column_BTB      , new Style {     BorderStyle = (int)(Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_BOTTOM)}}
                ,{   StyleEnum.Cell_Header_8Column_BT           , new Style {     BorderStyle = (int)Enu_BorderStyle.BORDER_TOP }}
                ,{   StyleEnum.Cell_Header_8Column_BB_Last  , new Style {     BorderStyle = (int)Enu_BorderStyle.BORDER_BOTTOM}}

                ,{   StyleEnum.Default_Cell_Full1,      new Style { FontStyle = (int)Enu_FontStyle.UNDERLINE, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, Forecolor = "255000000" }}
                ,{   StyleEnum.Default_Title_Item       , new Style {  BackColor ="204204204", BackGroundType = (int)Enu_BackGroundType.LIGHT, HAlign= (int) Enu_HAlignType.LEFT , FontSizeDef="A120" }}
                ,{   StyleEnum.Default_AspectSmall_DataCell, new Style { BackColor ="089089089", Forecolor ="204204204", BackGroundType = (int)Enu_BackGroundType.LIGHT, FontStyle = (int)Enu_FontStyle.ITALIC, HAlign =(int)Enu_HAlignType.LEFT, FontSizeDef="A120" }}
                ,{   StyleEnum.Default_Aspect_ValueCell     , new Style { BackColor ="000000000", BackGroundType = (int)Enu_BackGroundType.LIGHT, HAlign =(int)Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Default_Aspect_EmptyDataCell, new Style { FontSizeDef="A50" }}
                ,{   StyleEnum.Default_Aspect_VGroupedCell  , new Style { FontStyle = 4096, HAlign =(int)Enu_HAlignType.LEFT, BackGroundType = (int)Enu_BackGroundType.LIGHT, BackColor ="000000000"}}
                ,{   StyleEnum.Default_Aspect_HeaderCell    , new Style { FontStyle = 16384, HAlign =(int)Enu_HAlignType.LEFT, BackGroundType = (int)Enu_BackGroundType.LIGHT, BackColor ="000000000"}}
                ,{   StyleEnum.Default_Aspect_RowHVGrpdCell,new Style { FontStyle = 32768, HAlign =(int)Enu_HAlignType.LEFT, BackGroundType = (int)Enu_BackGroundType.LIGHT, BackColor ="000000000"}}
                ,{   StyleEnum.Default_Aspect_RowHGrpdCell  , new Style { FontStyle = 8192, HAlign =(int)Enu_HAlignType.LEFT, BackGroundType = (int)Enu_BackGroundType.LIGHT, BackColor ="000000000"}}

                ,{   StyleEnum.Default_AttsHead_lbl_8c      , new Style { FontStyle = (int)Enu_FontStyle.ITALIC, Forecolor="255125255" }}
                ,{   StyleEnum.Dynamic             , new Style { }}

                ,{   StyleEnum.Default_AttsHead_Title_Bold  , new Style { FontStyle = (int)Enu_FontStyle.BOLD }}
                ,{   StyleEnum.Default_AttsHead_Title_Box   , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL }}
                ,{   StyleEnum.Default_AttsHead_Title       , new Style{ FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle =(int) Enu_BorderStyle.BORDER_ALL , VAlign = (int)Enu_VAlignType.CENTER}}
                ,{   StyleEnum.Default_AttsHead_Title_BR    , new Style{ FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle =(int) Enu_BorderStyle.BORDER_RIGHT }}
                ,{   StyleEnum.Default_AttsHead_Title_BL    , new Style{ FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle =(int) Enu_BorderStyle.BORDER_LEFT }}
                ,{   StyleEnum.Default_AttsHead_Title_NoBorder, new Style{ FontStyle = (int)Enu_FontStyle.ITALIC }}

                ,{   StyleEnum.Default_AttsHead2_Title_          , new Style{ Forecolor = "255000000" , FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL }}
                ,{   StyleEnum.Default_AttsHead2_Title_fs114_it3, new Style{ BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Default_AttsHead2_Title_fs114_it , new Style{ BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT | Enu_BorderStyle.BORDER_BOTTOM) }}
                ,{   StyleEnum.Mat_Spec_TR_DAT_Header_1     , new Style{  FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT) }}
                ,{   StyleEnum.Mat_Spec_TR_DAT_Lb_W         , new Style{ BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Mat_Spec_TR_DAT_Lp_W         , new Style{ BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT), HAlign = (int) Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Mat_Spec_TR_DAT_Lp_1_W       , new Style{ Forecolor = "255000000", BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Default_AttsHead2_Title_fs114_Ca , new Style{ FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign= (int) Enu_HAlignType.LEFT}}
                ,{   StyleEnum.Default_AttsHead2_Title_fs114_it2, new Style{ BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT | Enu_BorderStyle.BORDER_BOTTOM), HAlign = (int) Enu_HAlignType.LEFT}}
                ,{   StyleEnum.Default_AttsHead2_Title_fs114_it4, new Style{ BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), HAlign = (int) Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Mat_Spec_TR_DAT_Ref_W            , new Style{ Forecolor = "255000000", FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.LEFT}}
                ,{   StyleEnum.Mat_Spec_TR_DAT_Lp_W_Red     , new Style{ BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), HAlign = (int) Enu_HAlignType.LEFT }}

                ,{   StyleEnum.Default_AttsHead_Title_fs114 , new Style{ FontSizeDef= "A114", BorderStyle = (int)Enu_BorderStyle.BORDER_ALL }}
                ,{   StyleEnum.Default_AttsHead_Title_fs114_Left, new Style{ FontSizeDef= "A114", HAlign = (int) Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Default_AttsHead_Title_fs114_it  , new Style{ FontStyle = (int)Enu_FontStyle.ITALIC, Forecolor = "255000000", FontSizeDef = "A114" }}
                ,{   StyleEnum.Default_AttsHead_Title_fs114_it2 , new Style{ FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_LEFT, Forecolor = "255000000", FontSizeDef = "A114" }}
                ,{   StyleEnum.Default_AttsHead_Title_fs114_it3 , new Style{ FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_RIGHT, Forecolor = "255000000", FontSizeDef = "A114" }}
                ,{   StyleEnum.Default_AttsHead_Title_fs114_it4 , new Style{ FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT), Forecolor = "255000000", FontSizeDef = "A114" }}
                ,{   StyleEnum.Default_AttsHead_Title_fs114_BL  , new Style{ FontSizeDef = "A114", BorderStyle = (int)Enu_BorderStyle.BORDER_LEFT, HAlign = (int) Enu_HAlignType.LEFT}}
                ,{   StyleEnum.Default_AttsHead_Title_fs114_Ca  , new Style{ FontSizeDef = "A114", BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT}}
                ,{   StyleEnum.Default_AttsHead_Title_fs114_it5 , new Style{ Forecolor = "255000000", FontSizeDef = "A114", FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT}}

                ,{   StyleEnum.Mat_Spec_Label_8_C       , new Style { FontSizeDef="A128" , BorderStyle = (int)Enu_BorderStyle.BORDER_ALL }}
                ,{   StyleEnum.Mat_Spec_TR_DAT_Ref_6    , new Style { FontSizeDef="A128" }}
                ,{   StyleEnum.Mat_Spec_Label_8_LB_B    , new Style { BorderStyle = (int)(Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), FontSizeDef="A128" }}
                ,{   StyleEnum.Mat_Spec_Label_8_LB_R    , new Style { BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT), FontSizeDef="A128" }}
                ,{   StyleEnum.Mat_Spec_Label_8_RC      , new Style { Forecolor ="255000000", FontSizeDef="A128" , BorderStyle = (int)Enu_BorderStyle.BORDER_ALL }}
                ,{   StyleEnum.Mat_Spec_Label_8_RC_OK   , new Style { Forecolor ="255000000", FontSizeDef="A128" , BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT) }}
                ,{   StyleEnum.Mat_Spec_Label_8_RC_B    , new Style { Forecolor ="255000000", FontSizeDef="A128" , BorderStyle = (int)Enu_BorderStyle.BORDER_RIGHT, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Mat_Spec_Label_8_RC_KO   , new Style { Forecolor ="255000000", FontSizeDef="A128" , BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT | Enu_BorderStyle.BORDER_BOTTOM) }}
                ,{   StyleEnum.Mat_Spec_Label_8_RC_TMPOK, new Style { Forecolor ="255000000", FontSizeDef="A128" , FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL }}
                ,{   StyleEnum.Mat_Spec_Label_8_LB      , new Style { BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), FontSizeDef="A128" }}
                ,{   StyleEnum.Mat_Spec_Label_8_RL      , new Style { FontSizeDef="A128" , FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Mat_Spec_Label_8_RL_B    , new Style { Forecolor ="255000000", FontSizeDef="A128" , FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int)Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Mat_Spec_Label_8_LB_B_Redhat ,   new Style { Forecolor ="255000000", BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP), HAlign = (int)Enu_HAlignType.LEFT, FontSizeDef="A128" }}
                ,{   StyleEnum.Mat_Spec_Label_8_LB_B_Redback,   new Style { Forecolor ="255000000", BorderStyle = (int)(Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), HAlign = (int)Enu_HAlignType.LEFT, FontSizeDef="A128" }}
                ,{   StyleEnum.Mat_Spec_Label_8_LB_B_Redfinal,  new Style { Forecolor ="255000000", BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), HAlign = (int)Enu_HAlignType.LEFT, FontSizeDef="A128" }}

                ,{   StyleEnum.Mat_Spec_TR_DAT_Bt_6c    , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign =(int) Enu_HAlignType.CENTER, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Mat_Spec_Label_bold_C    , new Style { FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign =(int) Enu_HAlignType.CENTER , VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Mat_Spec_TR_DAT_Lp_6c    , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.CENTER, VAlign = (int)Enu_VAlignType.CENTER, FontSizeDef="A128" }}
                ,{   StyleEnum.Mat_Spec_TR_DAT_Lb_6c    , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Mat_Spec_Label_bold_LT   , new Style { BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER, FontSizeDef = "A128" }}

                ,{   StyleEnum.Default_AttsHead_Title_Fullgr    ,  new Style {  FontStyle = (int)Enu_FontStyle.ITALIC } }
                ,{   StyleEnum.Default_AttsHead_Datacell_Blk3,  new Style {  BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT | Enu_BorderStyle.BORDER_BOTTOM), HAlign = (int) Enu_HAlignType.LEFT } }
                ,{   StyleEnum.Default_AttsHead_Datacell_WHITE3 ,   new Style {  BorderStyle = (int)(Enu_BorderStyle.BORDER_RIGHT | Enu_BorderStyle.BORDER_BOTTOM), HAlign = (int) Enu_HAlignType.LEFT } }
                ,{   StyleEnum.Default_AttsHead_Datacell_Blk4,  new Style {  BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_BOTTOM), HAlign = (int) Enu_HAlignType.LEFT } }
                ,{   StyleEnum.Mat_Spec_TR_DAT_Header_Top_6 ,   new Style { FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), VAlign = (int)Enu_VAlignType.CENTER }}
                ,{   StyleEnum.Default_AttsHead_Title_Fullr     ,  new Style {  BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), HAlign = (int) Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER } }
                ,{   StyleEnum.Default_AttsHead_Title_Engine  ,  new Style {  BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER } }
                ,{   StyleEnum.Default_AttsHead_Title_Aircraft  ,  new Style {  Forecolor ="255000000", BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.CENTER, VAlign = (int)Enu_VAlignType.CENTER } }
                ,{   StyleEnum.Default_AttsHead_Title_Fulle     ,  new Style {  FontSizeDef = "A128", FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER } }
                ,{   StyleEnum.Default_AttsHead_Datacell_Blk4_b,    new Style {  FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), HAlign = (int) Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Base_Line                            , new Style { BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_TOP | Enu_BorderStyle.BORDER_RIGHT), HAlign = (int) Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Mat_Spec_TR_Datacelll_2_L , new Style {  BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Mat_Spec_TR_C2_C_it, new Style {  BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_RIGHT | Enu_BorderStyle.BORDER_BOTTOM), HAlign = (int) Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Mat_Spec_TR_C2_C_bur , new Style {  BorderStyle = (int)(Enu_BorderStyle.BORDER_RIGHT | Enu_BorderStyle.BORDER_BOTTOM), HAlign = (int) Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Mat_Spec_TR_C2_C_L ,     new Style {  BorderStyle = (int)(Enu_BorderStyle.BORDER_LEFT | Enu_BorderStyle.BORDER_BOTTOM), HAlign = (int) Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Base_Line_Line_Left                  , new Style { FontSizeDef = "A128", FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT }}
                ,{   StyleEnum.Mat_Spec_TR_Datacell_2 , new Style {  Forecolor ="255000000", BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT }}
                ,{ StyleEnum.Mat_Spec_TR_C2_C_B_L, new Style {  Forecolor ="255000000", FontSizeDef = "A128", FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT }}
                ,{ StyleEnum.Mat_Spec_TR_C2_C_B_LC, new Style {  Forecolor ="255000000", FontSizeDef = "A128", FontStyle = (int)Enu_FontStyle.ITALIC, BorderStyle = (int)Enu_BorderStyle.BORDER_ALL, HAlign = (int) Enu_HAlignType.LEFT, VAlign = (int)Enu_VAlignType.CENTER }}

                ,{ StyleEnum.Default_Exa_line_pink       , new Style {  Forecolor = "255051204", BackColor = "058222230", BackGroundType = (int)Enu_BackGroundType.LIGHT, FontStyle = (int)Enu_FontStyle.ITALIC }}
                ,{ StyleEnum.Default_Exa_line_orange     , new Style {  Forecolor = "255102000", BackColor = "058222230", BackGroundType = (int)Enu_BackGroundType.LIGHT, FontStyle = (int)Enu_FontStyle.ITALIC }}
                ,{ StyleEnum.Default_Exa_line_italic     , new Style {  Forecolor = "000128000", BackColor = "058222230", BackGroundType = (int)Enu_BackGroundType.LIGHT, FontStyle = (int)Enu_FontStyle.ITALIC }}
                            };
		}

		/// <summary>
		/// Keys of the style catalog, numbered explicitly from 0 to 167 in declaration order. A
		/// member added mid-list needs a number no other member uses, and appending with 168 leaves
		/// all existing values unchanged. A new member only gets a Style if InitStylesCatalog adds
		/// one for it.
		/// </summary>
		public enum StyleEnum
		{
			/// <summary>
			/// Value 0, so it is also what default(StyleEnum) yields.
			/// </summary>
			Default = 0,
			Default_Exa_font = 1,
			Date_Exa = 2,

			// ---- CARTOUCHE ---------------
			Cartouche_MRO_mid_bold = 3,
			// -------------------

			Date_Exa_italic = 4,
			Default_Exa_titre = 5,
			Default_Align_Left = 6,
			Default_Align_Right = 7,
			Default_Align_Left_it = 8,
			Default_Align_Left_it_fs175 = 9,
			Default_Align_Right_it = 10,
			Label_Header = 11,
			Label_Header_left_it = 12,
			Label_Header_left_ul = 13,
			Label_Header_strike = 14,
			Label_Header_left_fs110 = 15,
			Label_Header_left_fs90 = 16,
			/// <summary>
			/// Caption style AddButtonGrey uses when light is true; its font style drives the
			/// caption measurement.
			/// </summary>
			Button_Grey = 17,
			Button_Grey_Label = 18,
			/// <summary>
			/// Caption style for the non-light branch of AddButtonGrey.
			/// </summary>
			Button_Grey_Dark = 19,
			Button_Grey_Dark_Label = 20,

			Cell_Header = 21,
			Cell_Header_Data_Cmt = 22,
			Cell_Header_Data_Cmt_Red = 23,

			/// <summary>
			/// Ph1, Ph2, Phub and Ph3 are all bold, italic and underlined, and step FontSizeDef
			/// down through A180, A160, A140 and A120. Ph4 to Ph9 vary style and alignment, and Ph9
			/// only sets A80.
			/// </summary>
			Default_Exa_Ph1 = 24,
			Default_Exa_Ph2 = 25,
			Default_Exa_Phub = 26,
			Default_Exa_Ph3 = 27,
			Default_Exa_Ph4 = 28,
			Default_Exa_Ph5 = 29,
			Default_Exa_Ph5_fs120 = 30,
			/// <summary>
			/// Ph6 and Ph7 have identical catalog entries.
			/// </summary>
			Default_Exa_Ph6 = 31,
			Default_Exa_Ph7 = 32,
			Default_Exa_Ph8 = 33,

			Default_Label = 34,
			Default_Label_bold = 35,
			Default_Label_green = 36,
			Default_Label_TR_Newcom = 37,
			Default_Exa_Ph9 = 38,
			Default_Label_TR = 39,
			Default_Label_TR_Ref = 40,
			Default_Label_TR_TitreNor = 41,
			Default_Label_TR_Data = 42,

			/// <summary>
			/// Default_Monospace_INTL and Default_MonospaceLabel take their font name from
			/// MRO_CONTEXT.MonospaceFontName; the other two Monospace members set no FontName.
			/// </summary>
			Default_Monospace_INTL = 43,
			Default_MonospaceLabel = 44,
			Default_Monospace_BlueView = 45,
			Default_Monospace_GreyBack = 46,

			Mat_Spec_Label_ital = 47,
			Mat_Spec_Cell = 48,
			/// <summary>
			/// Its catalog entry sizes the font as MRO_CONSTANTS.MIN_FONT_SIZE + 1 written as a
			/// plain number, unlike the A strings of most entries; Mat_Spec_Label_Small does the
			/// same.
			/// </summary>
			Mat_Spec_Cell_Small = 49,
			Mat_Spec_Label_ital2 = 50,
			Mat_Spec_Label_Open = 51,
			Mat_Spec_Label_Open_Right = 52,
			Mat_Spec_Label = 53,
			Mat_Spec_Label_Small = 54,
			Default_Header_WeightCoG_5 = 55,
			Mat_Spec_TR_DAT_Header_7c = 56,
			Mat_Spec_Label_bold_c_f11 = 57,
			Default_Header_WeightCoG_6_ComponentR = 58,
			Default_Header_WeightCoG_6_Right = 59,
			Default_Header_WeightCoG_6_Blk = 60,
			Default_Title_Item_7c = 61,
			Default_Title_Item2 = 62,

			/// <summary>
			/// Each Cell_Header_8Column entry sets only BorderStyle, either one side or an OR of
			/// several Enu_BorderStyle flags. BLR and BLR2 get the same combination, as do BB and
			/// BB_Last.
			/// </summary>
			Cell_Header_8Column_BB = 63,
			Cell_Header_8Column_BLB = 64,
			Cell_Header_8Column_BL = 65,
			Cell_Header_8Column_BR = 66,
			Cell_Header_8Column_BLRB = 67,
			Cell_Header_8Column_BTRB = 68,
			Cell_Header_8Column_BLTB = 69,
			Cell_Header_8Column_BLTR = 70,
			Cell_Header_8Column_BLR = 71,
			Cell_Header_8Column_BRB = 72,
			Cell_Header_8Column_BLR2 = 73,
			Cell_Header_8Column_BTB = 74,
			Cell_Header_8Column_BT = 75,
			Cell_Header_8Column_BB_Last = 76,

			Default_Cell_Full1 = 77,
			Default_Title_Item = 78,
			Default_AspectSmall_DataCell = 79,
			Default_Aspect_ValueCell = 80,
			Default_Aspect_EmptyDataCell = 81,
			/// <summary>
			/// The four Aspect grouped and header cells set FontStyle to raw numbers (4096, 8192,
			/// 16384, 32768) rather than Enu_FontStyle members, and SetStyleForText writes that
			/// integer as it is into the marker header.
			/// </summary>
			Default_Aspect_VGroupedCell = 82,
			Default_Aspect_RowHGrpdCell = 83,
			Default_Aspect_HeaderCell = 84,
			Default_Aspect_RowHVGrpdCell = 85,
			Default_AttsHead_lbl_8c = 86,
			/// <summary>
			/// Its catalog entry is an empty Style with no property set.
			/// </summary>
			Dynamic = 87,

			/// <summary>
			/// All nine Cell_Border entries use BORDER_ALL and pair one vertical alignment (TOP,
			/// CENTER for Middle, BOTTOM) with one horizontal (CENTER, LEFT, RIGHT).
			/// </summary>
			Cell_Border_Top_Center = 88,
			Cell_Border_Top_Left = 89,
			Cell_Border_Top_Right = 90,
			Cell_Border_Middle_Center = 91,
			Cell_Border_Middle_Left = 92,
			Cell_Border_Middle_Right = 93,
			Cell_Border_Bottom_Center = 94,
			Cell_Border_Bottom_Left = 95,
			Cell_Border_Bottom_Right = 96,

			/// <summary>
			/// Each Mat_Spec_Label_8 entry sets FontSizeDef A128, as does Mat_Spec_TR_DAT_Ref_6.
			/// They differ in border sides, alignment, italic and Forecolor.
			/// </summary>
			Mat_Spec_Label_8_C = 97,
			Mat_Spec_TR_DAT_Ref_6 = 98,
			Mat_Spec_Label_8_LB = 99,
			Mat_Spec_Label_8_LB_B = 100,
			Mat_Spec_Label_8_LB_B_Redhat = 101,
			Mat_Spec_Label_8_LB_B_Redback = 102,
			Mat_Spec_Label_8_LB_B_Redfinal = 103,
			Mat_Spec_Label_8_LB_R = 104,
			Mat_Spec_Label_8_RC = 105,
			Mat_Spec_Label_8_RC_OK = 106,
			Mat_Spec_Label_8_RC_B = 107,
			Mat_Spec_Label_8_RC_KO = 108,
			Mat_Spec_Label_8_RL = 109,
			Mat_Spec_Label_8_RC_TMPOK = 110,
			Mat_Spec_Label_8_RL_B = 111,

			Default_AttsHead_Title = 112,
			Default_AttsHead_Title_BR = 113,
			Default_AttsHead_Title_BL = 114,
			Default_AttsHead_Title_NoBorder = 115,
			Default_AttsHead_Title_Bold = 116,
			Default_AttsHead_Title_Box = 117,
			/// <summary>
			/// Each Default_AttsHead_Title_fs114 entry, here and at values 134 to 138, sets
			/// FontSizeDef A114 along with its own border, alignment or colour.
			/// </summary>
			Default_AttsHead_Title_fs114_BL = 118,
			Default_AttsHead_Title_fs114 = 119,
			Default_AttsHead_Title_fs114_Ca = 120,
			Default_AttsHead_Title_fs114_Left = 121,

			/// <summary>
			/// The catalog gives these members borders and alignment, plus italic for
			/// Default_AttsHead2_Title_ and fs114_Ca and a Forecolor for Default_AttsHead2_Title_,
			/// with no FontSizeDef.
			/// </summary>
			Default_AttsHead2_Title_ = 122,
			Default_AttsHead2_Title_fs114_Ca = 123,
			Default_AttsHead2_Title_fs114_it = 124,
			Default_AttsHead2_Title_fs114_it2 = 125,
			Default_AttsHead2_Title_fs114_it3 = 126,
			Default_AttsHead2_Title_fs114_it4 = 127,

			Mat_Spec_TR_DAT_Ref_W = 128,
			Mat_Spec_TR_DAT_Lb_W = 129,
			Mat_Spec_TR_DAT_Lp_W = 130,
			Mat_Spec_TR_DAT_Lp_W_Red = 131,
			Mat_Spec_TR_DAT_Lp_1_W = 132,
			Mat_Spec_TR_DAT_Header_1 = 133,

			Default_AttsHead_Title_fs114_it = 134,
			Default_AttsHead_Title_fs114_it2 = 135,
			Default_AttsHead_Title_fs114_it3 = 136,
			Default_AttsHead_Title_fs114_it4 = 137,
			Default_AttsHead_Title_fs114_it5 = 138,

			Mat_Spec_TR_DAT_Bt_6c = 139,
			Mat_Spec_TR_DAT_Lp_6c = 140,
			Mat_Spec_Label_bold_C = 141,
			Mat_Spec_TR_DAT_Lb_6c = 142,
			Mat_Spec_Label_bold_LT = 143,

			Mat_Spec_TR_DAT_Header_Top_6 = 144,
			Default_AttsHead_Title_Fullgr = 145,
			Default_AttsHead_Title_Fullr = 146,
			Default_AttsHead_Title_Fulle = 147,
			Default_AttsHead_Title_Aircraft = 148,
			Default_AttsHead_Title_Engine = 149,
			Default_AttsHead_Datacell_Blk3 = 150,
			Default_AttsHead_Datacell_WHITE3 = 151,
			Default_AttsHead_Datacell_Blk4 = 152,
			Default_AttsHead_Datacell_Blk4_b = 153,

			Base_Line = 154,
			Base_Line_Line_Left = 155,

			/// <summary>
			/// Mat_Spec_TR_Datacell_2 and Mat_Spec_TR_Datacelll_2_L are separate members with the
			/// same left-aligned BORDER_ALL layout; only the first sets a Forecolor.
			/// </summary>
			Mat_Spec_TR_Datacell_2 = 156,
			Mat_Spec_TR_Datacelll_2_L = 157,

			Mat_Spec_TR_C2_C_it = 158,
			Mat_Spec_TR_C2_C_bur = 159,
			Mat_Spec_TR_C2_C_L = 160,
			Mat_Spec_TR_C2_C_B_L = 161,
			Mat_Spec_TR_C2_C_B_LC = 162,

			/// <summary>
			/// The three Default_Exa_line entries share one BackColor string, BackGroundType LIGHT
			/// and italic text, differing only in Forecolor.
			/// </summary>
			Default_Exa_line_pink = 163,
			Default_Exa_line_orange = 164,
			Default_Exa_line_italic = 165,

			/// <summary>
			/// Numbered last, although the catalog lists them next to Cartouche_MRO_mid_bold (3),
			/// so their values do not sit beside it.
			/// </summary>
			Cartouche_MRO_big_bold = 166,
			Cartouche_MRO_big_bbox = 167
		}
	}
}
