/*
 * Holds a flat catalogue of public string constants, one per tag name, in a single class with no
 * methods, fields, properties or state. Each constant's value is its own identifier with the
 * _TAG_NAME suffix removed, written only in upper-case letters and digits. Callers can therefore
 * name a tag by a checked identifier instead of repeating the literal. Every member is const, so
 * the values are fixed at compile time and embedded in any assembly that reads them. Nothing here
 * runs, and no order of calls or shared state is involved.
 */
namespace MRO.CORE
{
    /// <summary>
    /// The class is public and neither static nor sealed, but it declares no instance members, so
    /// creating an object of it or deriving from it adds nothing. Const members are implicitly
    /// static and cannot be read through an instance, so all access goes through the type name, as
    /// in MRO_TAGS.TITLE_TAG_NAME. Because the values are compile-time constants, they can also
    /// serve as switch case labels and attribute arguments. If a value is changed, every assembly
    /// that uses it must be rebuilt, or it keeps the old string.
    /// </summary>
    public class MRO_TAGS
    {
        /// <summary>
        /// This sets the pattern that every later entry follows: the literal is the identifier
        /// minus _TAG_NAME, so AIPC_TAG_NAME gives "AIPC". Keep that match when adding a tag, so
        /// the string can be read from the name alone. Because identifiers must be unique, the
        /// match also keeps every value distinct. As things stand, no two constants in the class
        /// share a value.
        /// </summary>
        public const string AIPC_TAG_NAME = "AIPC";
        public const string TITLE_TAG_NAME = "TITLE";
        public const string LEGALNTC_TAG_NAME = "LEGALNTC";
        public const string PROPTARY_TAG_NAME = "PROPTARY";
        public const string FULLSTMT_TAG_NAME = "FULLSTMT";
        public const string CPYRGHT_TAG_NAME = "CPYRGHT";
        public const string YEAR_TAG_NAME = "YEAR";
        public const string HOLDER_TAG_NAME = "HOLDER";
        public const string GENINFO_TAG_NAME = "GENINFO";
        public const string PARA_TAG_NAME = "PARA";
        public const string MFMATR_TAG_NAME = "MFMATR";
        public const string TRLIST_TAG_NAME = "TRLIST";
        public const string ISEMPTY_TAG_NAME = "ISEMPTY";
        public const string INTRO_TAG_NAME = "INTRO";
        /// <summary>
        /// List and item names pair up in three different spellings across the class: LIST1 with
        /// L1ITEM here, PRCLIST1 with PRCITEM1, and DSLIST1 with DS1ITEM. The digit sits in a
        /// different place in each family, so copying a neighbour's pattern when adding a level can
        /// produce a string that none of these families uses.
        /// </summary>
        public const string LIST1_TAG_NAME = "LIST1";
        public const string L1ITEM_TAG_NAME = "L1ITEM";
        public const string NOTE_TAG_NAME = "NOTE";
        public const string TXTGRPHC_TAG_NAME = "TXTGRPHC";
        public const string TXTLINE_TAG_NAME = "TXTLINE";
        /// <summary>
        /// The table names are not declared together. THEAD, SPANSPEC and TFOOT appear much further
        /// down the class, so a search for table tags has to cover the whole class, not just this
        /// run of entries.
        /// </summary>
        public const string TABLE_TAG_NAME = "TABLE";
        public const string TGROUP_TAG_NAME = "TGROUP";
        public const string COLSPEC_TAG_NAME = "COLSPEC";
        public const string TBODY_TAG_NAME = "TBODY";
        public const string ROW_TAG_NAME = "ROW";
        /// <summary>
        /// "ENTRY" is a whole-string prefix of "ENTRYCON", declared further down. The two are told
        /// apart only by comparing the full string, not by checking how a tag starts.
        /// </summary>
        public const string ENTRY_TAG_NAME = "ENTRY";
        public const string LIST2_TAG_NAME = "LIST2";
        public const string L2ITEM_TAG_NAME = "L2ITEM";
        public const string UNLIST_TAG_NAME = "UNLIST";
        public const string UNLITEM_TAG_NAME = "UNLITEM";
        public const string NUMLIST_TAG_NAME = "NUMLIST";
        public const string NUMLITEM_TAG_NAME = "NUMLITEM";
        public const string THEAD_TAG_NAME = "THEAD";
        public const string EFFXREF_TAG_NAME = "EFFXREF";
        public const string EFFDATA_TAG_NAME = "EFFDATA";
        public const string CUS_TAG_NAME = "CUS";
        public const string MODTYPE_TAG_NAME = "MODTYPE";
        public const string CEC_TAG_NAME = "CEC";
        public const string LINENBR_TAG_NAME = "LINENBR";
        public const string ECT_TAG_NAME = "ECT";
        public const string ESNBR_TAG_NAME = "ESNBR";
        public const string BENBR_TAG_NAME = "BENBR";
        public const string MSNBR_TAG_NAME = "MSNBR";
        public const string ACN_TAG_NAME = "ACN";
        public const string OPERATOR_TAG_NAME = "OPERATOR";
        public const string ZONING_TAG_NAME = "ZONING";
        public const string ZONDATA_TAG_NAME = "ZONDATA";
        public const string REFEXT_TAG_NAME = "REFEXT";
        public const string VENDLIST_TAG_NAME = "VENDLIST";
        public const string VENDATA_TAG_NAME = "VENDATA";
        /// <summary>
        /// Many other values end in MFR, such as PNRMFR, BWPMFR and UOAMFR. Each of those is a
        /// separate literal and none is built by joining a base name to this constant, so renaming
        /// one does not change the others.
        /// </summary>
        public const string MFR_TAG_NAME = "MFR";
        public const string RONDATE_TAG_NAME = "RONDATE";
        /// <summary>
        /// BNP and BWP each have a matching value with MFR appended (BNPMFR and BWPMFR), declared
        /// much further down. Several other bases follow the same two-constant pattern, for example
        /// UWP, OPT, PSP, APN, LFM, UOA, OBS, RWD, CSW, FMK, TPN, CSD, AFP and EIN.
        /// </summary>
        public const string BNP_TAG_NAME = "BNP";
        public const string BWP_TAG_NAME = "BWP";
        public const string MAD_TAG_NAME = "MAD";
        public const string VENNAME_TAG_NAME = "VENNAME";
        public const string VENADDR_TAG_NAME = "VENADDR";
        public const string VENRPL_TAG_NAME = "VENRPL";
        /// <summary>
        /// REVST and REVEND form a start/end pair. COCST and COCEND follow the same spelling
        /// further down, so a new pair should keep the ST and END endings if it is meant to read
        /// alike.
        /// </summary>
        public const string REVST_TAG_NAME = "REVST";
        public const string REVEND_TAG_NAME = "REVEND";
        public const string SBLIST_TAG_NAME = "SBLIST";
        public const string SBDATA_TAG_NAME = "SBDATA";
        public const string SBNBR_TAG_NAME = "SBNBR";
        public const string SBREV_TAG_NAME = "SBREV";
        /// <summary>
        /// ACLIST and the later ACCLST differ by one letter and by the LIST/LST ending, and they
        /// are distinct values. List names elsewhere in the class also mix the two endings (EINLST,
        /// ZONELST, CBLST, EQULST, SFTLST against SBLIST, COCLIST, DPLIST, PRTLIST), so check the
        /// spelling of each name before reusing it.
        /// </summary>
        public const string ACLIST_TAG_NAME = "ACLIST";
        public const string ICS_TAG_NAME = "ICS";
        public const string SBNRMFR_TAG_NAME = "SBNRMFR";
        public const string COCLIST_TAG_NAME = "COCLIST";
        public const string COCDATA_TAG_NAME = "COCDATA";
        public const string COCNBR_TAG_NAME = "COCNBR";
        public const string COCREV_TAG_NAME = "COCREV";
        public const string EONBR_TAG_NAME = "EONBR";
        public const string MDNBR_TAG_NAME = "MDNBR";
        /// <summary>
        /// GLOSSARY and the later GLOSDATA use different stems, so the data tag is not the list tag
        /// with DATA appended.
        /// </summary>
        public const string GLOSSARY_TAG_NAME = "GLOSSARY";
        public const string EINLST_TAG_NAME = "EINLST";
        public const string EINDATA_TAG_NAME = "EINDATA";
        public const string EINID_TAG_NAME = "EINID";
        public const string EIN_TAG_NAME = "EIN";
        public const string EINNAME_TAG_NAME = "EINNAME";
        public const string EINREF_TAG_NAME = "EINREF";
        public const string DPLIST_TAG_NAME = "DPLIST";
        public const string CHAPTER_TAG_NAME = "CHAPTER";
        public const string SECTION_TAG_NAME = "SECTION";
        public const string UNIT_TAG_NAME = "UNIT";
        public const string FIGURE_TAG_NAME = "FIGURE";
        public const string EFFECT_TAG_NAME = "EFFECT";
        /// <summary>
        /// ZONELST, ZONE, ZONING and ZONDATA are four unrelated literals. "ZONE" is also a prefix
        /// of "ZONEDESC", declared further down, so only a full-string comparison separates them.
        /// </summary>
        public const string ZONELST_TAG_NAME = "ZONELST";
        public const string ZONE_TAG_NAME = "ZONE";
        public const string GRAPHIC_TAG_NAME = "GRAPHIC";
        public const string SHEET_TAG_NAME = "SHEET";
        public const string PRTLIST_TAG_NAME = "PRTLIST";
        /// <summary>
        /// "ITEM" is a prefix of "ITEMNBR" and is contained inside the item names of several list
        /// families (L1ITEM, PRCITEM, DS1ITEM and others), so matching on a substring would catch
        /// all of them.
        /// </summary>
        public const string ITEM_TAG_NAME = "ITEM";
        public const string PNRMFR_TAG_NAME = "PNRMFR";
        public const string SUBMFR_TAG_NAME = "SUBMFR";
        public const string BWPMFR_TAG_NAME = "BWPMFR";
        public const string BNPMFR_TAG_NAME = "BNPMFR";
        /// <summary>
        /// RPLYBY and the later RPLBY differ only by the letter Y. They are separate values, and
        /// either one can be mistyped for the other without any compiler error.
        /// </summary>
        public const string RPLYBY_TAG_NAME = "RPLYBY";
        public const string INTW_TAG_NAME = "INTW";
        public const string RPLS_TAG_NAME = "RPLS";
        /// <summary>
        /// "PNR" begins several other values: PNRMFR just above, and PNRFILE, PNRDATA, PNRNHA and
        /// PNRISSUE further down. Code that needs this exact tag must compare the whole string.
        /// </summary>
        public const string PNR_TAG_NAME = "PNR";
        public const string UPA_TAG_NAME = "UPA";
        public const string TQA_TAG_NAME = "TQA";
        public const string SBEFF_TAG_NAME = "SBEFF";
        public const string SBCDATA_TAG_NAME = "SBCDATA";
        public const string SBC_TAG_NAME = "SBC";
        public const string LHZONE_TAG_NAME = "LHZONE";
        public const string RHZONE_TAG_NAME = "RHZONE";
        public const string SYM_TAG_NAME = "SYM";
        public const string ADT_TAG_NAME = "ADT";
        public const string RIQTY_TAG_NAME = "RIQTY";
        public const string GRPREF_TAG_NAME = "GRPREF";
        public const string REFINT_TAG_NAME = "REFINT";
        public const string DELETED_TAG_NAME = "DELETED";
        public const string SPAREITEM_TAG_NAME = "SPAREITEM";
        public const string MDTY_TAG_NAME = "MDTY";
        public const string UWPMFR_TAG_NAME = "UWPMFR";
        public const string UWP_TAG_NAME = "UWP";
        public const string COCEFF_TAG_NAME = "COCEFF";
        public const string RPLBY_TAG_NAME = "RPLBY";
        public const string CONDINT_TAG_NAME = "CONDINT";
        public const string PAN_TAG_NAME = "PAN";
        public const string ADN_TAG_NAME = "ADN";
        public const string SFN_TAG_NAME = "SFN";
        public const string OVUND_TAG_NAME = "OVUND";
        public const string PNRFILE_TAG_NAME = "PNRFILE";
        public const string PNRDATA_TAG_NAME = "PNRDATA";
        public const string KWD_TAG_NAME = "KWD";
        public const string LBL_TAG_NAME = "LBL";
        public const string OPTMFR_TAG_NAME = "OPTMFR";
        public const string OPT_TAG_NAME = "OPT";
        public const string SPC_TAG_NAME = "SPC";
        public const string SPL_TAG_NAME = "SPL";
        public const string USGCAT_TAG_NAME = "USGCAT";
        public const string OSC_TAG_NAME = "OSC";
        public const string OPN_TAG_NAME = "OPN";
        public const string PSPMFR_TAG_NAME = "PSPMFR";
        public const string PSP_TAG_NAME = "PSP";
        public const string BFE_TAG_NAME = "BFE";
        public const string APNMFR_TAG_NAME = "APNMFR";
        public const string APN_TAG_NAME = "APN";
        public const string APNTEXT_TAG_NAME = "APNTEXT";
        public const string LFMMFR_TAG_NAME = "LFMMFR";
        public const string LFM_TAG_NAME = "LFM";
        public const string RPNR_TAG_NAME = "RPNR";
        public const string RQTY_TAG_NAME = "RQTY";
        /// <summary>
        /// The literal here is the two characters of the identifier itself. Like every other entry,
        /// it follows the rule that the value equals the name without its suffix.
        /// </summary>
        public const string DD_TAG_NAME = "DD";
        public const string AMM_TAG_NAME = "AMM";
        public const string PRCLIST1_TAG_NAME = "PRCLIST1";
        public const string PRCITEM1_TAG_NAME = "PRCITEM1";
        /// <summary>
        /// This PRCITEM has no digit and sits between the level-one and level-two list constants.
        /// It is a separate value from PRCITEM1 through PRCITEM7, not a member of that numbered
        /// series.
        /// </summary>
        public const string PRCITEM_TAG_NAME = "PRCITEM";
        public const string PRCLIST2_TAG_NAME = "PRCLIST2";
        public const string PRCITEM2_TAG_NAME = "PRCITEM2";
        public const string PRCLIST3_TAG_NAME = "PRCLIST3";
        public const string PRCITEM3_TAG_NAME = "PRCITEM3";
        /// <summary>
        /// SPANSPEC is placed among the numbered list constants, away from the other table names.
        /// Its position has no effect on its value, because each constant is an independent
        /// literal.
        /// </summary>
        public const string SPANSPEC_TAG_NAME = "SPANSPEC";
        public const string PRCLIST4_TAG_NAME = "PRCLIST4";
        public const string PRCITEM4_TAG_NAME = "PRCITEM4";
        public const string PRCLIST5_TAG_NAME = "PRCLIST5";
        public const string PRCITEM5_TAG_NAME = "PRCITEM5";
        public const string PRCLIST6_TAG_NAME = "PRCLIST6";
        public const string PRCITEM6_TAG_NAME = "PRCITEM6";
        public const string REFBLOCK_TAG_NAME = "REFBLOCK";
        public const string SBTITLE_TAG_NAME = "SBTITLE";
        public const string ZAC_TAG_NAME = "ZAC";
        public const string MAJZONE_TAG_NAME = "MAJZONE";
        public const string ZONEDESC_TAG_NAME = "ZONEDESC";
        public const string SIDE_TAG_NAME = "SIDE";
        public const string BNDFROM_TAG_NAME = "BNDFROM";
        public const string BOUNDARY_TAG_NAME = "BOUNDARY";
        public const string FRAME_TAG_NAME = "FRAME";
        public const string STNNBR_TAG_NAME = "STNNBR";
        public const string BNDTO_TAG_NAME = "BNDTO";
        public const string GRPHCREF_TAG_NAME = "GRPHCREF";
        public const string SUBZONE_TAG_NAME = "SUBZONE";
        public const string SPECZONE_TAG_NAME = "SPECZONE";
        public const string RIB_TAG_NAME = "RIB";
        public const string ACCLST_TAG_NAME = "ACCLST";
        public const string ACCESS_TAG_NAME = "ACCESS";
        public const string ACCDATA_TAG_NAME = "ACCDATA";
        public const string ACCESSTO_TAG_NAME = "ACCESSTO";
        public const string FASTENER_TAG_NAME = "FASTENER";
        public const string FSTTYPE_TAG_NAME = "FSTTYPE";
        public const string FSTQTY_TAG_NAME = "FSTQTY";
        public const string OPENHOUR_TAG_NAME = "OPENHOUR";
        public const string ACCEIN_TAG_NAME = "ACCEIN";
        public const string GLOSDATA_TAG_NAME = "GLOSDATA";
        /// <summary>
        /// "TERM" is a prefix of TERMNBR, TERMPNR and TERMCODE, which are declared further down, so
        /// a prefix test would treat all four as the same tag.
        /// </summary>
        public const string TERM_TAG_NAME = "TERM";
        public const string DEF_TAG_NAME = "DEF";
        public const string SUBJECT_TAG_NAME = "SUBJECT";
        public const string PGBLK_TAG_NAME = "PGBLK";
        /// <summary>
        /// "TASK" begins many later values, such as TASKREQ, TASKSET, TASKREF, TASKDATA, TASKCARD
        /// and TASKPROC. Each of those is a separate tag name that does not depend on this one.
        /// </summary>
        public const string TASK_TAG_NAME = "TASK";
        public const string ASSODATA_TAG_NAME = "ASSODATA";
        public const string TFMATR_TAG_NAME = "TFMATR";
        public const string PRETOPIC_TAG_NAME = "PRETOPIC";
        public const string STDNAME_TAG_NAME = "STDNAME";
        public const string TOPIC_TAG_NAME = "TOPIC";
        public const string SUBTASK_TAG_NAME = "SUBTASK";
        public const string WARNING_TAG_NAME = "WARNING";
        public const string CAUTION_TAG_NAME = "CAUTION";
        public const string TOOLNBR_TAG_NAME = "TOOLNBR";
        /// <summary>
        /// CBLST, CBSUBLST, CBDATA, CB, CBNAME and CBLOC share the CB start. The two-character CB
        /// value is a prefix of all the others.
        /// </summary>
        public const string CBLST_TAG_NAME = "CBLST";
        public const string CBSUBLST_TAG_NAME = "CBSUBLST";
        public const string CBDATA_TAG_NAME = "CBDATA";
        public const string CB_TAG_NAME = "CB";
        public const string CBNAME_TAG_NAME = "CBNAME";
        public const string CBLOC_TAG_NAME = "CBLOC";
        public const string LIST3_TAG_NAME = "LIST3";
        public const string L3ITEM_TAG_NAME = "L3ITEM";
        public const string CHGDESC_TAG_NAME = "CHGDESC";
        public const string TED_TAG_NAME = "TED";
        public const string TOOLNAME_TAG_NAME = "TOOLNAME";
        public const string LIST4_TAG_NAME = "LIST4";
        public const string L4ITEM_TAG_NAME = "L4ITEM";
        public const string CON_TAG_NAME = "CON";
        public const string CONNBR_TAG_NAME = "CONNBR";
        public const string CONNAME_TAG_NAME = "CONNAME";
        public const string EQUNAME_TAG_NAME = "EQUNAME";
        public const string LIST5_TAG_NAME = "LIST5";
        public const string L5ITEM_TAG_NAME = "L5ITEM";
        /// <summary>
        /// "TOR" is a prefix of "TORVALUE" just below, and the two are distinct values.
        /// </summary>
        public const string TOR_TAG_NAME = "TOR";
        public const string TORVALUE_TAG_NAME = "TORVALUE";
        public const string EXPD_TAG_NAME = "EXPD";
        public const string CSN_TAG_NAME = "CSN";
        public const string EXPDNAME_TAG_NAME = "EXPDNAME";
        public const string ITEMNBR_TAG_NAME = "ITEMNBR";
        public const string NCON_TAG_NAME = "NCON";
        public const string EQULST_TAG_NAME = "EQULST";
        public const string EQUDATA_TAG_NAME = "EQUDATA";
        public const string SFTLST_TAG_NAME = "SFTLST";
        public const string SFTDATA_TAG_NAME = "SFTDATA";
        public const string ATANBR_TAG_NAME = "ATANBR";
        public const string TASKREQ_TAG_NAME = "TASKREQ";
        /// <summary>
        /// ELAPSTIM, MANHOUR and NBRPERS have near-twins further down: ELAPTIME, MANHOURS and
        /// NBRPEOPL. The two sets are different strings, so using one constant in place of its twin
        /// yields a different tag name.
        /// </summary>
        public const string ELAPSTIM_TAG_NAME = "ELAPSTIM";
        public const string MANHOUR_TAG_NAME = "MANHOUR";
        public const string NBRPERS_TAG_NAME = "NBRPERS";
        public const string COCST_TAG_NAME = "COCST";
        public const string COCEND_TAG_NAME = "COCEND";
        public const string WM_TAG_NAME = "WM";
        public const string LIST6_TAG_NAME = "LIST6";
        public const string L6ITEM_TAG_NAME = "L6ITEM";
        public const string WMLIST_TAG_NAME = "WMLIST";
        public const string EQIPLIST_TAG_NAME = "EQIPLIST";
        public const string EQROW_TAG_NAME = "EQROW";
        public const string PARTDESC_TAG_NAME = "PARTDESC";
        public const string LOCATION_TAG_NAME = "LOCATION";
        public const string HDIAGNBR_TAG_NAME = "HDIAGNBR";
        public const string MAXPOS_TAG_NAME = "MAXPOS";
        public const string EINMFR_TAG_NAME = "EINMFR";
        public const string OPTCODE_TAG_NAME = "OPTCODE";
        public const string PNRNHA_TAG_NAME = "PNRNHA";
        public const string ETYPE_TAG_NAME = "ETYPE";
        public const string MATEWITH_TAG_NAME = "MATEWITH";
        public const string MATEWMFR_TAG_NAME = "MATEWMFR";
        public const string EXTWLIST_TAG_NAME = "EXTWLIST";
        public const string EXTWROW_TAG_NAME = "EXTWROW";
        // SWPM Family
        public const string ACTWIRE_TAG_NAME = "ACTWIRE";
        /// <summary>
        /// "WIRE" is a prefix of WIRECODE, WIRENBR, WIREAWG, WIRECLR, WIRETYPE and WIRERTE, and it
        /// appears inside ACTWIRE and NACTWIRE. Tell these apart by comparing the exact string.
        /// </summary>
        public const string WIRE_TAG_NAME = "WIRE";
        public const string WIRECODE_TAG_NAME = "WIRECODE";
        public const string WIRENBR_TAG_NAME = "WIRENBR";
        public const string WIREAWG_TAG_NAME = "WIREAWG";
        public const string WIRECLR_TAG_NAME = "WIRECLR";
        public const string BUNDNBR_TAG_NAME = "BUNDNBR";
        public const string DIAGREF_TAG_NAME = "DIAGREF";
        public const string LENGTH_TAG_NAME = "LENGTH";
        public const string WIRETYPE_TAG_NAME = "WIRETYPE";
        public const string WIRERTE_TAG_NAME = "WIRERTE";
        /// <summary>
        /// FROM and TO are short, common words stored as their upper-case spelling. A comparison
        /// that is case-sensitive will not match them in lower case.
        /// </summary>
        public const string FROM_TAG_NAME = "FROM";
        public const string CONNECT_TAG_NAME = "CONNECT";
        public const string TERMNBR_TAG_NAME = "TERMNBR";
        public const string TERMPNR_TAG_NAME = "TERMPNR";
        public const string TO_TAG_NAME = "TO";
        public const string SHUNT_TAG_NAME = "SHUNT";
        public const string FEEDTHRU_TAG_NAME = "FEEDTHRU";
        public const string SENSEP_TAG_NAME = "SENSEP";
        public const string SPAREPIN_TAG_NAME = "SPAREPIN";
        public const string WNBRMFR_TAG_NAME = "WNBRMFR";
        public const string NACTWIRE_TAG_NAME = "NACTWIRE";
        // SWPM End
        public const string SRM_TAG_NAME = "SRM";
        /// <summary>
        /// The DS list family puts the digit after DS in the item names (DS1ITEM through DS4ITEM)
        /// but after LIST in the list names (DSLIST1 through DSLIST4). ENTRYCON sits between the
        /// third and fourth levels of this family without belonging to it.
        /// </summary>
        public const string DSLIST1_TAG_NAME = "DSLIST1";
        public const string DS1ITEM_TAG_NAME = "DS1ITEM";
        public const string DSLIST2_TAG_NAME = "DSLIST2";
        public const string DS2ITEM_TAG_NAME = "DS2ITEM";
        public const string DSLIST3_TAG_NAME = "DSLIST3";
        public const string DS3ITEM_TAG_NAME = "DS3ITEM";
        public const string ENTRYCON_TAG_NAME = "ENTRYCON";
        public const string DSLIST4_TAG_NAME = "DSLIST4";
        public const string DS4ITEM_TAG_NAME = "DS4ITEM";
        public const string WVNBR_TAG_NAME = "WVNBR";
        public const string DESCSET_TAG_NAME = "DESCSET";
        /// <summary>
        /// "DESC" is a prefix of DESCSET just above and is contained inside many later values, such
        /// as FLTDESC, CMSDESC and KITDESCR.
        /// </summary>
        public const string DESC_TAG_NAME = "DESC";
        public const string FTNOTE_TAG_NAME = "FTNOTE";
        public const string TASKSET_TAG_NAME = "TASKSET";
        public const string TSD_TAG_NAME = "TSD";
        public const string JSUI_TAG_NAME = "JSUI";
        public const string REFLIST_TAG_NAME = "REFLIST";
        public const string REFLINE_TAG_NAME = "REFLINE";
        public const string REFMEDIA_TAG_NAME = "REFMEDIA";
        /// <summary>
        /// MEMAT and NMEMAT differ by a leading N. The same leading-N pattern separates CON from
        /// NCON and LRU from NLRU, and each of these is its own value.
        /// </summary>
        public const string MEMAT_TAG_NAME = "MEMAT";
        public const string NMEMAT_TAG_NAME = "NMEMAT";
        public const string NMNBR_TAG_NAME = "NMNBR";
        public const string SUB_TAG_NAME = "SUB";
        public const string MATRREF_TAG_NAME = "MATRREF";
        public const string MATLINE_TAG_NAME = "MATLINE";
        public const string RPMLIST_TAG_NAME = "RPMLIST";
        public const string RPMLINE_TAG_NAME = "RPMLINE";
        public const string REPMAT_TAG_NAME = "REPMAT";
        public const string RPMNAME_TAG_NAME = "RPMNAME";
        public const string RPMITEM_TAG_NAME = "RPMITEM";
        public const string QTY_TAG_NAME = "QTY";
        public const string RPMRMK_TAG_NAME = "RPMRMK";
        public const string STROVRW_TAG_NAME = "STROVRW";
        public const string SOLINE_TAG_NAME = "SOLINE";
        public const string SOITEM_TAG_NAME = "SOITEM";
        public const string SONOMCL_TAG_NAME = "SONOMCL";
        public const string WVSET_TAG_NAME = "WVSET";
        public const string IDENT_TAG_NAME = "IDENT";
        public const string NHACTXT_TAG_NAME = "NHACTXT";
        public const string REFNHADS_TAG_NAME = "REFNHADS";
        public const string REFNHA_TAG_NAME = "REFNHA";
        public const string REFDS_TAG_NAME = "REFDS";
        public const string ACTRP_TAG_NAME = "ACTRP";
        public const string TOOLLIST_TAG_NAME = "TOOLLIST";
        public const string TOOLLINE_TAG_NAME = "TOOLLINE";
        /// <summary>
        /// TFOOT is declared here, far from TABLE, TBODY and THEAD. It is still part of the same
        /// set of table names that a caller would look up through this class.
        /// </summary>
        public const string TFOOT_TAG_NAME = "TFOOT";
        public const string NMNAME_TAG_NAME = "NMNAME";
        public const string PNRISSUE_TAG_NAME = "PNRISSUE";
        public const string NOM_TAG_NAME = "NOM";
        public const string PNSPEC_TAG_NAME = "PNSPEC";
        public const string PNSEC_TAG_NAME = "PNSEC";
        public const string THICK_TAG_NAME = "THICK";
        public const string MDFRM_TAG_NAME = "MDFRM";
        public const string MDFPNR_TAG_NAME = "MDFPNR";
        public const string MDFDRW_TAG_NAME = "MDFDRW";
        public const string MDFNHA_TAG_NAME = "MDFNHA";
        public const string TSM_TAG_NAME = "TSM";
        public const string MSTFLTAB_TAG_NAME = "MSTFLTAB";
        public const string FLTROW_TAG_NAME = "FLTROW";
        /// <summary>
        /// FLTDESC has a numbered sibling, FLTDESC2, declared a few lines below. The digit makes it
        /// a different value, not a version of this one.
        /// </summary>
        public const string FLTDESC_TAG_NAME = "FLTDESC";
        public const string SYSNAME_TAG_NAME = "SYSNAME";
        public const string SUBSYS_TAG_NAME = "SUBSYS";
        public const string FLTMSG_TAG_NAME = "FLTMSG";
        public const string TASKREF_TAG_NAME = "TASKREF";
        public const string CMSDESC_TAG_NAME = "CMSDESC";
        public const string CMSMSG_TAG_NAME = "CMSMSG";
        public const string SOURCE_TAG_NAME = "SOURCE";
        public const string FLTDESC2_TAG_NAME = "FLTDESC2";
        public const string PGSYS_TAG_NAME = "PGSYS";
        public const string SYSIDENT_TAG_NAME = "SYSIDENT";
        public const string SYSPOS_TAG_NAME = "SYSPOS";
        public const string FLTEQNM_TAG_NAME = "FLTEQNM";
        public const string INDIC_TAG_NAME = "INDIC";
        public const string FLTLOC_TAG_NAME = "FLTLOC";
        public const string FLTLOCNM_TAG_NAME = "FLTLOCNM";
        public const string FLTCOND_TAG_NAME = "FLTCOND";
        public const string WRG_TAG_NAME = "WRG";
        public const string PIN_TAG_NAME = "PIN";
        public const string FLTWIRE_TAG_NAME = "FLTWIRE";
        public const string WEXDES_TAG_NAME = "WEXDES";
        /// <summary>
        /// LRU and NLRU differ only by the leading N, and "LRU" is contained in "NLRU".
        /// </summary>
        public const string LRU_TAG_NAME = "LRU";
        public const string NLRU_TAG_NAME = "NLRU";
        public const string ILLTECH_TAG_NAME = "ILLTECH";
        public const string VENBR_TAG_NAME = "VENBR";
        public const string STADIAG_TAG_NAME = "STADIAG";
        public const string STADATA_TAG_NAME = "STADATA";
        public const string FMKITLST_TAG_NAME = "FMKITLST";
        public const string FMKTDATA_TAG_NAME = "FMKTDATA";
        public const string KITNBR_TAG_NAME = "KITNBR";
        public const string FLTRDATA_TAG_NAME = "FLTRDATA";
        public const string KITDESCR_TAG_NAME = "KITDESCR";
        public const string CSD_TAG_NAME = "CSD";
        public const string KTDATA_TAG_NAME = "KTDATA";
        public const string RPLKTNBR_TAG_NAME = "RPLKTNBR";
        public const string VENINFO_TAG_NAME = "VENINFO";
        public const string MDNRMFR_TAG_NAME = "MDNRMFR";
        public const string MAJDWG_TAG_NAME = "MAJDWG";
        public const string DWGDATA_TAG_NAME = "DWGDATA";
        public const string DWG_TAG_NAME = "DWG";
        public const string DWGTITLE_TAG_NAME = "DWGTITLE";
        public const string PLD_TAG_NAME = "PLD";
        public const string FFRREF_TAG_NAME = "FFRREF";
        public const string FFR_TAG_NAME = "FFR";
        public const string CHAPTITL_TAG_NAME = "CHAPTITL";
        public const string PCD_TAG_NAME = "PCD";
        public const string UOAMFR_TAG_NAME = "UOAMFR";
        public const string UOA_TAG_NAME = "UOA";
        public const string IPR_TAG_NAME = "IPR";
        public const string MSC_TAG_NAME = "MSC";
        public const string TBM_TAG_NAME = "TBM";
        public const string LID_TAG_NAME = "LID";
        public const string SRD_TAG_NAME = "SRD";
        public const string SBD_TAG_NAME = "SBD";
        public const string OBSMFR_TAG_NAME = "OBSMFR";
        public const string OBS_TAG_NAME = "OBS";
        public const string RWDMFR_TAG_NAME = "RWDMFR";
        public const string RWD_TAG_NAME = "RWD";
        public const string LOD_TAG_NAME = "LOD";
        public const string STI_TAG_NAME = "STI";
        public const string QSB_TAG_NAME = "QSB";
        public const string SWR_TAG_NAME = "SWR";
        public const string CSWMFR_TAG_NAME = "CSWMFR";
        public const string CSW_TAG_NAME = "CSW";
        public const string FMKMFR_TAG_NAME = "FMKMFR";
        public const string FMK_TAG_NAME = "FMK";
        /// <summary>
        /// "RON" is a prefix of RONTEXT and RONREF just below, and of RONDATE near the top of the
        /// class. All four are separate values.
        /// </summary>
        public const string RON_TAG_NAME = "RON";
        public const string RONTEXT_TAG_NAME = "RONTEXT";
        public const string RONREF_TAG_NAME = "RONREF";
        public const string TPNMFR_TAG_NAME = "TPNMFR";
        public const string TPN_TAG_NAME = "TPN";
        public const string CSDMFR_TAG_NAME = "CSDMFR";
        public const string AFPMFR_TAG_NAME = "AFPMFR";
        public const string AFP_TAG_NAME = "AFP";
        public const string MNR_TAG_NAME = "MNR";
        public const string CHGBY_TAG_NAME = "CHGBY";
        public const string ALPRTNBR_TAG_NAME = "ALPRTNBR";
        public const string AMMAIL_TAG_NAME = "AMMAIL";
        public const string EXPRTCL_TAG_NAME = "EXPRTCL";
        public const string PARTSTMT_TAG_NAME = "PARTSTMT";
        public const string TRANSLTR_TAG_NAME = "TRANSLTR";
        public const string SC_TAG_NAME = "SC";
        public const string PBFMATR_TAG_NAME = "PBFMATR";
        public const string STD_TAG_NAME = "STD";
        public const string STDNBR_TAG_NAME = "STDNBR";
        public const string SUPER_TAG_NAME = "SUPER";
        public const string PRCLIST7_TAG_NAME = "PRCLIST7";
        public const string PRCITEM7_TAG_NAME = "PRCITEM7";
        public const string FRMFIM_TAG_NAME = "FRMFIM";
        public const string FRMFMATR_TAG_NAME = "FRMFMATR";
        public const string FRMTRLST_TAG_NAME = "FRMTRLST";
        public const string FRMINTRO_TAG_NAME = "FRMINTRO";
        public const string FIMFMATR_TAG_NAME = "FIMFMATR";
        public const string FIMTRLST_TAG_NAME = "FIMTRLST";
        public const string FIMINTRO_TAG_NAME = "FIMINTRO";
        public const string FIMUSAGE_TAG_NAME = "FIMUSAGE";
        public const string LIST7_TAG_NAME = "LIST7";
        public const string L7ITEM_TAG_NAME = "L7ITEM";
        /// <summary>
        /// FAULTROW uses the full spelling FAULT, while FALTCODE and FALTDESC just below drop the
        /// U. FLTDESC, FLTROW and FLTDDATA elsewhere use a third spelling, FLT, so each name has to
        /// be copied exactly as declared.
        /// </summary>
        public const string FAULTROW_TAG_NAME = "FAULTROW";
        public const string FALTCODE_TAG_NAME = "FALTCODE";
        public const string FALTDESC_TAG_NAME = "FALTDESC";
        public const string FLTDDATA_TAG_NAME = "FLTDDATA";
        public const string FKEYTEXT_TAG_NAME = "FKEYTEXT";
        public const string FSUBPROB_TAG_NAME = "FSUBPROB";
        public const string STDREF_TAG_NAME = "STDREF";
        public const string FAULTLOC_TAG_NAME = "FAULTLOC";
        public const string FMSGDESC_TAG_NAME = "FMSGDESC";
        public const string FMSGDATA_TAG_NAME = "FMSGDATA";
        public const string MMSGTREF_TAG_NAME = "MMSGTREF";
        public const string MAINTMSG_TAG_NAME = "MAINTMSG";
        public const string MMSGDATA_TAG_NAME = "MMSGDATA";
        public const string FLTLATCH_TAG_NAME = "FLTLATCH";
        public const string FDESCVER_TAG_NAME = "FDESCVER";
        public const string TASKDATA_TAG_NAME = "TASKDATA";
        public const string CABINLOC_TAG_NAME = "CABINLOC";
        public const string SDS_TAG_NAME = "SDS";
        public const string PAGESET_TAG_NAME = "PAGESET";
        public const string TEXTSET_TAG_NAME = "TEXTSET";
        public const string TEXTGRP_TAG_NAME = "TEXTGRP";
        public const string TTLPAGE_TAG_NAME = "TTLPAGE";
        public const string MFREVREC_TAG_NAME = "MFREVREC";
        public const string CUSTEFF_TAG_NAME = "CUSTEFF";
        public const string EFFRC_TAG_NAME = "EFFRC";
        public const string ICDATE_TAG_NAME = "ICDATE";
        public const string TC_TAG_NAME = "TC";
        /// <summary>
        /// TASKCARD is a separate value from the two-letter TC just above, and from TASK, which is
        /// a prefix of it.
        /// </summary>
        public const string TASKCARD_TAG_NAME = "TASKCARD";
        public const string MAINHEAD_TAG_NAME = "MAINHEAD";
        public const string SKILL_TAG_NAME = "SKILL";
        public const string WORKAREA_TAG_NAME = "WORKAREA";
        public const string SPECNOTE_TAG_NAME = "SPECNOTE";
        public const string INTDATA_TAG_NAME = "INTDATA";
        public const string INTERVAL_TAG_NAME = "INTERVAL";
        public const string VERSION_TAG_NAME = "VERSION";
        public const string THRSHOLD_TAG_NAME = "THRSHOLD";
        public const string THRSHTYP_TAG_NAME = "THRSHTYP";
        public const string MULTIPLE_TAG_NAME = "MULTIPLE";
        public const string SAMPLE_TAG_NAME = "SAMPLE";
        public const string REPEAT_TAG_NAME = "REPEAT";
        public const string PHASE_TAG_NAME = "PHASE";
        public const string MNTCYCLE_TAG_NAME = "MNTCYCLE";
        public const string PTHRSHLD_TAG_NAME = "PTHRSHLD";
        public const string PREPEAT_TAG_NAME = "PREPEAT";
        public const string INTNOTE_TAG_NAME = "INTNOTE";
        public const string TASKTYPE_TAG_NAME = "TASKTYPE";
        public const string APAPDATA_TAG_NAME = "APAPDATA";
        public const string APAPPLIC_TAG_NAME = "APAPPLIC";
        public const string ENAPDATA_TAG_NAME = "ENAPDATA";
        public const string ENGAPPL_TAG_NAME = "ENGAPPL";
        public const string ACDATA_TAG_NAME = "ACDATA";
        public const string ACPAN_TAG_NAME = "ACPAN";
        public const string ACPANOTE_TAG_NAME = "ACPANOTE";
        public const string TCBODY_TAG_NAME = "TCBODY";
        public const string TASKPROC_TAG_NAME = "TASKPROC";
        public const string MPDITEM_TAG_NAME = "MPDITEM";
        public const string MPDNBR_TAG_NAME = "MPDNBR";
        public const string LINSPECT_TAG_NAME = "LINSPECT";
        public const string TASKDESC_TAG_NAME = "TASKDESC";
        public const string SUPLDATA_TAG_NAME = "SUPLDATA";
        /// <summary>
        /// MANHOURS, NBRPEOPL and ELAPTIME are the near-twins of MANHOUR, NBRPERS and ELAPSTIM
        /// declared much earlier. Each name stands for its own literal.
        /// </summary>
        public const string MANHOURS_TAG_NAME = "MANHOURS";
        public const string NBRPEOPL_TAG_NAME = "NBRPEOPL";
        public const string ELAPTIME_TAG_NAME = "ELAPTIME";
        public const string TASKCTGY_TAG_NAME = "TASKCTGY";
        public const string FEFTCTGY_TAG_NAME = "FEFTCTGY";
        public const string PRETSMRY_TAG_NAME = "PRETSMRY";
        /// <summary>
        /// REGULATORY and REGULATION share their first eight letters and differ only in the last
        /// two. Together they are the longest values in the class.
        /// </summary>
        public const string REGULATORY_TAG_NAME = "REGULATORY";
        public const string REGULATION_TAG_NAME = "REGULATION";
        public const string SEQNUM_TAG_NAME = "SEQNUM";
        public const string RELTASK_TAG_NAME = "RELTASK";
        public const string RTASKCD_TAG_NAME = "RTASKCD";
        public const string RTASKNBR_TAG_NAME = "RTASKNBR";
        public const string APAPNOTE_TAG_NAME = "APAPNOTE";
        public const string OPTASK_TAG_NAME = "OPTASK";
        public const string CCHEAD_TAG_NAME = "CCHEAD";
        public const string EAPPNOTE_TAG_NAME = "EAPPNOTE";
        public const string AWLIMIT_TAG_NAME = "AWLIMIT";
        public const string WL_TAG_NAME = "WL";
        public const string BL_TAG_NAME = "BL";
        public const string POSITION_TAG_NAME = "POSITION";
        public const string MODCODE_TAG_NAME = "MODCODE";
        public const string FAM_TAG_NAME = "FAM";
        public const string BUNDPNR_TAG_NAME = "BUNDPNR";
        public const string BUNDDESC_TAG_NAME = "BUNDDESC";
        /// <summary>
        /// The class ends here. A new tag constant can go anywhere in the class, because no member
        /// depends on its position. It must not reuse an existing identifier, which the compiler
        /// rejects, or an existing value, which the compiler accepts without warning.
        /// </summary>
        public const string TERMCODE_TAG_NAME = "TERMCODE";

    }
}
