/*
 * Builds, on first access, a catalog that maps style enum values to S1000D_Style instances, and
 * turns a style into the inline text command that rows use. Styles runs InitStylesCatalog while
 * m_Styles is null. SpaceBefore, SpaceAfter and SetStyleForText all read through Styles, so any of
 * them builds the catalog. Cell styles go through AddCell, which zeroes paragraph spacing. Every
 * size in the catalog is computed from ReferenceFontSize at build time.
 */
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
	public class S1000D_StylesManager
	{
		// Fixed colors (RGB)
		public const string BLACK 				= "000000000";
		public const string WHITE 				= "255255255";
		public const string RED 				= "255000000";
		public const string BLUE 				= "000000255";
		public const string LIGHT_BLUE 			= "204255255";
		public const string DARK_BLUE			= "056075107";
		public const string CYAN 				= "058222230";
		public const string AMBER				= "252179034";
		public const string MAGENTA 			= "255051204";
		public const string PURPLE 				= "255125255";
		public const string GREEN 				= "000255000";
		public const string GRAY				= "153153153";
		public const string LIGHT_GRAY			= "204204204";
		public const string LIGHT_YELLOW 		= "255255204";

		// Cell borders, added to the font style: left 16, top 32, right 64, bottom 128; a full box is 496.
		private const int BOX = 496, LEFT = 16, TOP = 32, RIGHT = 64, BOTTOM = 128;

		// Styles catalog
		public static Dictionary<S1000D_StyleEnum, S1000D_Style> m_Styles = null;

		/// <summary>
		/// SpaceBefore and SpaceAfter give the same value: Default's ParaSpacing, "A50", which is
		/// half the reference font size. With a reference of 20 that is 10.
		/// </summary>
		public static int SpaceBefore
		{
			get { return Styles[S1000D_StyleEnum.Default].ParaSpacing; }
		}

		public static int SpaceAfter
		{
			get { return Styles[S1000D_StyleEnum.Default].ParaSpacing; }
		}

		/// <summary>
		/// First access builds the catalog. Because m_Styles is public, setting it to null makes
		/// the next access rebuild the catalog with the current ReferenceFontSize.
		/// </summary>
		public static Dictionary<S1000D_StyleEnum, S1000D_Style> Styles
		{
			get
			{
				if (m_Styles == null) InitStylesCatalog();
				return m_Styles;
			}
		}

		/// <summary>
		/// Every style's sizes are computed here from MRO_CONTEXT.ReferenceFontSize, so the catalog
		/// does not follow later changes to it unless it is rebuilt.
		/// </summary>
		public static void InitStylesCatalog()
		{
			// Filled in a local dictionary and published only at the end, so m_Styles is either
			// null or complete.
			Dictionary<S1000D_StyleEnum, S1000D_Style> l_Styles = new Dictionary<S1000D_StyleEnum, S1000D_Style>();

			l_Styles.Add(S1000D_StyleEnum.USING_SPEC, new S1000D_Style() { FontStyle = 2, Forecolor = PURPLE });
			// Default sets its size and spacing explicitly, to the same values as the S1000D_Style
			// defaults: A100 is the reference size and A50 is half of it.
			l_Styles.Add(S1000D_StyleEnum.Default, new S1000D_Style() { FontSizeDef = "A100", ParaSpacingDef = "A50" });
			l_Styles.Add(S1000D_StyleEnum.Left, new S1000D_Style());
			// A spacing of "0" is absolute, so rows in this style get no paragraph spacing.
			l_Styles.Add(S1000D_StyleEnum.NoSpaceAfter, new S1000D_Style() { ParaSpacingDef = "0" });
			l_Styles.Add(S1000D_StyleEnum.UnformattedDM, new S1000D_Style() { Forecolor = MAGENTA, TextAlign = 0, FontStyle = 2, FontSizeDef = "A150", ParaSpacingDef = "A300" });
			l_Styles.Add(S1000D_StyleEnum.UnprocessedNodeHeader, new S1000D_Style() { Forecolor = BLUE, FontStyle = 7, FontSizeDef = "A120" });
			l_Styles.Add(S1000D_StyleEnum.UnprocessedNodeContent, new S1000D_Style() { Forecolor = CYAN, FontStyle = 3, FontSizeDef = "A80" });

			// Impressed titles
			l_Styles.Add(S1000D_StyleEnum.Warning, new S1000D_Style() { BackColor = RED, Forecolor = RED, FontStyle = 498, ParaSpacingDef = "A100" });
			l_Styles.Add(S1000D_StyleEnum.Warning_Label, new S1000D_Style() { Forecolor = RED, FontStyle = 7 });
			// Caution, like Warning above, uses FontStyle 498, which is bold 2 plus the full box
			// 496, with the same colour for text and background.
			l_Styles.Add(S1000D_StyleEnum.Caution, new S1000D_Style() { BackColor = AMBER, Forecolor = AMBER, FontStyle = 498, ParaSpacingDef = "A100" });
			l_Styles.Add(S1000D_StyleEnum.Caution_Label, new S1000D_Style() { Forecolor = AMBER, FontStyle = 7 });
			l_Styles.Add(S1000D_StyleEnum.Note, new S1000D_Style() { ParaSpacingDef = "A100" });
			l_Styles.Add(S1000D_StyleEnum.Note_Label, new S1000D_Style() { FontStyle = 5 });
			l_Styles.Add(S1000D_StyleEnum.Red, new S1000D_Style() { Forecolor = RED });
			l_Styles.Add(S1000D_StyleEnum.Applic, new S1000D_Style() { Forecolor = RED, FontStyle = 4 });
			// Cell_Applic adds the full box to font style 4, giving 4 + 496 = 500, and zeroes its
			// spacing like a cell.
			l_Styles.Add(S1000D_StyleEnum.Cell_Applic, new S1000D_Style() { Forecolor = RED, FontStyle = 4 + BOX, ParaSpacingDef = "0" });
			l_Styles.Add(S1000D_StyleEnum.Table_Title, new S1000D_Style() { FontStyle = 2 });
			l_Styles.Add(S1000D_StyleEnum.CALS_Table_Title, new S1000D_Style() { TextAlign = 0, FontStyle = 5 });
			l_Styles.Add(S1000D_StyleEnum.COC_Mark, new S1000D_Style() { FontStyle = 2, Forecolor = GREEN });
			l_Styles.Add(S1000D_StyleEnum.Level1_Title, new S1000D_Style() { FontStyle = 5 });
			l_Styles.Add(S1000D_StyleEnum.Description, new S1000D_Style());
			l_Styles.Add(S1000D_StyleEnum.Sub_Super_Text, new S1000D_Style() { FontSizeDef = "A80" });
			l_Styles.Add(S1000D_StyleEnum.Training, new S1000D_Style() { Forecolor = PURPLE });
			l_Styles.Add(S1000D_StyleEnum.ESN_Label, new S1000D_Style() { Forecolor = RED, TextAlign = 0 });
			l_Styles.Add(S1000D_StyleEnum.CondSpare_Title, new S1000D_Style() { Forecolor = DARK_BLUE, TextAlign = 0, FontStyle = 2 });
			l_Styles.Add(S1000D_StyleEnum.Being_Done_TEXT, new S1000D_Style() { FontStyle = 2, ParaSpacingDef = "0" });

			// Base standard editing styles
			l_Styles.Add(S1000D_StyleEnum.Centered, new S1000D_Style() { TextAlign = 0 });
			l_Styles.Add(S1000D_StyleEnum.Right, new S1000D_Style() { TextAlign = 1 });
			l_Styles.Add(S1000D_StyleEnum.Bold, new S1000D_Style() { FontStyle = 2 });
			l_Styles.Add(S1000D_StyleEnum.Bold_Italic, new S1000D_Style() { FontStyle = 4 });
			l_Styles.Add(S1000D_StyleEnum.BoldCentered, new S1000D_Style() { TextAlign = 0, FontStyle = 2 });
			l_Styles.Add(S1000D_StyleEnum.BoldCenteredA120, new S1000D_Style() { TextAlign = 0, FontStyle = 2, FontSizeDef = "A120" });
			l_Styles.Add(S1000D_StyleEnum.BoldA120, new S1000D_Style() { FontStyle = 2, FontSizeDef = "A120" });
			l_Styles.Add(S1000D_StyleEnum.Underlined, new S1000D_Style() { FontStyle = 5 });
			l_Styles.Add(S1000D_StyleEnum.Mandatory, new S1000D_Style() { FontStyle = 7 });
			// Like the cell styles, TableEmpHdg adds the full box and zero spacing, here on font
			// style 5, giving 501.
			l_Styles.Add(S1000D_StyleEnum.TableEmpHdg, new S1000D_Style() { FontStyle = 5 + BOX, ParaSpacingDef = "0" });
			// Circuit breaker heading: the flags S1000D_CircuitBreakerDescr adds up.
			l_Styles.Add((S1000D_StyleEnum)((int)S1000D_StyleEnum.Default + (int)S1000D_StyleEnum.Underline + (int)S1000D_StyleEnum.Left + (int)S1000D_StyleEnum.TableEmpHdg + (int)S1000D_StyleEnum.NoSpaceAfter),
				new S1000D_Style() { FontStyle = 5 + BOX, ParaSpacingDef = "0" });
			// Row styles zero the spacing so no paragraph spacing follows each row.
			l_Styles.Add(S1000D_StyleEnum.Row_Bold_Underlined, new S1000D_Style() { FontStyle = 7, ParaSpacingDef = "0" });
			l_Styles.Add(S1000D_StyleEnum.Row_Italic, new S1000D_Style() { FontStyle = 3, ParaSpacingDef = "0" });
			l_Styles.Add(S1000D_StyleEnum.Row_Italic_Bold, new S1000D_Style() { FontStyle = 4, ParaSpacingDef = "0" });

			// Table cell editing styles: 1 normal, 2 bold, plus the borders drawn
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Standard, 1 + BOX, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Std_Centered, 1 + BOX, 0, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Bold_A120Std_Centered, 2 + BOX, 0, "A120");
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Search_Std, 1 + BOX, 2, null);
			// AddCell returns the stored instance, so setting Forecolor on the result changes the
			// catalog entry itself.
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Search_Hyperlink, 1 + BOX, 2, null).Forecolor = BLUE;
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Search_Hyperlink_Selected, 2 + BOX, 2, null).Forecolor = BLUE;
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Left_Middle, 1 + BOX, 6, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Std_Right, 1 + BOX, 1, null);
			S1000D_Style l_Header = AddCell(l_Styles, S1000D_StyleEnum.Cell_Header, 2 + BOX, 0, null);
			// Header cells get a gray background and BackGroundType 1, set on the same stored
			// style after AddCell.
			l_Header.BackColor = GRAY; l_Header.BackGroundType = 1;
			l_Header = AddCell(l_Styles, S1000D_StyleEnum.Cell_Header_Left, 2 + BOX, 2, null);
			l_Header.BackColor = GRAY; l_Header.BackGroundType = 1;
			l_Header = AddCell(l_Styles, S1000D_StyleEnum.Cell_Specific, 2 + BOX, 2, null);
			l_Header.BackColor = GRAY; l_Header.BackGroundType = 1;
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Bold, 2 + BOX, 2, null);
			S1000D_Style l_Colored = AddCell(l_Styles, S1000D_StyleEnum.Cell_Blue, 1 + BOX, 2, null);
			l_Colored.BackColor = LIGHT_BLUE; l_Colored.BackGroundType = 1;
			l_Colored = AddCell(l_Styles, S1000D_StyleEnum.Cell_Grey, 1 + BOX, 2, null);
			l_Colored.BackColor = LIGHT_GRAY; l_Colored.BackGroundType = 1;
			l_Colored = AddCell(l_Styles, S1000D_StyleEnum.Cell_Grey_Bold, 2 + BOX, 2, null);
			l_Colored.BackColor = LIGHT_GRAY; l_Colored.BackGroundType = 1;
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Red, 1 + BOX, 2, null).Forecolor = RED;

			// Partial borders add only the sides wanted: 2 + 16 + 32 + 64 = 114 is bold with left,
			// top and right borders but no bottom.
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Bold_CenteredA120_Nobot, 2 + LEFT + TOP + RIGHT, 0, "A120");
			AddCell(l_Styles, S1000D_StyleEnum.Cell_CenteredA120_Sideonly, 1 + LEFT + RIGHT, 0, "A120");
			AddCell(l_Styles, S1000D_StyleEnum.Cell_CenteredA120_Notop, 1 + LEFT + RIGHT + BOTTOM, 0, "A120");
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Bold_CenteredA120_Sideonly, 2 + LEFT + RIGHT, 0, "A120");
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Bold_CenteredA120_NoTop, 2 + LEFT + RIGHT + BOTTOM, 0, "A120");
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Bold_NoTop, 2 + LEFT + RIGHT + BOTTOM, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_CenterNoTop, 1 + LEFT + RIGHT + BOTTOM, 0, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_NoTop, 1 + LEFT + RIGHT + BOTTOM, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_CenterNoBottom, 1 + LEFT + TOP + RIGHT, 0, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_CenterA120NoBottom, 1 + LEFT + TOP + RIGHT, 0, "A120");
			AddCell(l_Styles, S1000D_StyleEnum.Cell_NoBottom, 1 + LEFT + TOP + RIGHT, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_NoLeft, 1 + TOP + RIGHT + BOTTOM, 2, null);
			// A single side: 1 + 16 = 17 is normal text with only a left border.
			AddCell(l_Styles, S1000D_StyleEnum.Cell_LeftOnly, 1 + LEFT, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_NoRight, 1 + LEFT + TOP + BOTTOM, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_RightOnly, 1 + RIGHT, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_TopOnly, 1 + TOP, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_BottomOnly, 1 + BOTTOM, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_TopBottom, 1 + TOP + BOTTOM, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_SideOnly, 1 + LEFT + RIGHT, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_SideOnlyBold, 2 + LEFT + RIGHT, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_Bold_NoBottom, 2 + LEFT + TOP + RIGHT, 2, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_CenterSideOnly, 1 + LEFT + RIGHT, 0, null);
			AddCell(l_Styles, S1000D_StyleEnum.Cell_A120CenterSideOnly, 1 + LEFT + RIGHT, 0, "A120");
			AddCell(l_Styles, S1000D_StyleEnum.Cell_A120RightNoTop, 1 + LEFT + RIGHT + BOTTOM, 1, "A120");
			AddCell(l_Styles, S1000D_StyleEnum.Cell_A140Bold_Center, 2 + BOX, 0, "A140");

			// Here A50 is a font size, half the reference size; the style's spacing keeps its
			// default.
			l_Styles.Add(S1000D_StyleEnum.SpaceLineForTable, new S1000D_Style() { FontSizeDef = "A50" });
			l_Styles.Add(S1000D_StyleEnum.SupersedureBG, new S1000D_Style() { BackColor = LIGHT_YELLOW, BackGroundType = 1 });

			// Publishing happens only after every Add succeeds. A duplicate key, including the
			// summed circuit-breaker key if it equals another key, makes Add throw
			// ArgumentException and leaves m_Styles null, so the next Styles access tries again.
			m_Styles = l_Styles;
		}

		/// <summary>
		/// Every cell style gets spacing "0"; a null size keeps the reference font size.
		/// </summary>
		private static S1000D_Style AddCell(Dictionary<S1000D_StyleEnum, S1000D_Style> i_Styles, S1000D_StyleEnum i_Name, int i_FontStyle, int i_TextAlign, string i_FontSizeDef)
		{
			S1000D_Style l_Style = new S1000D_Style() { FontStyle = i_FontStyle, TextAlign = i_TextAlign, ParaSpacingDef = "0" };
			if (i_FontSizeDef != null) { l_Style.FontSizeDef = i_FontSizeDef; }
			// Add throws on a name already in the catalog.
			i_Styles.Add(i_Name, l_Style);
			return l_Style;
		}

		/// <summary>
		/// Wraps the text in the style command of [i_Style]: \e fontstyle\-\fore\-\back\-\0\-\text\e.
		/// </summary>
		public static string SetStyleForText(S1000D_StyleEnum i_Style, string i_Text)
		{
			// Empty text comes back as it is, with no style command around it.
			if (i_Text == "") return i_Text;
			// A style not in the catalog makes this indexer throw KeyNotFoundException.
			S1000D_Style l_Style = Styles[i_Style];
			// Bold on "Hi" gives \e 2\-\000000000\-\255255255\-\0\-\Hi\e: the font style, the
			// style's two colours, a fixed 0, then the text.
			return "\\e " + l_Style.FontStyle.ToString() + "\\-\\" + l_Style.Forecolor + "\\-\\" + l_Style.BackColor + "\\-\\0\\-\\" + i_Text + "\\e";
		}
	}
}
