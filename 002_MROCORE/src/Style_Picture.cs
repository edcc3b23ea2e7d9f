/*
 * Plain data holder for one picture style, filled by StylesManager_Picture.Init, where
 * BackGroundType becomes "0" for an inherited color and "1" otherwise.
 */
namespace MRO.CORE
{
    public class Style_Picture
    {
        #region "Business Svre Definition"
        public string                            Id;
        public string                            Align;
        public int                               PadLeft;
        public int                               PadTop;
        public string                            BackColor;
        public string                            BackGroundType;
        public string                            StretchMode;
        #endregion
    }
}
