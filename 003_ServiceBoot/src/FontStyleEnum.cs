using System.ComponentModel;

namespace ServiceBoot
{
    public enum FontStyleEnum
    {
        [Description("normal")]
        normal = 1,
        [Description("bold")]
        bold = 2, 
        [Description("italic")]
        italic = 3, 
        [Description("bolditalic")]
        bolditalic = 4,
        [Description("normalunderlined")]
        normalunderlined = 5,
        [Description("normalstrike")]
        normalstrike = 6,

        /// <summary>
        /// These two values do not follow the 1 to 6 series of styles and have no Description.
        /// </summary>
        CellBoldBorders = 3842,
        CellThinBorders  = 242,
    }
}
