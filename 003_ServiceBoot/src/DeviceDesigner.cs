/*
 * Turns a device's pixel size into layout measures and preset controls for the page builders. The
 * constructor fixes a ratio of device width to 1280. Every height, margin and icon size is a
 * reference pixel count multiplied by that ratio through Scale, and only ActionBarTop also depends
 * on the device height. The label factories all build on the private GetText, which WithBack turns
 * opaque. GetIcons reads OutputPath, so OutputPath must be set before icons are requested.
 */
using System;
using System.IO;

namespace ServiceBoot
{
    /// <summary>
    /// Layout rules of one device: every size is scaled from a 1280 pixel wide screen, the colours
    /// are RRRGGGBBB strings, and the Get* methods return preset labels and pictures that the
    /// page builders place.
    /// </summary>
    public class DeviceDesigner
    {
        private const double REFERENCE_WIDTH = 1280.0;
        // One unit is 16 pixels on the reference screen.
        private const double UNIT = 16.0;

        private int m_Width = 0;
        private int m_Height = 0;
        /// <summary>
        /// Device width divided by REFERENCE_WIDTH, a double division because the constant is
        /// double: 1920 gives 1.5 and 800 gives 0.625. Height plays no part in it.
        /// </summary>
        private double m_Ratio = 1.0;

        /// <summary>
        /// Both are filled by the caller after construction. OutputPath is the folder that icon
        /// file names are combined with.
        /// </summary>
        public string Type = "";
        public string OutputPath = "";

        public string Color_Text1 { get { return color.Color_Text1; } }
        /// <summary>
        /// Nine-digit RRRGGGBBB strings. Some colours are read through color, and the rest are
        /// fields that callers may overwrite.
        /// </summary>
        public string Color_Text2 = "090090090";
        public string Color_TextIcon = "255255255";
        public string Color_Text_Contrast = "255255255";
        public string Color_Text_Contrast2 = "000051102";
        public string Color_Label = "102102102";
        public string Color_Accent = "000102153";
        public string Color_Accent2 = "000153204";
        public string Color_ActionBar = "051051051";
        public string Color_Borders { get { return color.Color_Borders; } }
        public string Color_Header = "000051102";
        public string COlor_Header2 = "000102153";
        public string Color_ShapeBack1 { get { return color.Color_ShapeBack1; } }
        public string Color_ShapeBack5 { get { return color.Color_ShapeBack5; } }
        public string Color_Page = "255255255";
        public string Color_Error = "204000000";
        public string Coloralt1 = "255255255";
        public string Coloralt2 = "235240245";

        public DeviceDesigner(int i_Width, int i_Height)
        {
            m_Width = i_Width;
            m_Height = i_Height;
            m_Ratio = i_Width / REFERENCE_WIDTH;
        }

        public int Width { get { return m_Width; } }
        public int Height { get { return m_Height; } }

        public int HeaderTop { get { return 0; } }
        /// <summary>
        /// At 1920 wide, HeaderHeight is Scale(80) = 120, and HeaderBottom is also 120 because the
        /// header starts at 0.
        /// </summary>
        public int HeaderHeight { get { return Scale(80); } }
        public int HeaderBottom { get { return HeaderTop + HeaderHeight; } }
        public int ActionBarHeight { get { return Scale(60); } }
        /// <summary>
        /// The action bar sits on the bottom edge: at 1280 by 800 it is 60 tall and starts at 740.
        /// </summary>
        public int ActionBarTop { get { return m_Height - ActionBarHeight; } }

        public int ElementSpacing { get { return Scale(5); } }
        public int CommonMargin { get { return Scale(10); } }
        public int MinimalMargin { get { return Scale(4); } }
        public int IconSize { get { return Scale(48); } }
        public int LabelHeight { get { return Scale(30); } }

