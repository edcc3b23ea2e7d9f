/*
 * Describes one text style: colours, alignment, font name, font style, font size and paragraph
 * spacing, with defaults read from MRO_CONTEXT when an instance is created. Size and spacing are
 * written as strings through the Def setters and read back as ints. With a reference size of 20,
 * "A150" gives 20 * 150 / 100 = 30, and "12" gives 12.
 */
namespace MRO.CORE
{
	/// <summary>
	/// S1000D Style definition.
	/// </summary>
	public class S1000D_Style
	{
		public int BackGroundType = 0; // light bar BackGround 
		public string FontSizeDef {
			set {
				string	valUpper = value.Trim().ToUpperInvariant();
				
				if ( valUpper.StartsWith("A") )
				{
					// "A" values are a percentage of the reference font size.
					m_FontSize	= int.Parse(valUpper.Substring(1)) * MRO_CONTEXT.ReferenceFontSize / 100 ;
				}
				else
				{
					// Non-numeric text, or a lone "A", makes int.Parse throw.
					m_FontSize = int.Parse(valUpper) ;
				}
			}
		} 
		public int FontSize {
			get { return m_FontSize; }
		}
		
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

		public string Forecolor = S1000D_StylesManager.BLACK;
		public string BackColor = S1000D_StylesManager.WHITE;
		public int TextAlign = 2;
		public string FontName = MRO_CONTEXT.DefaultFontName;
		public int FontStyle = 1;

		private int m_FontSize = MRO_CONTEXT.ReferenceFontSize;
		private int m_ParaSpacing = MRO_CONTEXT.ReferenceFontSize / 2;

		public S1000D_Style()
		{
		}
	}
}
