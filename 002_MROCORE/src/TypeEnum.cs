/*
 * Public string constants that label kinds of entries, such as tasks, figures, items, searches and
 * front-matter lists. Each value spells the same text as its constant name, so a stored or
 * received value can be matched with a switch on these constants or with string equality. The
 * class holds no state and no methods.
 */
namespace MRO.CORE
{
    /// <summary>
    /// Every member is const, so the strings are compiled into each referencing assembly. Changing
    /// a value needs those assemblies rebuilt, or they keep comparing against the old text.
    /// </summary>
    public class TypeEnum
    {
		public const string OTHER = "OTHER";
		public const string EIN_CROSS_SEARCH = "EIN_CROSS_SEARCH";
		public const string TS_FLTROW_GROUP = "TS_FLTROW_GROUP";
		public const string TS_POSSIBLE_CAUSES = "TS_POSSIBLE_CAUSES";
		public const string TS_CORRELATION = "TS_CORRELATION";

		public const string VENDATA = "VENDATA";
		public const string VENDOR = "VENDOR";
		public const string GRAPHIC = "GRAPHIC";
		public const string SHEET = "SHEET";

		public const string TASK = "TASK";
		public const string SUBTASK = "SUBTASK";

		public const string CHAPTER = "CHAPTER";
		public const string SECTION = "SECTION";
		public const string SUBJECT = "SUBJECT";

		public const string PGBLK = "PGBLK";
		public const string ACCLST = "ACCLST";
		public const string ACCESS = "ACCESS";
		public const string INTRO = "INTRO";
		public const string LEGALNTC = "LEGALNTC";
		public const string EFFXREF = "EFFXREF";
		public const string GLOSSARY = "GLOSSARY";
		public const string SBLIST = "SBLIST";
		public const string COCLIST = "COCLIST";
		public const string ZONING = "ZONING";
		public const string ZONE = "ZONE";
		public const string EIN = "EIN";

		public const string HILIGHTS_IMAGE = "HILIGHTS_IMAGE";

		public const string IMAGE = "IMAGE";
		public const string ITEM = "ITEM";
		public const string ZONE_SEARCH = "ZONE_SEARCH";
		public const string EIN_SEARCH = "EIN_SEARCH";
		public const string ITEM_PARTNBR = "ITEM_PARTNBR";
		public const string PARTNBR_VENDOR_KEYWORD = "PARTNBR_VENDOR_KEYWORD";
		public const string TABLE = "TABLE";
        /// <summary>
        /// DS1ITEM sits apart from DS2ITEM through DS4ITEM, which are declared further down; all
        /// four are distinct values.
        /// </summary>
        public const string DS1ITEM = "DS1ITEM";

		public const string PNRDATA = "PNRDATA";
		public const string DESCSET = "DESCSET";
		public const string TASKSET = "TASKSET";
		public const string DESC = "DESC";
		public const string FTNOTE = "FTNOTE";

		public const string DS2ITEM = "DS2ITEM";
		public const string DS3ITEM = "DS3ITEM";
		public const string DS4ITEM = "DS4ITEM";

		/// <summary>
		/// L1ITEM through L4ITEM differ only by the digit, so a comparison on a prefix alone would
		/// match all four.
		/// </summary>
		public const string L1ITEM = "L1ITEM";
		public const string L2ITEM = "L2ITEM";
		public const string L3ITEM = "L3ITEM";
		public const string L4ITEM = "L4ITEM";

		public const string JSUI = "JSUI";

		public const string FIGURE = "FIGURE";

		public const string IDENT = "IDENT";

		public const string VENDLIST = "VENDLIST";
		public const string EINLST = "EINLST";
		public const string UNIT = "UNIT";
		public const string EQROW = "EQROW";
		public const string EQIPLIST = "EQIPLIST";
		public const string EXTWROW = "EXTWROW";
		public const string EXTWLIST = "EXTWLIST";
		public const string JOB_CARD = "JOB_CARD";

		/// <summary>
		/// Search values such as SEARCH, TEXT_SEARCH and PART_SEARCH share substrings, so matching
		/// must compare whole strings; a substring test for SEARCH would also hit EIN_SEARCH or
		/// ZONE_SEARCH.
		/// </summary>
		public const string SEARCH = "SEARCH";
		public const string PART_CROSS_SEARCH = "PART_CROSS_SEARCH";
		public const string TASK_POSSIBLE_CAUSES = "TASK_POSSIBLE_CAUSES";
		public const string TEXT_SEARCH = "TEXT_SEARCH";
		public const string PART_SEARCH = "PART_SEARCH";
		public const string TS_SEARCH = "TS_SEARCH";
		public const string TS_NEXT_STEP = "TS_NEXT_STEP";
		public const string CON_TO_AMM = "CON_TO_AMM";
		public const string ITEMNBR = "ITEMNBR";
		public const string INSTLCTXT = "INSTLCTXT";
		public const string EQROW_SEARCH = "EQROW_SEARCH";
		public const string EXTWROW_SEARCH = "EXTWROW_SEARCH";

		public const string ALL_ATA_SB = "ALL_ATA_SB";
		public const string ALL_ATA_COC = "ALL_ATA_COC";

		/// <summary>
		/// Each FRONT_MATTER_ value keeps the prefix in its text, so for example
		/// FRONT_MATTER_ZONING is distinct from ZONING defined above.
		/// </summary>
		public const string FRONT_MATTER_ZONING = "FRONT_MATTER_ZONING";
        public const string FRONT_MATTER_EFFXREF = "FRONT_MATTER_EFFXREF";
		public const string FRONT_MATTER_VENDLIST = "FRONT_MATTER_VENDLIST";
		public const string FRONT_MATTER_EQIPLIST = "FRONT_MATTER_EQIPLIST";
		public const string FRONT_MATTER_EXTWLIST = "FRONT_MATTER_EXTWLIST";
		public const string FRONT_MATTER_MSTFLTAB = "FRONT_MATTER_MSTFLTAB";
		public const string FRONT_MATTER_ACCLST = "FRONT_MATTER_ACCLST";
		public const string FRONT_MATTER_HILIGHTS = "FRONT_MATTER_HILIGHTS";
		public const string FRONT_MATTER_HILIGHTS_AIPC = "FRONT_MATTER_HILIGHTS_AIPC";
		public const string FRONT_MATTER_ENSBLIST = "FRONT_MATTER_ENSBLIST";
		public const string FRONT_MATTER_ENCOCLIST = "FRONT_MATTER_ENCOCLIST";

		/// <summary>
		/// NONE is separate from OTHER at the top, with different text, so a check for one never
		/// matches the other.
		/// </summary>
		public const string NONE = "NONE";
    }
}
