/*
 * Plain data holder for one block style: id, background color and type, left and top padding, and
 * text alignment.
 */
namespace MRO.CORE
{
    public class Style_Block
    {
        #region "Business Svre Definition"
        public string                            Id;
        public string                            BackColor;
        public string                            BackGroundType;
        public int                               PadLeft;
        public int                               PadTop;
        public string                            TextAlign;


        #endregion
    }
}
