/*
 * Describes a rectangle by left, top, width, height and z-order, with Right and Bottom derived
 * from those fields rather than stored.
 */
namespace TALLEDOR.WRTL
{
    public class TalledorArea
    {
        private int m_Left;
        public int Left
        {
            get
            {
                return m_Left;
            }
            set
            {
                m_Left = value;
            }
        }
        private int m_Top;
        public int Top
        {
            get
            {
                return m_Top;
            }
            set
            {
                m_Top = value;
            }
        }
        private int m_Width;
        public int Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                m_Width = value;
            }
        }
        private int m_Height;
        public int Height
        {
            get
            {
                return m_Height;
            }
            set
            {
                m_Height = value;
            }
        }
        private int m_Zorder;
        public int Zorder
        {
            get
            {
                return m_Zorder;
            }
            set
            {
                m_Zorder = value;
            }
        }
        /// <summary>
        /// Setting Right keeps Left and changes Width: with Left 10, setting Right to 50 gives
        /// Width 40. Set Left first, because changing Left afterwards moves the right edge, and a
        /// Right below Left yields a negative Width. Bottom works the same way with Top and Height.
        /// </summary>
        public int Right
        {
            get
            {
                return m_Left + m_Width;
            }
            set
            {
                m_Width = value - m_Left;
            }
        }

        public int Bottom
        {
            get
            {
                return m_Top + m_Height;
            }
            set
            {
                m_Height = value - m_Top;
            }
        }

        public TalledorArea()
        {

        }

        /// <summary>
        /// Copies all five stored fields from i_Source; a null source throws
        /// NullReferenceException.
        /// </summary>
        public TalledorArea(TalledorArea i_Source)
        {
            m_Left = i_Source.Left;
            m_Top = i_Source.Top;
            m_Width = i_Source.Width;
            m_Height = i_Source.Height;
            m_Zorder = i_Source.Zorder;
        }

        /// <summary>
        /// Width left from x = i_Left to the right edge: Left 10, Width 100 and i_Left 30 give 80.
        /// It goes negative when i_Left lies beyond the right edge.
        /// </summary>
        public int UsefullWidth(int i_Left)
        {
            return m_Width + m_Left - i_Left;
        }
    }
}
