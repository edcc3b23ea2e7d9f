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

        /// <summary>
        /// Flags that are combined with a style: one thin line per side in bits 4-7 (a border on
        /// all four sides is bits 4-7 together, as in CellThinBorders), and drawing hints above
        /// bit 15.
        /// </summary>
        left = 0x10,
        top = 0x20,
        right = 0x40,
        bottom = 0x80,
        border = 0xF0,
        rectangle = border,
        line = 0x10000,
        rounded = 0x20000,
        opaque = 0x40000,
    }
}
