/*
 * Turns a named paper format or a custom size into a page width and height in points. The size is
 * converted to inches and multiplied by a DPI, which is 72 unless one is given. Landscape swaps
 * the two values. The custom-size constructor takes no orientation, so its width and height are
 * used as passed.
 */
namespace TALLEDOR.WRTL
{
    public class WPDF_Paper
    {
        /// <summary>
        /// Fallback of roughly A4 portrait at 72 DPI; every constructor overwrites both values.
        /// </summary>
        private double m_PtWidth = 596;
        private double m_PtHeight = 842;

        public double PtWidth { get { return m_PtWidth; } }

        public double PtHeight { get { return m_PtHeight; } }

        public WPDF_Paper(PaperFormat i_PaperFormat, PaperOrientation i_Orientation = PaperOrientation.Portrait)
        {
            switch (i_PaperFormat)
            {
                case PaperFormat.A5: InitFromSize(148, 210, PaperSizeUnit.mm); break;
                case PaperFormat.A4: InitFromSize(210, 297, PaperSizeUnit.mm); break;
                case PaperFormat.A3: InitFromSize(297, 420, PaperSizeUnit.mm); break;
                case PaperFormat.B4: InitFromSize(250, 353, PaperSizeUnit.mm); break;
                case PaperFormat.B3: InitFromSize(353, 500, PaperSizeUnit.mm); break;
                case PaperFormat.Letter: InitFromSize(216, 279, PaperSizeUnit.mm); break;
                case PaperFormat.Legal: InitFromSize(216, 356, PaperSizeUnit.mm); break;

                // Any format not listed falls back to A4.
                default: InitFromSize(210, 297, PaperSizeUnit.mm); break;
            }

            if (i_Orientation == PaperOrientation.Landscape)
            {
                double l_Temp = m_PtWidth;
                m_PtWidth = m_PtHeight;
                m_PtHeight = l_Temp;
            }
        }

        public WPDF_Paper(double i_Width, double i_Height, PaperSizeUnit i_Unit, double i_DPI)
        {
            InitFromSize(i_Width, i_Height, i_Unit, i_DPI);
        }

        /// <summary>
        /// Divides by the units per inch and multiplies by the DPI. For example, A4 in mm at 72 DPI
        /// gives 210 × 72 / 25.4 ≈ 595.28 and 297 × 72 / 25.4 ≈ 841.89. Any unit other than cm or
        /// inch is treated as mm.
        /// </summary>
        private void InitFromSize(double i_Width, double i_Height, PaperSizeUnit i_Unit, double i_DPI=72)
        {
            double l_DPI = i_DPI;
            double l_inchConversion = 25.4;// mm
            switch (i_Unit)
            {
                case PaperSizeUnit.cm: l_inchConversion = 2.54; break;
                case PaperSizeUnit.inch: l_inchConversion = 1; break;
            }

            //(l_DPI / l_inchConversion)=>pixel/mm
            m_PtWidth = i_Width * l_DPI / l_inchConversion;
            m_PtHeight = i_Height * l_DPI / l_inchConversion;
        }

    }
}
