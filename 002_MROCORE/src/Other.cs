/*
 * Holds the named constants shared across the library: integer codes whose MASK values pick out a
 * bit field from one Int32 style word, colour codes as fixed-width strings, and the tag,
 * attribute, category and document names used as string keys. None of the classes has state or
 * methods, so they can be used in any order. A field is read by ANDing the packed word with its
 * MASK. For example, 0x000000F6 gives a horizontal code of 2 (Left), a vertical code of 4 (Middle)
 * and a thin-border code of 0xF0 (All).
 */
using System;

namespace MRO.CORE
{
    public class HAlignEnum
    {
        /// <summary>
        /// Horizontal codes sit in bits 0–1, so Center is 0 and is also the result when no
        /// horizontal bits are set.
        /// </summary>
        public const Int32 Center = 0;
        public const Int32 Right = 1;
        public const Int32 Left = 2;

        public const Int32 MASK = 0x00000003;
    }

    public class VAlignEnum
    {
        /// <summary>
        /// Vertical codes are multiples of 4 so they fill bits 2–3 without touching the horizontal
        /// bits. Top is 0, the result when neither bit is set.
        /// </summary>
        public const Int32 Top = 0;
        public const Int32 Middle = 4;
        public const Int32 Bottom = 8;

        public const Int32 MASK = 0x0000000C;
    }

    public class FontStyleEnum
    {
        /// <summary>
        /// These are whole codes, not combinable flags: Bold | Italic would give 3, which is
        /// Italic, so BoldItalic has its own value 4. Compare the masked value for equality rather
        /// than testing single bits.
        /// </summary>
        public const Int32 Normal = 1;
        public const Int32 Bold = 2;
        public const Int32 Italic = 3;
        public const Int32 BoldItalic = 4;
        public const Int32 Underlined = 5;
        public const Int32 BoldUnderlined = 7;
        public const Int32 ItalicUnderlined = 9;

        /// <summary>
        /// This mask covers bits 0–3, the same bits used by the horizontal and vertical alignment
        /// codes.
        /// </summary>
        public const Int32 MASK = 0x0000000F;
    }

    public class CellBordersEnum
    {
        /// <summary>
        /// Zero means no border bits are set in either the Thin or the Bold group.
        /// </summary>
        public const Int32 None = 0;
        public const Int32 MASK = 0x000000FF;

        public class Thin
        {
            /// <summary>
            /// Each side has one bit in bits 4–7. The combined values are ORs of those bits, e.g.
            /// Sides = Left | Right = 0x10 | 0x40 = 0x50.
            /// </summary>
            public const Int32 Left = 0x00000010;
            public const Int32 Top = 0x00000020;
            public const Int32 Right = 0x00000040;
            public const Int32 Bottom = 0x00000080;
            public const Int32 All = 0x000000F0;
            public const Int32 Sides = 0x00000050;
            public const Int32 TopBottom = 0x000000A0;
            /// <summary>
            /// Each "No" value is All with one side's bit cleared, e.g. NoTop = 0xF0 &amp; ~0x20 =
            /// 0xD0.
            /// </summary>
            public const Int32 NoTop = 0x000000D0;
            public const Int32 NoBottom = 0x00000070;
            public const Int32 NoLeft = 0x000000E0;
            public const Int32 NoRight = 0x000000B0;


            public const Int32 MASK = 0x000000F0;

        }

        public class Bold
        {
            /// <summary>
            /// The Thin layout shifted up four bits into bits 8–11. This group defines no NoLeft or
            /// NoRight values.
            /// </summary>
            public const Int32 Left = 0x00000100;
            public const Int32 Top = 0x00000200;
            public const Int32 Right = 0x00000400;
            public const Int32 Bottom = 0x00000800;
            public const Int32 All = 0x00000F00;
            public const Int32 Sides = 0x00000500;
            public const Int32 TopBottom = 0x00000A00;
            /// <summary>
            /// As with Thin, NoTop is All without Top: 0xF00 &amp; ~0x200 = 0xD00.
            /// </summary>
            public const Int32 NoTop = 0x00000D00;
            public const Int32 NoBottom = 0x00000700;

            public const Int32 MASK = 0x00000F00;
        }
    }

    public class LinePatternEnum
    {
        public const Int32 None = 0;
        /// <summary>
        /// Each pattern takes its own single bit in bits 12–15, above every border bit, so the
        /// patterns do not overlap each other.
        /// </summary>
        public const Int32 Dash = 0x00001000;
        public const Int32 Dot = 0x00002000;
        public const Int32 DashDot = 0x00004000;
        public const Int32 DashDotDot = 0x00008000;

        public const Int32 MASK = 0x0000F000;

    }

    public class BackGroundTypeEnum
    {
        /// <summary>
        /// Only two plain values and no MASK, unlike the packed bit-field classes above.
        /// </summary>
        public const Int32 Transparent = 0;
        public const Int32 Opaque = 1;
    }

