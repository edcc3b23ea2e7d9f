using Android.Net.Wifi;

using TALLEDOR.WRTL;


namespace MRO.CORE
{
    /// <summary>
    /// Layout measures for a job area; the fields default to the supervisor details area.
    /// </summary>
    public class Job_Area
    {
        public int Left = MRO_CONTEXT.AreaJobSupervisorDetails.Left;
        public int Width = MRO_CONTEXT.AreaJobSupervisorDetails.Width;
        /// <summary>
        /// The margin comes from the area's height and the font size from its Zorder, here and in
        /// the TalledorArea constructor.
        /// </summary>
        public int Margin = MRO_CONTEXT.AreaJobSupervisorDetails.Height;
        public int Fontsize = MRO_CONTEXT.AreaJobSupervisorDetails.Zorder;
        public int Top = MRO_CONTEXT.AreaJobSupervisorDetails.Top;
        /// <summary>
        /// Integer half of the margin, e.g. a margin of 25 gives a spacing of 12.
        /// </summary>
        public int ElementSpacing => (Margin / 2);

        public Job_Area(int i_left, int i_widht, int i_margin, int i_zorder, int i_top)
        {
            Left = i_left;
            Margin = i_margin;
            Width = i_widht;
            Top = i_top;
            Fontsize = i_zorder;
        }
        public Job_Area(TalledorArea i_area)
        {
            Left = i_area.Left;
            Margin = i_area.Height;
            Width = i_area.Width;
            Top = i_area.Top;
            Fontsize = i_area.Zorder;
        }
    }
}
