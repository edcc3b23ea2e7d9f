/*
 * Holds one text style; its FontSize is scaled to the context's reference font size when assigned,
 * and GetHeight reports that size as the line height.
 */
namespace MRO.CORE
{
    public class Style_Text
    {
        #region "Private Members"
        private int                              m_FontSize     = 17;
        #endregion

        #region "Business Svre Definition"
        public string                            Id;
        public string                            ForeColor;
        public string                            BackColor;
        public string                            BackGroundType;
        public string                            FontName;
        public string                            FontStyle;
        public string                            TextAlign;
        public int                               FontSize
        {
            get
            {
                return m_FontSize;
            }
            set 
            {
                m_FontSize = value;

                // Scaling applies only above 17 and to the assigned value, so repeated sets don't
                // compound: 15 with reference 24 gives 15 × 24/17 ≈ 21.2, truncated to 21. The
                // field default of 17 bypasses the setter and is not scaled.
                if (MRO_CONTEXT.ReferenceFontSize > 17)
                {
                    m_FontSize = (int)(m_FontSize * (MRO_CONTEXT.ReferenceFontSize / 17.0));
                }
            }
        }
        #endregion

        #region "Public Members"
        #region "Provide utilitairy methods"
        public int GetHeight()
        {
            return FontSize;
        }
        #endregion
        #endregion
    }
}