    public class ColorsEnum
    {
        /// <summary>
        /// Each colour is nine decimal digits: three zero-padded components from 0 to 255, in red,
        /// green, blue order. For example, ORANGE "255102000" reads as 255, 102, 0.
        /// </summary>
        public const String BLACK = "000000000";
        public const String WHITE = "255255255";
        public const String RED = "255000000";
        public const String LIGHT_RED = "255204204";
        public const String GREEN = "000255000";
        public const String LIGHT_GREEN = "204255204";
        public const String DARK_GREEN = "000128000";
        public const String BLUE = "000000255";
        public const String LIGHT_BLUE = "204255255";
        public const String DARK_BLUE = "056075107";
        public const String BLUE_GRAY = "051153153";
        public const String YELLOW = "255225000";
        public const String LIGHT_YELLOW = "255255204";
        public const String CYAN = "058222230";
        public const String ORANGE = "255102000";
        public const String AMBER = "252179034";
        public const String MAGENTA = "255051204";
        public const String VIOLET = "255204255";
        public const String PURPLE = "255125255";
        public const String GRAY = "153153153";
        public const String DARK_GRAY = "089089089";
        public const String MEDIUM_GRAY = "166166166";
        public const String LIGHT_GRAY = "204204204";
        public const String BROWN = "153051000";
        public const String LIGHT_BROWN = "255204153";
    }


    public class CategoryEnum
    {
        /// <summary>
        /// The constant names match their string values exactly, case included.
        /// </summary>
        public const String Ata2200 = "Ata2200";
        public const String Eo = "Eo";
    }

    public class XmlTagNameEnum
    {

        /// <summary>
        /// Element names are all upper case, so string comparisons against them must use the same
        /// case.
        /// </summary>
        public const String BLOCK = "BLOCK";
        public const String PARA = "PARA";
        public const String TABLE = "TABLE";
        public const String HEADER = "HEADER";
        public const String ULIST = "ULIST";
        public const String NLIST = "NLIST";
        public const String UITEM = "UITEM";
        public const String NITEM = "NITEM";
        public const String TEXT = "TEXT";
        public const String TITLE = "TITLE";
        public const String VALUE = "VALUE";
        public const String LINK = "LINK";
        public const String EXTRA = "EXTRA";
        public const String CONTENT = "CONTENT";
        public const String CELL = "CELL";
        public const String ROW = "ROW";
        public const String FOOT = "FOOT";
        public const String BODY = "BODY";
        public const String HEAD = "HEAD";
        public const String SPEC = "SPEC";
        public const String STARTSTEP = "STARTSTEP";
        public const String ENDSTEP = "ENDSTEP";
        public const String FLAT = "FLAT";
        public const String REF = "REF";
        public const String NEWLINE = "NEWLINE";
        public const String MARQUEE = "MARQUEE";
        public const String WIDTH = "WIDTH";
        public const String RUN = "RUN";
        public const String ACTION = "ACTION";
        public const String PICTURE = "PICTURE";
        public const String IMAGE = "IMAGE";
        public const String ADDIN = "ADDIN";
        public const String SPLIT = "SPLIT";
        public const String NSPLIT = "NSPLIT";
        public const String REVST = "REVST";
        public const String REVEND = "REVEND";
        public const String COCST = "COCST";
        public const String COCEND = "COCEND";
    }

    public class XmlAttributeNameEnum
    {
        /// <summary>
        /// Attribute names are lower case and match their constant names exactly, unlike the
        /// upper-case tag names.
        /// </summary>
        public const String style = "style";
        public const String bullet = "bullet";
        public const String incr = "incr";
        public const String col = "col";
        public const String nbcol = "nbcol";
        public const String nbrow = "nbrow";
        public const String type = "type";
        public const String url = "url";
        public const String start = "start";
        public const String key = "key";
        public const String display = "display";
        public const String name = "name";
        public const String process = "process";
        public const String senderid = "senderid";
        public const String source = "source";
        public const String margin = "margin";
    }

    public class MarqueeTypeEnum
    {
        /// <summary>
        /// Marquee types are single-digit strings rather than integers, so they are compared as
        /// text.
        /// </summary>
        public const String None = "0";
        public const String Revised = "1";
        public const String Deleted = "2";
        public const String New = "3";
    }

    public class DocumentsNames
    {
        /// <summary>
        /// Document names and root names are separate groups. AMM, TSM and AIPC have the same
        /// string in both groups, and PIPC has only a root name.
        /// </summary>
        public const String AMM_DOC_NAME = "AMM";
        public const String AMM_IFE_DOC_NAME = "AMM-IFE";
        public const String FRMFIM_DOC_NAME = "FRMFIM";
        public const String AIPC_DOC_NAME = "AIPC";
        public const String AIPC_IFE_DOC_NAME = "AIPC-IFE";
        public const String SRM_DOC_NAME = "SRM";
        public const String TSM_DOC_NAME = "TSM";
        public const String TSM_IFE_DOC_NAME = "TSM-IFE";
        public const String WDM_DOC_NAME = "WDM";
        public const String AWL_DOC_NAME = "AWL";
        public const String SDS_DOC_NAME = "SDS";
        public const String SSM_DOC_NAME = "SSM";
        public const String ASM_DOC_NAME = "ASM";
        public const String AWM_DOC_NAME = "AWM";
        public const String TC_DOC_NAME = "TC";

        /// <summary>
        /// These root names share their values with the matching document names above, so comparing
        /// the strings alone cannot tell which group a value came from.
        /// </summary>
        public const String AMM_ROOT_NAME = "AMM";
        public const String TSM_ROOT_NAME = "TSM";
        public const String AIPC_ROOT_NAME = "AIPC";
        public const String PIPC_ROOT_NAME = "PIPC";
    }

}
