/*
 * Holds a static print number shared by all Builder instances, kept between 0 and 999 by resetting
 * to zero whenever an assignment falls outside that range.
 */
using Android.OS;
using Xfinium.Pdf;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.Content;

namespace TALLEDOR.WRTL
{
    public partial class Builder
    {
        private const int MAX_LENGTH = 4000;

        private static int Printnumber
        {
            get
            {
                return m_Printnumber;
            }
            set
            {
                // Out-of-range values reset to zero instead of clamping, so incrementing from 999
                // to 1000 stores 0, and assigning -5 also stores 0.
                if (value > 999)
                {
                    m_Printnumber = 0;
                    return;
                }
                if (value < 0)
                {
                    m_Printnumber = 0;
                    return;
                }
                m_Printnumber = value;
            }
        }
    }
}
