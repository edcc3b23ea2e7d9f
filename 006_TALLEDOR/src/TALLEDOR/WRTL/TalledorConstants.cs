/*
 * Holds shared limits, the list of action names, and string codes for visibility, background, text
 * alignment and font style; every code is a string, so comparisons are textual.
 */
using System;

namespace TALLEDOR.WRTL
{
    public class TalledorConstants
    {
        /// <summary>
        /// These limits are static fields, not constants, so any code can reassign them at run
        /// time.
        /// </summary>
        public static int MAX_LAYER_NB = 30;
        public static int MAX_CARAC_NB = 4000;
        public static int MAX_OBJ_Nb = 500;
        /// <summary>
        /// Thirteen names with NONE at index 0; SEND and SCRIPT are also the names
        /// TalledorAction.Name can return.
        /// </summary>
        public static String[] ACTION_NAMES = new String[] { "NONE", "UPDATE", "SEND", "GOTO", "PREVIOUS", "NEXT", "SCRIPT", "RUN", "PCALL", "SCROLLV", "SCROLLH", "TRANSAC", "WIFI" };
    }

    public class VisiblityEnum
    {
        public const String visible = "1";
        public const String invisible = "0";
        public const String clignotement_1 = "4";
        public const String clignotement_2 = "5";
    }

    public class BackGroundTypeEnum
    {
        public const String opaque = "1";
        public const String transparent = "0";
    }

    public class TextAlignEnum
    {
        /// <summary>
        /// Codes run 0-2, 4-6 and 8-10, so "3" and "7" match no member.
        /// </summary>
        public const String TopCenter = "0";
        public const String TopRight = "1";
        public const String TopLeft = "2";
        public const String MiddleCenter = "4";
        public const String MiddleRight = "5";
        public const String MiddleLeft = "6";
        public const String BottomCenter = "8";
        public const String BottomRigth = "9";
        public const String BottomLeft = "10";
    }

    public class FontStyleEnum
    {
        public const String normal = "1";
        public const String bold = "2";
        public const String italic = "3";
        public const String bolditalic = "4";
        public const String normalunderlined = "5";
        public const String normalstrike = "6";
        public const String boldunderlined = "7";
    }
}
