using System.Collections.Generic;

namespace MRO.CORE
{
    /// <summary>
    /// Constants shared by the document kinds: revision colours, list letters, GenEWIS address
    /// templates (placeholders [%...%] are filled by S1000D_LINK), number and date formats and the
    /// column widths (in percent) of the AJCP effectivity tables.
    /// </summary>
    public static class MRO_CONSTANTS
    {
        public const string PARA_NUM_LETTERS = "abcdefghijklmnopqrstuvwxyz";
        /// <summary>
        /// Airbus and Embraer skip the letters i and o, which read as 1 and 0.
        /// </summary>
        public const string PARA_NUM_LETTERS_AIRBUS = "abcdefghjklmnpqrstuvwxyz";

        public const string DECIMAL_SEPARATOR = ".";
        public const int MIN_FONT_SIZE = 8;
        public static readonly string[] MONTH_ABBREV = { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };

        public static string GENEWIS_WIRE_TEMPLATE { get { return GenewisRoot + "?cus=[%CUS%]&msn=[%MSN_Formatted%]&wire=[%WIRE_REF%]"; } }
        public static string GENEWIS_FIN_TEMPLATE { get { return GenewisRoot + "?cus=[%CUS%]&msn=[%MSN_Formatted%]&fin=[%FIN_REF%]"; } }
        public static string GENEWIS_FIN_FAMILY_TEMPLATE { get { return GenewisRoot + "?cus=[%CUS%]&msn=[%MSN_Formatted%]&finfamily=[%FIN_REF%]"; } }
        public static string GENEWIS_HARNESS_TEMPLATE { get { return GenewisRoot + "?cus=[%CUS%]&msn=[%MSN_Formatted%]&harness=[%HARNESS_REF%]"; } }
        public static string GENEWIS_WIRE_EXTREMITY_TEMPLATE { get { return GenewisRoot + "?cus=[%CUS%]&msn=[%MSN_Formatted%]&extremity=[%EXTREMITY_REF%]"; } }
        public static string GENEWIS_ATA_TEMPLATE { get { return GenewisRoot + "?cus=[%CUS%]&msn=[%MSN%]&ata=[%ATA_REF%]"; } }

        private static string GenewisRoot
        {
            get { return MRO_PARAMS.GENEWIS_ROOT_URL != "" ? MRO_PARAMS.GENEWIS_ROOT_URL : MRO_PARAMS.DEFAULT_GENEWIS_ROOT_URL; }
        }

        /// <summary>
        /// Four aircraft a row: a narrow first cell, then a value and a spacer per aircraft.
        /// </summary>
        public static readonly List<double> AJCP_EFFLIST_AIRBUS_COLSPEC = new List<double> { 4, 20, 4, 20, 4, 20, 4, 20, 4 };
        /// <summary>
        /// Five aircraft a row.
        /// </summary>
        public static readonly List<double> AJCP_EFFLIST_BOEING_COLSPEC = new List<double> { 5, 15, 4, 15, 4, 15, 4, 15, 4, 15, 4 };

        /// <summary>
        /// Colour ("RRRGGGBBB") of a change mark: R revised, N new, D deleted, U unchanged.
        /// </summary>
        public static string RevisionColor(string i_Change)
        {
            switch ((i_Change ?? "").Trim().ToUpperInvariant())
            {
                case "R":
                    return "255000000";
                case "N":
                    return "000176080";
                case "D":
                    return "128128128";
                default:
                    return "255255255";
            }
        }
    }
}
