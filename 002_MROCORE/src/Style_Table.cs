/*
 * Plain data holder for one table style: id, background color and type, and left and top padding.
 */
namespace MRO.CORE
{
    public class Style_Table
    {
        #region "Business Svre Definition"
        public string                            Id;
        public string                            BackColor;
        public string                            BackGroundType;
        public int                               PadLeft;
        public int                               PadTop;
        #endregion
    }
}