        public int Title1Height { get { return Scale(30); } }
        public int Title2Height { get { return Scale(24); } }
        public int Content1Height { get { return Scale(20); } }
        public int Content2Height { get { return Scale(18); } }
        public int ContentjobreportHeight { get { return Scale(16); } }
        public int TOC_FirstLineHeight { get { return Scale(30); } }
        public int TOC_SecondLineHeight { get { return Scale(20); } }
        public int TOC_SeparationHeight { get { return Scale(2); } }

        /// <summary>
        /// Math.Round rounds halves to even by default. At 800 wide, 5 reference pixels give 3.125
        /// and round to 3, while an exact 2.5 would round to 2.
        /// </summary>
        private int Scale(double i_ReferencePixels)
        {
            // Never below one pixel, so a margin or a line does not vanish on a small screen.
            return Math.Max(1, (int)Math.Round(i_ReferencePixels * m_Ratio));
        }

        /// <summary>
        /// One unit is 16 reference pixels, scaled like any other size: 2 units at 1920 wide give
        /// Scale(32) = 48.
        /// </summary>
        public int UnitToPixels(double i_Units)
        {
            return Scale(i_Units * UNIT);
        }

        /// <summary>
        /// Uses the device width unscaled and truncates, since it is integer arithmetic: 33 percent
        /// of 1000 gives 330. Multiplying before dividing keeps the precision that dividing first
        /// would lose.
        /// </summary>
        public int PercentTotalWidthToPixels(int i_Percent)
        {
            return m_Width * i_Percent / 100;
        }

        /// <summary>
        /// Percent of the width left between the two common margins.
        /// </summary>
        public int PercentMargedWidthToPixels(int i_Percent)
        {
            // At 1280 wide, CommonMargin is 10, so 50 percent gives (1280 - 20) * 50 / 100 = 630.
            return (m_Width - 2 * CommonMargin) * i_Percent / 100;
        }

        /// <summary>
        /// The base of every preset label: transparent, centred, Arial, visible and of the given
        /// height. Width, position and caption are left for the caller to set.
        /// </summary>
        private TalledorLabel GetText(string i_ForeColor, int i_Height, FontStyleEnum i_Style)
        {
            TalledorLabel l_Label = new TalledorLabel();
            l_Label.ForeColor = i_ForeColor;
            l_Label.BackGroundType = BackGroundTypeEnum.transparent;
            l_Label.FontName = "Arial";
            // The font fills about two thirds of the line.
            l_Label.FontSize = Math.Max(1, i_Height * 2 / 3);
            l_Label.FontStyle = i_Style;
            l_Label.TextAlign = TextAlign.Center;
            l_Label.Height = i_Height;
            l_Label.Visible = VisiblityEnum.visible;
            return l_Label;
        }

        /// <summary>
        /// Changes the label it is given and returns that same object, so it can wrap a factory
        /// call directly.
        /// </summary>
        private TalledorLabel WithBack(TalledorLabel i_Label, string i_BackColor)
        {
            i_Label.BackColor = i_BackColor;
            i_Label.BackGroundType = BackGroundTypeEnum.opaque;
            return i_Label;
        }

