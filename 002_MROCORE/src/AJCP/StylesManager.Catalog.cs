/*
 * Builds, on first use, the table that maps each declared job-card style value to its look, and
 * serves it through StylesCatalog's indexer. InitCardStylesCatalog first derives a style for every
 * enum name with StyleFromName. It then replaces a fixed set of entries with hand-made styles, so
 * a hand-made entry ignores the words of its name. StyleFromName turns the underscore-separated
 * words of a name into font style, colours, size, borders and alignment, using the codes listed
 * above BOX.
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
	public partial class StylesManager
	{
		/// <summary>
		/// Catalogue of StylesManager's own styles, which also gives the style of each job-card
		/// style (MRO.CORE.AJCP.StyleEnum) the elements, SimpleTable and RS_Text ask for.
		/// </summary>
		public class StylesCatalog : Dictionary<StyleEnum, Style>
		{
			/// <summary>
			/// Built once per catalog instance, on the first indexer read, and kept for later
			/// reads.
			/// </summary>
			private Dictionary<MRO.CORE.AJCP.StyleEnum, Style> m_CardStyles;

			public Style this[MRO.CORE.AJCP.StyleEnum i_Style]
			{
				get
				{
					if (m_CardStyles == null) m_CardStyles = InitCardStylesCatalog();
					// Every declared enum value has an entry. An integer cast to the enum that
					// matches no declared name would make the dictionary throw
					// KeyNotFoundException.
					return m_CardStyles[i_Style];
				}
			}
		}

		// Row codes: font style 1 plain, 2 bold, 3 italic, 5 underlined, 7 bold underlined; borders
		// left 16, top 32, right 64, bottom 128; text align: horizontal 0 centre, 1 right, 2 left,
		// plus vertical 0 top, 4 middle, 8 bottom.
		private const int BOX = 240;
		/// <summary>
		/// Colour strings shared by the hand-made styles and by the Red word in StyleFromName.
		/// </summary>
		private const string RED = "255000000", AMBER = "252179034", GREEN = "000255000", PURPLE = "255125255";

		/// <summary>
		/// The job-card styles. A cell style (Cell_, StdCell_, Sans_Serif_, COVERPAGE_) is read from
		/// its name: Bold, Red, Grey/Blue/Yellow background, 7/8/9 font size (70/80/90 % of the
		/// reference size), Center/Right/Middle/Top/Bottom alignment, and a box unless the name
		/// lists the sides drawn (Cell_Bottom_Left_Right, SideOnly, TopBottom...) or noborder/None.
		/// </summary>
		private static Dictionary<MRO.CORE.AJCP.StyleEnum, Style> InitCardStylesCatalog()
		{
			Dictionary<MRO.CORE.AJCP.StyleEnum, Style> l_Styles = new Dictionary<MRO.CORE.AJCP.StyleEnum, Style>();
			// Names in declaration order: an alias added at the end keeps the style of its member.
			foreach (System.Reflection.FieldInfo l_Field in typeof(MRO.CORE.AJCP.StyleEnum).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
			{
				MRO.CORE.AJCP.StyleEnum l_Value = (MRO.CORE.AJCP.StyleEnum)l_Field.GetValue(null);
				if (!l_Styles.ContainsKey(l_Value)) l_Styles[l_Value] = StyleFromName(l_Field.Name);
			}

			// These assignments overwrite the name-derived entries, so the styles listed here look
			// only as set here.
			l_Styles[MRO.CORE.AJCP.StyleEnum.Big] = new Style { FontSizeDef = "A120" };
			l_Styles[MRO.CORE.AJCP.StyleEnum.BigBold] = new Style { FontStyle = 2, FontSizeDef = "A120" };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Bold_Centered_Big] = new Style { FontStyle = 2, HAlign = 0, FontSizeDef = "A120" };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Underlined_italic] = new Style { FontStyle = 6 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Warning] = new Style { BackColor = RED, Forecolor = RED, BorderStyle = BOX, FontStyle = 2 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Warning_Label] = new Style { Forecolor = RED, FontStyle = 7 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Caution] = new Style { BackColor = AMBER, Forecolor = AMBER, BorderStyle = BOX, FontStyle = 2 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Caution_Label] = new Style { Forecolor = AMBER, FontStyle = 7 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Note_Label] = new Style { FontStyle = 5 };
			// FontStyle 4 is the code StyleFromName gives a name that has both Bold and Italic.
			l_Styles[MRO.CORE.AJCP.StyleEnum.Applic] = new Style { Forecolor = RED, FontStyle = 4 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Cell_Applic] = new Style { Forecolor = RED, FontStyle = 4, BorderStyle = BOX };
			l_Styles[MRO.CORE.AJCP.StyleEnum.COC_Mark] = new Style { Forecolor = GREEN, FontStyle = 2 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Training] = new Style { Forecolor = PURPLE };
			l_Styles[MRO.CORE.AJCP.StyleEnum.USING_SPEC] = new Style { Forecolor = PURPLE, FontStyle = 2 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.ESN_Label] = new Style { Forecolor = RED };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Sub_Super_Text] = new Style { FontSizeDef = "A80" };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Button_Grey] = new Style { BackColor = "089089089", BackGroundType = 1, Forecolor = "255255255", HAlign = 0 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Button_Grey_Dark] = new Style { BackColor = "204204204", BackGroundType = 1, HAlign = 0 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.SeparatorLine] = new Style { BorderStyle = 128, FontSizeDef = "A30" };
			l_Styles[MRO.CORE.AJCP.StyleEnum.SpaceLineForTable] = new Style { FontSizeDef = "A50" };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Row_dash] = new Style { Pattern = 4096 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Row_dot] = new Style { Pattern = 8192 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Row_dashdot] = new Style { Pattern = 16384 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Row_dashdotdot] = new Style { Pattern = 32768 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.Mandatory] = new Style { FontStyle = 7 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.MandatoryTable] = new Style { FontStyle = 2, BorderStyle = BOX, HAlign = 0 };
			l_Styles[MRO.CORE.AJCP.StyleEnum.DebugNodeNotProcessed] = new Style { Forecolor = RED };
			l_Styles[MRO.CORE.AJCP.StyleEnum.DebugNodeInProgress] = new Style { Forecolor = AMBER };
			l_Styles[MRO.CORE.AJCP.StyleEnum.DebugNodeTested] = new Style { Forecolor = GREEN };
			return l_Styles;
		}

		/// <summary>
		/// Reads the name word by word. Within each group of tests the later test wins, so the
		/// order of the if statements decides conflicts.
		/// </summary>
		private static Style StyleFromName(string i_Name)
		{
			Style l_Style = new Style();
			// Words are whole tokens between underscores, so Contains("Bold") needs a word that is
			// exactly Bold.
			List<string> l_Words = new List<string>(i_Name.Split('_'));
			// Only the sans_serif prefix is compared without regard to case; the other prefixes
			// must match case exactly.
			bool l_isCell = i_Name.StartsWith("Cell_") || i_Name.StartsWith("StdCell_") || i_Name.StartsWith("COVERPAGE_") || i_Name.ToLowerInvariant().StartsWith("sans_serif");

			bool l_Bold = l_Words.Contains("Bold") || l_Words.Contains("BigBold") || l_Words.Contains("Title") || l_Words.Contains("Header");
			bool l_Underlined = l_Words.Contains("Underlined");
			bool l_Italic = l_Words.Contains("Italic");
			// Underlined outranks Italic: Cell_Bold_Underlined_Italic gives 7, Cell_Bold_Italic
			// gives 4 and Cell_Italic gives 3.
			l_Style.FontStyle = l_Bold ? (l_Underlined ? 7 : (l_Italic ? 4 : 2)) : (l_Underlined ? 5 : (l_Italic ? 3 : 1));

			if (l_Words.Contains("Red")) l_Style.Forecolor = RED;
			// Header also makes the style bold. When several background words appear, Yellow,
			// which is tested last, wins over Blue and Grey.
			if (l_Words.Contains("Grey") || l_Words.Contains("Header")) { l_Style.BackColor = "204204204"; l_Style.BackGroundType = 1; }
			if (l_Words.Contains("Blue")) { l_Style.BackColor = "204255255"; l_Style.BackGroundType = 1; }
			if (l_Words.Contains("Yellow")) { l_Style.BackColor = "255255204"; l_Style.BackGroundType = 1; }
			// If more than one size word appears, the last one tested is kept, so 9 wins. The word
			// 8 alone gives A80.
			foreach (string l_Size in new string[] { "7", "8", "9" })
			{
				if (l_Words.Contains(l_Size)) l_Style.FontSizeDef = "A" + l_Size + "0";
			}
			if (l_Words.Contains("CenteredA120")) l_Style.FontSizeDef = "A120";

			// Sides named after Cell_ (or Cell_Header_/Cell_Footer_) are the borders drawn.
			int l_Sides = 0;
			// Side-only borders apply to the Cell_ prefix alone; StdCell_, COVERPAGE_ and
			// sans_serif names go to the box rules below.
			bool l_OnlySides = l_isCell && i_Name.StartsWith("Cell_");
			// Starts at 1 to skip the prefix word. Any word other than a side, or other than a
			// Header/Footer in second place, turns side-only mode off. Cell_Top_Bottom_Right gives
			// 32|128|64 = 224, while Cell_Bold_Right falls back to a box.
			for (int i = 1; i < l_Words.Count; i++)
			{
				switch (l_Words[i])
				{
					case "Left": l_Sides |= 16; break;
					case "Top": l_Sides |= 32; break;
					case "Right": l_Sides |= 64; break;
					case "Bottom": l_Sides |= 128; break;
					case "Header":
					case "Footer":
						// This break leaves only the switch, so Cell_Header_Left still keeps
						// side-only mode.
						if (i == 1) break;
						l_OnlySides = false; break;
					default: l_OnlySides = false; break;
				}
			}
			// Side-only styles skip the alignment rules below, so they keep the Style defaults for
			// HAlign and VAlign.
			if (l_OnlySides && l_Sides != 0)
			{
				l_Style.BorderStyle = l_Sides;
			}
			else
			{
				if (l_isCell) l_Style.BorderStyle = BOX;
				// These tests replace the box in order, with noborder/None/No last. Cell_TopBottom
				// is first boxed (240), then set to 32|128 = 160.
				if (i_Name.Contains("SideOnly")) l_Style.BorderStyle = 16 | 64;
				if (i_Name.Contains("TopBottom")) l_Style.BorderStyle = 32 | 128;
				if (i_Name.EndsWith("TopOnly")) l_Style.BorderStyle = 32;
				if (i_Name.EndsWith("BottomOnly")) l_Style.BorderStyle = 128;
				if (i_Name.Contains("noborder") || l_Words.Contains("None") || l_Words.Contains("No")) l_Style.BorderStyle = 0;

				bool l_Center = l_Words.Contains("Center") || l_Words.Contains("Centered") || l_Words.Contains("MiddleCenter") || l_Words.Contains("TopCenter") || l_Words.Contains("CenteredA120");
				// Here a Right word means right alignment, not a border, because the side bits are
				// dropped outside side-only mode.
				bool l_Right = l_Words.Contains("Right") || l_Words.Contains("RightAligned") || l_Words.Contains("MiddleRight") || l_Words.Contains("TopRight") || l_Words.Contains("BottomRight");
				bool l_Middle = l_Words.Contains("Middle") || l_Words.Contains("MiddleLeft") || l_Words.Contains("MiddleRight") || l_Words.Contains("MiddleCenter");
				bool l_Bottom = l_Words.Contains("BottomLeft") || l_Words.Contains("BottomCenter") || l_Words.Contains("BottomRight");
				// Centre outranks right, and left (2) is the default.
				l_Style.HAlign = l_Center ? 0 : (l_Right ? 1 : 2);
				// A lone Bottom word does not align to the bottom; only BottomLeft, BottomCenter
				// or BottomRight do, and the Middle words outrank them.
				l_Style.VAlign = l_Middle ? 4 : (l_Bottom ? 8 : 0);
			}
			return l_Style;
		}
	}
}
