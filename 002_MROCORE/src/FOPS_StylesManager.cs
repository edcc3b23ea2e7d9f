/*
 * Builds and serves a catalog of named text styles, and turns a style into inline formatting
 * markup for rendered text. The catalog is built lazily: the first read of Styles calls
 * InitStylesCatalog, which fills a dictionary keyed by FOPS_StyleEnum with FOPS_Style objects and
 * caches it in the static m_Styles. SpaceBefore, SpaceAfter and AddButtonGrey all read from that
 * shared cache. SetStyleForText wraps the plain runs of a string in a prefix built from a style's
 * FontStyle, colors and Offset, and leaves runs already delimited by \e markers as they are.
 * AddButtonGrey adds a caption row and a shadow row to Recordsets.RecordsetText and returns the
 * shadow's bottom so callers can stack further rows.
 */
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
	public class FOPS_StylesManager
	{
		// Cell border types
		public const int CELL_BORDER_THIN 		= 496;

		// Fixed colors (RGB)
		public const string BLACK 				= "000000000";
		/// <summary>
		/// This and the other color values are nine-digit strings of three zero-padded decimal
		/// channels in red, green, blue order; for example, RED is 255, 0, 0. SetStyleForText
		/// writes these values straight into the style prefix, so keep all nine digits.
		/// </summary>
		public const string WHITE 				= "255255255";
		public const string RED 				= "255000000";
		public const string LIGHT_RED 			= "255204204";
		public const string GREEN 				= "000255000";
		public const string LIGHT_GREEN 		= "204255204";
		public const string BLUE 				= "000000255";
		public const string LIGHT_BLUE 			= "204255255";
		public const string BLUE_GRAY			= "051153153";
		public const string DARK_BLUE			= "056075107";
		public const string YELLOW				= "255225000";
		public const string LIGHT_YELLOW 		= "255255204";
		public const string CYAN 				= "058222230";
		public const string ORANGE 				= "255102000";
		public const string AMBER				= "252179034";
		public const string MAGENTA 			= "255051204";
		public const string VIOLET 				= "255204255";
		public const string PURPLE 				= "255125255";
		public const string GRAY				= "153153153";
		public const string DARK_GRAY			= "089089089";
		public const string MEDIUM_GRAY			= "166166166";
		public const string LIGHT_GRAY			= "204204204";

		public const string BROWN				= "153051000";
		public const string LIGHT_BROWN			= "255204153";

		// Attributes
		public const int CELL_PADDING = 5;
		public const int CELL_BORDER_TICKNESS = 2;
		
		// Styles catalog
		public static Dictionary<FOPS_StyleEnum, FOPS_Style> m_Styles = null;

		/// <summary>
		/// SpaceBefore and SpaceAfter both read the Default style's ParaSpacing, which comes from
		/// its "A50" setting, so reading either one also triggers the lazy build of the catalog.
		/// </summary>
		public static int SpaceBefore
		{
			get { return Styles[FOPS_StyleEnum.Default].ParaSpacing; }
		}

		public static int SpaceAfter
		{
			get { return Styles[FOPS_StyleEnum.Default].ParaSpacing; }
		}

		/// <summary>
		/// Builds the catalog only while m_Styles is null; because m_Styles is public, assigning
		/// null to it makes the next read rebuild every style from scratch.
		/// </summary>
		public static Dictionary<FOPS_StyleEnum, FOPS_Style> Styles
		{
		get
		{
			if (m_Styles == null) InitStylesCatalog();
			return m_Styles;
		} //End get accessor
		}
		
		/// <summary>
		/// Every entry starts from the FOPS_Style field defaults and overrides only the members
		/// listed. Those defaults are black on white, TextAlign 2, FontStyle 1, the default font
		/// name, the reference font size and half-reference paragraph spacing. Sizes given as
		/// "A..." are converted to absolute values here, using MRO_CONTEXT.ReferenceFontSize as it
		/// stands at this call, so a later change to that reference does not reach built styles
		/// until this method runs again.
		/// </summary>
		public static void InitStylesCatalog()
		{
			
			// The dictionary is filled locally and published only at the end, so m_Styles is never
			// seen half built. Dictionary.Add throws on a repeated key, so each FOPS_StyleEnum
			// value can be added only once.
			Dictionary<FOPS_StyleEnum, FOPS_Style> l_Styles = new Dictionary<FOPS_StyleEnum, FOPS_Style>();
			
			// Define styles
			l_Styles.Add(
				FOPS_StyleEnum.Default,
				new FOPS_Style()
				{
					Forecolor 		= BLACK, 
					BackColor  		= WHITE, 
					BackGroundType 	= 0,
					TextAlign 		= 2,
					FontStyle 		= 1,
					FontSizeDef = "A100",
					FontName = MRO_CONTEXT.DefaultFontName
					,ParaSpacingDef = "A50"
					,PaddingLeft = 0
				}
			);


			/**
			 * DEBUG Layout preferences :
			 * 	- BackColor represents the color for the foreground of the element debug box
			 * 	- TextAlign represents the alignment of small label inside the debug element box
			 * 	- FontStyle represents how we should format the small label name inside the debug element box
			 * 	- ParaSpacing represents the overall interline padding
			 */
			
			l_Styles.Add(
				FOPS_StyleEnum.DEBUG_Layout_Name,
				new FOPS_Style()
				{
					BackColor 		= MAGENTA,
					TextAlign 		= 0, 
					BackGroundType 	= 1, 
					FontStyle 		= 2,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);

			l_Styles.Add(
				FOPS_StyleEnum.DEBUG_Element_Name,
				new FOPS_Style()
				{
					BackColor 		= ORANGE,
					TextAlign 		= 2, 
					BackGroundType 	= 1, 
					FontStyle 		= 2,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);

			l_Styles.Add(
				FOPS_StyleEnum.DEBUG_Element_Processed,
				new FOPS_Style()
				{
					BackColor 		= GREEN,
					TextAlign 		= 2, 
					BackGroundType 	= 1, 
					FontStyle 		= 2,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);


			// Base standard editing styles
			l_Styles.Add(
				FOPS_StyleEnum.Centered,
				new FOPS_Style() { TextAlign = 0 }
			);
			l_Styles.Add(
				FOPS_StyleEnum.Bold,
				new FOPS_Style() { FontStyle = 2 }
			);
			l_Styles.Add(
				FOPS_StyleEnum.Italic,
				new FOPS_Style() { FontStyle = 3 }
			);
			l_Styles.Add(
				FOPS_StyleEnum.Underlined,
				new FOPS_Style() { FontStyle = 5 }
			);

			// Combined Standard editing styles
			l_Styles.Add(
				FOPS_StyleEnum.Bold_Centered,
				new FOPS_Style() { TextAlign = 0, FontStyle = 2 }
			);
			l_Styles.Add(
				FOPS_StyleEnum.Bold_Underlined,
				new FOPS_Style() { FontStyle = 7 }
			);
			l_Styles.Add(
				FOPS_StyleEnum.Bold_Underlined_Centered,
				new FOPS_Style() { TextAlign = 0, FontStyle = 7 }
			);
			l_Styles.Add(
				FOPS_StyleEnum.Underlined_Centered,
				new FOPS_Style() { TextAlign = 0, FontStyle = 5 }
			);
			l_Styles.Add(
				FOPS_StyleEnum.Underlined_italic,
				new FOPS_Style() { FontStyle = 9 }
			);
			
			// These sizes are relative: with a reference font size of 10, "A150" gives 150 * 10 /
			// 100 = 15 and the "A300" paragraph spacing gives 30.
			l_Styles.Add(
				FOPS_StyleEnum.UnformattedDM,
				new FOPS_Style() { Forecolor = MAGENTA, TextAlign = 0, FontStyle = 2,
					FontSizeDef = "A150",
					ParaSpacingDef = "A300"}
			);
			l_Styles.Add(
				FOPS_StyleEnum.UnprocessedNodeHeader,
				new FOPS_Style() { Forecolor = BLUE, 
					FontStyle = 7,
					FontSizeDef = "A120"}
			);
			l_Styles.Add(
				FOPS_StyleEnum.UnprocessedNodeContent,
				new FOPS_Style() { Forecolor = CYAN,
					FontStyle = 3,
					FontSizeDef = "A80"}
			);
			
			// Impressed titles (mixing Standard editing styles and user-defined styles)
			l_Styles.Add(
				FOPS_StyleEnum.Warning,
				new FOPS_Style() { BackColor = RED, Forecolor = RED, FontStyle = 498,
					ParaSpacingDef = "A100"
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Warning_Label,
				new FOPS_Style() { Forecolor = RED, FontStyle = 7, TextAlign = 0 }
			);

			l_Styles.Add(
				FOPS_StyleEnum.Caution,
				new FOPS_Style() { BackColor = AMBER, Forecolor = AMBER, FontStyle = 498,
					ParaSpacingDef = "A100"
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Caution_Label,
				new FOPS_Style() { Forecolor = AMBER, FontStyle = 7, TextAlign = 0 }
			);
			
			l_Styles.Add(
				FOPS_StyleEnum.Note,
				new FOPS_Style() {
					ParaSpacingDef = "A100"
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Note_Label,
				new FOPS_Style() { FontStyle = 5 }
			);
			
			l_Styles.Add(
				FOPS_StyleEnum.Applic,
				new FOPS_Style() { Forecolor = RED, FontStyle = 4}
			);

			// Table title (title after table)
			l_Styles.Add(
				FOPS_StyleEnum.Table_Title,
				new FOPS_Style() { FontStyle = 2}
			);
			l_Styles.Add(
				FOPS_StyleEnum.CALS_Table_Title,
				new FOPS_Style() { TextAlign = 0, FontStyle = 5}
			);

			// Specific Titles
			l_Styles.Add(
				FOPS_StyleEnum.COC_Mark,
				new FOPS_Style() { FontStyle = 2, Forecolor = GREEN}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Level1_Title,
				new FOPS_Style() {
					FontStyle = 5
				}
			);
			
			// Super-script and sub-script
			l_Styles.Add(
				FOPS_StyleEnum.Sub_Super_Text,
				new FOPS_Style() { FontSizeDef = "A80" }
				);
			
			// Specific categories
			
			l_Styles.Add(
				FOPS_StyleEnum.Training,
				new FOPS_Style() { Forecolor = PURPLE}
			);

			l_Styles.Add(
				FOPS_StyleEnum.ESN_Label,
				new FOPS_Style() {
					Forecolor = RED, TextAlign = 0
				}
			);

			l_Styles.Add(
				FOPS_StyleEnum.CondSpare_Title,
				new FOPS_Style() {
					Forecolor = DARK_BLUE, TextAlign = 0, FontStyle = 2
				}
			);


			// Table cell editing styles
			
			// Base styles
			
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Standard,
				new FOPS_Style()
				{
					FontStyle = 497, // Standard cell completely boxed with a single border
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			// Cell styles set paragraph spacing to an absolute 0 and turn on PrintAdjustEnabled.
			// The text styles above instead keep the half-reference spacing default or set an "A"
			// value.
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Std_Centered,
				new FOPS_Style()
				{
					FontStyle = 497, // Standard cell completely boxed with a single border
					TextAlign = 0,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Std_Right,
				new FOPS_Style()
				{
					FontStyle = 497, // Standard cell completely boxed with a single border
					TextAlign = 1,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			
			// Combined styles
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Header,
				new FOPS_Style()
				{
					BackColor = GRAY, BackGroundType = 1,
					FontStyle = 498, TextAlign = 0, // Centered Bold
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Specific,
				new FOPS_Style()
				{
					BackColor = GRAY, BackGroundType = 1,
					FontStyle = 498, // Bold
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Bold,
				new FOPS_Style()
				{
					FontStyle = 498, // Bold Black
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Bold_Centered,
				new FOPS_Style()
				{
					FontStyle = 498, TextAlign = 0, // Centered Bold Black
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Blue,
				new FOPS_Style()
				{
					BackColor = LIGHT_BLUE, BackGroundType = 1,
					FontStyle = 497, // Black on very lightblue background on standard cell
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Grey,
				new FOPS_Style()
				{
					BackColor = LIGHT_GRAY, BackGroundType = 1,
					FontStyle = 497, // Black on very light grey background on standard cell
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Grey_Bold,
				new FOPS_Style()
				{
					BackColor = LIGHT_GRAY, BackGroundType = 1,
					FontStyle = 498, // Bold Black on very light grey background on standard cell
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Bold_CenteredA120,
				new FOPS_Style()
				{
					FontStyle = 498, TextAlign = 0, // Centered Bold A120 Black
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true,
					FontSizeDef = "A120"
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Bold_Yellow_CenteredA120,
				new FOPS_Style() {
					Forecolor = YELLOW, FontStyle = 498, TextAlign = 0,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true,
					FontSizeDef = "A120"
				}
			);

			// Border specific sides styles
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Top,
				new FOPS_Style()
				{
					FontStyle = 113,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_Bottom,
				new FOPS_Style()
				{
					FontStyle = 209,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_SideOnly,
				new FOPS_Style()
				{
					FontStyle = 81,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_TopBottom,
				new FOPS_Style()
				{
					FontStyle = 161,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_TopOnly,
				new FOPS_Style()
				{
					FontStyle = 33,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Cell_BottomOnly,
				new FOPS_Style()
				{
					FontStyle = 129,
					ParaSpacingDef = "0",
					PrintAdjustEnabled = true
				}
			);

			// Button editing styles
			
			// Base styles
			
			l_Styles.Add(
				FOPS_StyleEnum.Button_Grey,
				new FOPS_Style()
				{
					BackColor = LIGHT_GRAY, 
					BackGroundType = 1,
					FontStyle = 1,
					TextAlign = 0,
					FontSizeDef = "A120"
				}
			);

			l_Styles.Add(
				FOPS_StyleEnum.Button_Grey_Dark,
				new FOPS_Style()
				{
					BackColor = DARK_GRAY,
					Forecolor = LIGHT_GRAY,
					BackGroundType = 1,
					FontStyle = 2,
					TextAlign = 0,
					FontSizeDef = "A120"
				}
			);

			// Dynamic is stored with every member at its default, the same values a bare new
			// FOPS_Style() carries.
			l_Styles.Add(
				FOPS_StyleEnum.Dynamic,
				new FOPS_Style()
			);
			
			// Specific Styles

			// CRM Control Element
			l_Styles.Add(
				FOPS_StyleEnum.CrmCC,
				new FOPS_Style()
				{
					FontStyle = 2,
					Forecolor 		= CYAN,
					FontSizeDef 		= "A90",
					BackGroundType = 1,
					BackColor  = DARK_GRAY
				}
			);
			
			l_Styles.Add(
				FOPS_StyleEnum.USING_SPEC,
				new FOPS_Style() { FontStyle = 2, Forecolor = PURPLE}
			);

			l_Styles.Add(
				FOPS_StyleEnum.SeparatorLine,
				new FOPS_Style() { BackColor = BLACK, BackGroundType = 1 }
			);
			l_Styles.Add(
				FOPS_StyleEnum.SpaceLineForTable,
				new FOPS_Style() { FontSizeDef = "A50" }
			);
			l_Styles.Add(
				FOPS_StyleEnum.Row_dash,
				new FOPS_Style() { FontStyle = 4096, TextAlign = 0, BackGroundType = 1, BackColor = BLACK}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Row_dashdot,
				new FOPS_Style() { FontStyle = 16384, TextAlign = 0, BackGroundType = 1, BackColor = BLACK}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Row_dashdotdot,
				new FOPS_Style() { FontStyle = 32768, TextAlign = 0, BackGroundType = 1, BackColor = BLACK}
			);
			l_Styles.Add(
				FOPS_StyleEnum.Row_dot,
				new FOPS_Style() { FontStyle = 8192, TextAlign = 0, BackGroundType = 1, BackColor = BLACK}
			);
			l_Styles.Add(
				FOPS_StyleEnum.RestrictedDU,
				new FOPS_Style() { BackGroundType = 1, BackColor = BLACK, Forecolor = WHITE, FontStyle = 2, TextAlign = 0 }
			);

			l_Styles.Add(
				FOPS_StyleEnum.TDUheader,
				new FOPS_Style()
				{
					Forecolor 		= YELLOW,
					FontStyle 		= 498,
					FontSizeDef 		= "A140"
				}
			);
			
			l_Styles.Add(
				FOPS_StyleEnum.TDUreason,
				new FOPS_Style()
				{
					Forecolor 		= YELLOW,
					FontStyle 		= 2,
					FontSizeDef 		= "A140"
				}
			);
			
			l_Styles.Add(
				FOPS_StyleEnum.ApprovalInformation,
				new FOPS_Style() { TextAlign = 1 }
			);

			// These four sizes have no "A" prefix, so they are absolute (12 and 14) and do not
			// follow MRO_CONTEXT.ReferenceFontSize.
			l_Styles.Add(FOPS_StyleEnum.Black12, new FOPS_Style() { Forecolor = BLACK, FontStyle = 1, FontSizeDef = "12" });
			l_Styles.Add(FOPS_StyleEnum.Black12Bold, new FOPS_Style() { Forecolor = BLACK, FontStyle = 2, FontSizeDef = "12" });
			l_Styles.Add(FOPS_StyleEnum.Black14, new FOPS_Style() { Forecolor = BLACK, FontStyle = 2, FontSizeDef = "14" });
			l_Styles.Add(FOPS_StyleEnum.Black14Regular, new FOPS_Style() { Forecolor = BLACK, FontStyle = 1, FontSizeDef = "14" });
			
			// Publishing the finished dictionary here replaces any earlier catalog as a whole.
			m_Styles = l_Styles;

		}

		/// <summary>
		/// Sets a particular style style (in [i_Style]) 
		/// to a certain text ([i_Text]) and returns back this text formatted.
		/// 
		/// If the text already contains some portion of text using another set of styles,
		/// a combination of the [i_Style] and the already defined styles will be done.
		/// </summary>
		/// <param name="i_Style"></param>
		/// <param name="i_Text"></param>
		/// <returns></returns>
		public static string SetStyleForText(FOPS_Style i_Style, string i_Text) 
		{
			// An empty string comes back unchanged, with no prefix or suffix added.
			if (i_Text == "") return i_Text;
			
			string	str_OffsetStyle = "" ;
			// Offset maps to one marker character: -1 gives "-", 1 gives "+", and any other value,
			// including the default 0, gives "0".
			switch (i_Style.Offset)
			{
				case -1:
					str_OffsetStyle = "-";
					break;
				case 1:
					str_OffsetStyle = "+";
					break;
				default :
					str_OffsetStyle = "0";
					break;
			}
			
			
			// The prefix is a backslash, e and a space, followed by FontStyle, Forecolor,
			// BackColor and the offset marker, each followed by the separator \-\; the suffix is
			// the bare \e that closes the run. For a FontStyle of 2 with default colors and
			// offset, the prefix reads \e 2\-\000000000\-\255255255\-\0\-\.
			string	staticPrefix	= "\\e "+i_Style.FontStyle.ToString()+"\\-\\"+i_Style.Forecolor+"\\-\\"+i_Style.BackColor+"\\-\\" + str_OffsetStyle + "\\-\\";
			string	staticSuffix	= "\\e";
			// Text that already holds \e markers is walked piece by piece. Existing styled runs
			// are copied through untouched, and only the plain stretches around them get this
			// style.
			if (i_Text.Contains("\\e")) 
			{
				// probably gsoh text
				string	newText	="";
				int i = 0;
				while (i < i_Text.Length )
				{
					// j is the next opening marker at or after i; when none is left, the else
					// branch wraps the remaining tail and stops the loop.
					int j = i_Text.IndexOf("\\e",i);
					if ( j >= 0 )
					{
						// The closing marker is searched from two characters past the opener so
						// the opener itself is not matched. k then moves past the closer, or to
						// the end of the text when there is no closer, so an unclosed run is kept
						// verbatim to the end.
						int k = i_Text.IndexOf("\\e",j+2) ;
						k = ( k < 0 ) ? i_Text.Length : k+2 ;
						// Example: for "ab\e X\ecd", i is 0, j is 2 and k ends at 8. prevText is
						// "ab" and styleText is "\e X\e". The next pass starts at 8, finds no
						// marker and wraps "cd".
						string prevText = i_Text.Substring(i,j-i);
						string styleText = i_Text.Substring(j,k-j);
						
						// Empty gaps, such as two styled runs back to back or a marker at position
						// 0, add nothing.
						if ( prevText != "")
							newText += staticPrefix + prevText + staticSuffix ;
						
						newText += styleText ;
						
						i = k ;
					}
					else if ( j <= 0 )
					{
						string prevText = i_Text.Substring(i);
						if ( prevText != "" )
							newText += staticPrefix + prevText + staticSuffix ;
						break;
					}
				}
				return newText ;
			}
			else
			{
				// SIMPLE TEXT (no GSOH commands) 
				return staticPrefix + i_Text + staticSuffix;
			}
		}

		/// <summary>
		/// Add a gray button with caption [i_Caption] at the top (i_top)
		/// The button is positionned starting at i_left and with a width of i_width units.
		/// </summary>
		/// <param name="i_top"></param>
		/// <param name="i_left"></param>
		/// <param name="i_width"></param>
		/// <param name="i_Caption"></param>
		/// <returns>The bottom of the button shadow box, to place the next box.</returns>
		public static int AddButtonGrey(int i_top, int i_left, int i_width, string i_Caption, FOPS_LINK i_link = null, bool light = false)
		{
			// The caption is trimmed and padded with one space on each side, giving the text a
			// margin inside its box.
			string buttool = " "+i_Caption.Trim()+" ";

			// For a blank caption, the width is measured on a run of W characters of the same
			// length, so an empty button still gets a visible width; the row itself still shows
			// the blank caption.
			string dy = buttool;
			if ( dy.Trim() == "" )
				dy = new string('W',buttool.Length);
			
			
			// Both branches draw the same way: they add the caption row, narrow it to the measured
			// text width, and add a shadow row 2 units larger on each side. They differ only in
			// styling: light uses Button_Grey on a DARK_GRAY shadow, and the other branch uses
			// Button_Grey_Dark on a LIGHT_GRAY shadow.
			if ( light )
			{
				// TextSplitter measures the text in Arial with the style's FontStyle and font
				// size, wrapping within i_width; only the resulting Width is kept.
				int	light_width = TextSplitter.Split(dy,Styles[FOPS_StyleEnum.Button_Grey].FontStyle.ToString(),"Arial",Styles[FOPS_StyleEnum.Button_Grey].FontSize,i_width,MRO_CONTEXT.DU_Print).Width;
				
				Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Button_Grey, buttool, i_top, i_left, i_width, 0);
				// Overriding Width after FOPS_AddRow shrinks the row from i_width to the measured
				// text width, so the box fits the caption.
				Recordsets.RecordsetText.LastRow.Width = light_width;
				// x takes Top and y takes Left, each minus 2, and they are passed in that order as
				// the shadow's position. w and h add 4 so the shadow extends 2 units past every
				// edge. For example, a 60 by 12 row at top 100, left 20 gives a 64 by 16 shadow at
				// 98, 18.
				int	x	= Recordsets.RecordsetText.LastRow.Top-2;
				int	y	= Recordsets.RecordsetText.LastRow.Left-2;
				int	w	= Recordsets.RecordsetText.LastRow.Width+4;
				int	h	= Recordsets.RecordsetText.LastRow.Height+4;

				// The caption row is saved before the shadow is added, because LastRow then moves
				// to the shadow while the link must attach to the caption.
				ROW_Text LastRow	= Recordsets.RecordsetText.LastRow;
				FOPS_Style	SHADOW = new FOPS_Style();
				SHADOW.BackGroundType 	= 1;
				SHADOW.BackColor		= DARK_GRAY;
				Recordsets.RecordsetText.FOPS_AddRow(SHADOW,"",x,y,w,-1);
				// FOPS_AddRow receives only w, so height and width are set right after the add to
				// give the shadow its full h by w size.
				Recordsets.RecordsetText.LastRow.Height	= h;
				Recordsets.RecordsetText.LastRow.Width	= w;

				// The shadow's Bottom is the lowest edge of the button and becomes the return
				// value for placing the next element.
				i_top	= Recordsets.RecordsetText.LastRow.Bottom;
				
				// A designation row linking the caption to i_link is added only when a link is
				// given.
				if ( i_link != null )
					Recordsets.RecordsetText.FOPS_AddDesignationRow(LastRow,i_link);
				
			}
			else
			{
				int	light_width = TextSplitter.Split(dy,Styles[FOPS_StyleEnum.Button_Grey_Dark].FontStyle.ToString(),"Arial",Styles[FOPS_StyleEnum.Button_Grey].FontSize,i_width,MRO_CONTEXT.DU_Print).Width;
				
				Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Button_Grey_Dark, buttool, i_top, i_left, i_width, 0);
				Recordsets.RecordsetText.LastRow.Width = light_width;
				int	x	= Recordsets.RecordsetText.LastRow.Top-2;
				int	y	= Recordsets.RecordsetText.LastRow.Left-2;
				int	w	= Recordsets.RecordsetText.LastRow.Width+4;
				int	h	= Recordsets.RecordsetText.LastRow.Height+4;

				ROW_Text LastRow	= Recordsets.RecordsetText.LastRow;
				FOPS_Style	SHADOW = new FOPS_Style();
				SHADOW.BackGroundType 	= 1;
				SHADOW.BackColor		= LIGHT_GRAY;
				Recordsets.RecordsetText.FOPS_AddRow(SHADOW,"",x,y,w,-1);
				Recordsets.RecordsetText.LastRow.Height	= h;
				Recordsets.RecordsetText.LastRow.Width	= w;

				i_top	= Recordsets.RecordsetText.LastRow.Bottom;
				
				if ( i_link != null )
					Recordsets.RecordsetText.FOPS_AddDesignationRow(LastRow,i_link);
			}
			
			return i_top;
		}

	}

	/// <summary>
	/// FOPS Style definition.
	/// </summary>
	public class FOPS_Style
	{
		public int BackGroundType = 0; // light bar BackGround 
		public int Offset = 0; // Offset of this style only
		public bool 	PrintAdjustEnabled = false; // If true, enables MRO_CONTEXT PrintAdjust
		public int		PaddingLeft = 0; // padding left of the element.
		/// <summary>
		/// Accepts either "A" followed by a percentage of MRO_CONTEXT.ReferenceFontSize, or a plain
		/// absolute integer; the input is trimmed and the prefix is matched case-insensitively.
		/// int.Parse throws FormatException on anything else. There is no getter, so read the
		/// computed value from FontSize.
		/// </summary>
		public string FontSizeDef {
			set {
				string	valUpper = value.Trim().ToUpperInvariant();
				
				if ( valUpper.StartsWith("A") )
				{
					// Multiplication comes before the integer division, so with a reference of 10,
					// "A80" gives 800 / 100 = 8. Remainders are still dropped; for example, "A85"
					// gives 8.
					m_FontSize	= int.Parse(valUpper.Substring(1)) * MRO_CONTEXT.ReferenceFontSize / 100 ;
				}
				else
				{
					m_FontSize = int.Parse(valUpper) ;
				}
			}
		} 
		public int FontSize {
			get { return m_FontSize; }
		}
		
		/// <summary>
		/// Parsed exactly like FontSizeDef, but into ParaSpacing; "0" gives no spacing and "A50"
		/// gives half the reference size.
		/// </summary>
		public string ParaSpacingDef {
			set {
				string	valUpper = value.Trim().ToUpperInvariant();
				
				if ( valUpper.StartsWith("A") )
				{
					m_ParaSpacing	= int.Parse(valUpper.Substring(1)) * MRO_CONTEXT.ReferenceFontSize / 100 ;
				}
				else
				{
					m_ParaSpacing = int.Parse(valUpper) ;
				}
			}
		}
		public int ParaSpacing
		{
			get { return m_ParaSpacing; }
		}

		/// <summary>
		/// The color fields hold the nine-digit strings from FOPS_StylesManager and default to
		/// black text on a white background.
		/// </summary>
		public string Forecolor = FOPS_StylesManager.BLACK;
		public string BackColor = FOPS_StylesManager.WHITE;
		public int TextAlign = 2;
		public string FontName = MRO_CONTEXT.DefaultFontName;
		public int FontStyle = 1;

		/// <summary>
		/// Unless a Def setter runs, font size equals the reference size and paragraph spacing is
		/// half of it with integer division, so a reference of 11 gives 5.
		/// </summary>
		private int m_FontSize = MRO_CONTEXT.ReferenceFontSize;
		private int m_ParaSpacing = MRO_CONTEXT.ReferenceFontSize / 2;

		/// <summary>
		/// 	Copy constructor
		/// </summary>
		/// <param name="i_style"></param>
		public FOPS_Style(FOPS_Style i_style)
		{
			this.Forecolor	= i_style.Forecolor;
			this.BackGroundType	= i_style.BackGroundType;
			this.BackColor	= i_style.BackColor;
			this.TextAlign	= i_style.TextAlign;
			this.FontName	= i_style.FontName;
			this.FontStyle	= i_style.FontStyle;
			this.Offset		= i_style.Offset;
			this.PrintAdjustEnabled = i_style.PrintAdjustEnabled;
			// Sizes are copied through the Def setters as plain numbers, so the copy keeps the
			// source's absolute values. It is not rescaled if ReferenceFontSize has changed since
			// the source was built.
			this.FontSizeDef	= i_style.FontSize.ToString();
			this.ParaSpacingDef	= i_style.ParaSpacing.ToString();
			this.PaddingLeft	= i_style.PaddingLeft;
		}

		/// <summary>
		/// Leaves every member at its field initializer.
		/// </summary>
		public FOPS_Style()
		{
		}
	}
}