        public TalledorLabel GetTitle1(string i_ForeColor) { return GetText(i_ForeColor, Title1Height, FontStyleEnum.bold); }
        public TalledorLabel GetTitle1(string i_ForeColor, string i_BackColor) { return WithBack(GetTitle1(i_ForeColor), i_BackColor); }
        public TalledorLabel GetTitle2(string i_ForeColor) { return GetText(i_ForeColor, Title2Height, FontStyleEnum.bold); }
        public TalledorLabel GetTitle3(string i_ForeColor) { return GetText(i_ForeColor, Title2Height, FontStyleEnum.normal); }
        /// <summary>
        /// Half again the Title1 height, truncated: at 1280 wide, 30 * 3 / 2 = 45.
        /// </summary>
        public TalledorLabel GetTitlebig1(string i_ForeColor) { return GetText(i_ForeColor, Title1Height * 3 / 2, FontStyleEnum.bold); }
        public TalledorLabel GetTitle_pdf(string i_ForeColor) { return GetText(i_ForeColor, Title1Height, FontStyleEnum.bold); }
        public TalledorLabel GetLabel(string i_ForeColor) { return GetText(i_ForeColor, LabelHeight, FontStyleEnum.normal); }
        public TalledorLabel GetContent1(string i_ForeColor) { return GetText(i_ForeColor, Content1Height, FontStyleEnum.normal); }
        public TalledorLabel GetContent2(string i_ForeColor) { return GetText(i_ForeColor, Content2Height, FontStyleEnum.normal); }
        public TalledorLabel GetContent3(string i_ForeColor) { return GetText(i_ForeColor, Content2Height, FontStyleEnum.bold); }
        public TalledorLabel GetContent4(string i_ForeColor) { return GetText(i_ForeColor, Content1Height, FontStyleEnum.bold); }
        public TalledorLabel GetContent5(string i_ForeColor) { return GetText(i_ForeColor, ContentjobreportHeight, FontStyleEnum.normal); }
        public TalledorLabel GetContentjobreport(string i_ForeColor) { return GetText(i_ForeColor, ContentjobreportHeight, FontStyleEnum.normal); }
        public TalledorLabel GetTocFirstLine(string i_ForeColor) { return GetText(i_ForeColor, TOC_FirstLineHeight, FontStyleEnum.bold); }
        public TalledorLabel GetTocSecondLine(string i_ForeColor) { return GetText(i_ForeColor, TOC_SecondLineHeight, FontStyleEnum.normal); }

        /// <summary>
        /// A plain opaque bar of the given colour, height and width, with no caption.
        /// </summary>
        public TalledorLabel GetSeparator(string i_Color, int i_Height, int i_Width)
        {
            // Foreground and background share one colour and the caption is empty, so only a solid
            // bar shows. Its left and top are left for the caller.
            TalledorLabel l_Separator = WithBack(GetText(i_Color, i_Height, FontStyleEnum.normal), i_Color);
            l_Separator.Width = i_Width;
            l_Separator.Caption = "";
            return l_Separator;
        }

        /// <summary>
        /// A label covering the rectangle, filled with the colour; an empty colour leaves it
        /// transparent.
        /// </summary>
        public TalledorLabel GetRectangle(TalledorRectangle i_Rect, string i_Color)
        {
            // The foreground comes from Color_Text1, but with an empty caption only the fill, if
            // any, is visible.
            TalledorLabel l_Rectangle = GetText(Color_Text1, i_Rect.Height, FontStyleEnum.normal);
            if (i_Color != "")
            {
                // WithBack changes l_Rectangle itself, so its return value is not needed here.
                WithBack(l_Rectangle, i_Color);
            }
            l_Rectangle.Left = i_Rect.Left;
            l_Rectangle.Top = i_Rect.Top;
            l_Rectangle.Width = i_Rect.Width;
            l_Rectangle.Caption = "";
            return l_Rectangle;
        }

        /// <summary>
        /// A square icon of IconSize, taken from the device's picture folder.
        /// </summary>
        public TalledorPicture GetIcons(string i_FileName)
        {
            TalledorPicture l_Icon = new TalledorPicture();
            l_Icon.BackGroundType = BackGroundTypeEnum.transparent;
            l_Icon.Width = IconSize;
            l_Icon.Height = IconSize;
            // Combined with OutputPath at call time. Boot sets OutputPath to the device picture
            // folder, or to the bbx folder when none is configured.
            l_Icon.FilePath = Path.Combine(OutputPath, i_FileName);
            l_Icon.Visible = VisiblityEnum.visible;
            return l_Icon;
        }

        /// <summary>
        /// The header band across the top of the screen.
        /// </summary>
        public TalledorLabel GetHeaderArea()
        {
            // Spans the full device width at the top-left corner and is HeaderHeight tall.
            TalledorLabel l_Header = GetSeparator(Color_Header, HeaderHeight, m_Width);
            l_Header.Left = 0;
            l_Header.Top = HeaderTop;
            return l_Header;
        }
    }
}
