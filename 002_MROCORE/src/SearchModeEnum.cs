using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.XPath;

namespace MRO.CORE
{
	/// <summary>
	/// Each member is a compile-time string constant sent to the document database as a search-mode
	/// name. The database matches the text exactly, including case, so a value must not change
	/// unless the database side changes with it. Because C# copies const values into every assembly
	/// that uses them, a changed value only takes effect once those assemblies are rebuilt. This is
	/// a class of strings, not an enum, so nothing here limits a caller to these names, and member
	/// order has no effect.
	/// </summary>
	public class SearchModeEnum
	{

		/// <summary>
		/// Used as the "no mode" value. Its text is an ordinary mode name, not null or empty, so
		/// callers that test for it must compare against this constant.
		/// </summary>
		public const string NONE = "NONE";

		/// <summary>
		/// In the names that follow, the value matches the member name letter for letter. Renaming
		/// a member leaves the string the database receives unchanged, but changing the string
		/// breaks the database lookup.
		/// </summary>
		public const string ALL_ATA_REV_WORD = "ALL_ATA_REV_WORD";
		public const string TASK_SUBTASK_ATA_REV_WORD = "TASK_SUBTASK_ATA_REV_WORD";
		public const string SUBJECT_PGBLK_ATA_REV_WORD = "SUBJECT_PGBLK_ATA_REV_WORD";
		public const string SHEET_ATA_REV_WORD = "SHEET_ATA_REV_WORD";
		/// <summary>
		/// This mode ends in ELEMENT rather than WORD, unlike its neighbours, so the ending cannot
		/// be derived from a pattern.
		/// </summary>
		public const string HILIGHT_ATA_REV_ELEMENT = "HILIGHT_ATA_REV_ELEMENT";
		public const string DDG_TASK_ATA_REV_WORD = "DDG_TASK_ATA_REV_WORD";
		public const string PANEL_LIST = "PANEL_LIST";
		public const string ZONE_LIST = "ZONE_LIST";
		public const string TASK_ZONE_ATA_REV_WORD = "TASK_ZONE_ATA_REV_WORD";
		public const string PGBLK_DO_ATA_REV_WORD = "PGBLK_DO_ATA_REV_WORD";
		public const string TASK_CLSO_ATA_REV_WORD = "TASK_CLSO_ATA_REV_WORD";
		public const string TASK_GHO_ATA_REV_WORD = "TASK_GHO_ATA_REV_WORD";
		/// <summary>
		/// The value is the member name exactly; do not build these names by concatenating parts.
		/// </summary>
		public const string TASK_MMEL_CDL_L_REF_REV_WORD = "TASK_MMEL_CDL_L_REF_REV_WORD";
		public const string TASK_MPD_REF_REV_WORD = "TASK_MPD_REF_REV_WORD";
		public const string TASKCARD_NBR_REV_WORD = "TASKCARD_NBR_REV_WORD";
		/// <summary>
		/// The fault-related modes from here down are separate names, each matched on its own by
		/// the database.
		/// </summary>
		public const string FAULTROW_TASK_ATA = "FAULTROW_TASK_ATA";
		public const string TASK_MAINTENANCE_MSG = "TASK_MAINTENANCE_MSG";
		public const string EICAS_MSG = "EICAS_MSG";
		public const string FAULTCODE = "FAULTCODE";
		public const string MAINTENANCE_MSG = "MAINTENANCE_MSG";
		public const string CABIN_OBSERVER_MSG = "CABIN_OBSERVER_MSG";
		//;if "FIGURE_ATA_REV" is used instead of "FIGURE_ATA_REV_WORD" hyper DDs didn't work, only STE didn't work as well!!! 
		public const string FIGURE_ATA_REV = "FIGURE_ATA_REV";
		/// <summary>
		/// The part and equipment item modes are distinct strings even where their names overlap,
		/// as with ITEM_PARTNBR and ITEM_PARTNBR_TYPE.
		/// </summary>
		public const string ITEM_PARTNBR_TYPE = "ITEM_PARTNBR_TYPE";
		public const string PARTNBR_VENDOR_KEYWORD = "PARTNBR_VENDOR_KEYWORD";
		public const string ITEM_PARTNBR = "ITEM_PARTNBR";
		public const string ITEM_EQUIPNBR = "ITEM_EQUIPNBR";

		//;Important remarks: when the query is against TSX3, one must ensure that both "ElectWireDiagpgblk.sbid" and "ItemSB.sbid" are given (if there is any search criterion on SB number)

		public const string SB_LIST = "SB_LIST";
		//;search mode for local optional 
		public const string ITEM_ATA_REV = "ITEM_ATA_REV";
		/// <summary>
		/// Kept next to ITEM_ATA_REV as one of the item search modes.
		/// </summary>
		public const string ITEM_ACCESS_PANEL = "ITEM_ACCESS_PANEL";
		/// <summary>
		/// The vendor list mode is separate from the front-matter vendor list modes further down.
		/// </summary>
		public const string VENDOR_LIST = "VENDOR_LIST";
		//;=========================boeing specific start========================================================
		public const string MODULE_CROSS_PARTNBR = "MODULE_CROSS_PARTNBR";
		/// <summary>
		/// These belong to the block between the "boeing specific" start and end markers.
		/// </summary>
		public const string SPEC_CROSS_REF = "SPEC_CROSS_REF";
		public const string MANDATORY_PLACARD = "MANDATORY_PLACARD";
		public const string SHEET_SB_ATA_REV_WORD = "SHEET_SB_ATA_REV_WORD";
		public const string SHEET_WIRENBR_ATA_REV_WORD = "SHEET_WIRENBR_ATA_REV_WORD";
		/// <summary>
		/// The spelling in the name and in the value is the same; keep both identical when editing
		/// either one.
		/// </summary>
		public const string SHEET_EQUIONBR_ATA_REV_WORD = "SHEET_EQUIONBR_ATA_REV_WORD";
		/// <summary>
		/// The connection-mode search name is matched exactly, like every other value here.
		/// </summary>
		public const string SHEET_CONNECTION_MODE_TYPE_WORD = "SHEET_CONNECTION_MODE_TYPE_WORD";

		/// <summary>
		/// The equipment-number modes close the "boeing specific" block.
		/// </summary>
		public const string EQUIPNBR_EQUIPTYPE = "EQUIPNBR_EQUIPTYPE";
		public const string EQUIPNBR_PIN_WORD = "EQUIPNBR_PIN_WORD";
		//;'==========================boeing specific end========================================================
		public const string WM_EL = "WM_EL";
		/// <summary>
		/// The WM_ family differ only in the short suffix, so a one-letter slip picks a different,
		/// still valid mode and no error follows.
		/// </summary>
		public const string WM_CBL = "WM_CBL";
		public const string WM_DBL = "WM_DBL";
		public const string WM_WL = "WM_WL";
		public const string WM_SWL = "WM_SWL";
		public const string WM_MBL = "WM_MBL";
		public const string WM_GL = "WM_GL";
		public const string WM_SL = "WM_SL";
		public const string WM_TSL = "WM_TSL";
		public const string WM_HL = "WM_HL";
		/// <summary>
		/// FAULT_ISOLATION_TASK and FAULT_ISOL_TASKS are both defined and are different strings.
		/// </summary>
		public const string FAULT_ISOLATION_TASK = "FAULT_ISOLATION_TASK";

		/// <summary>
		/// These are supporting-data and fault-cause modes, each sent by its exact name.
		/// </summary>
		public const string SUPPORTING_DATA_PGBLK = "SUPPORTING_DATA_PGBLK";
		public const string TASK_POSSIBLE_CAUSE = "TASK_POSSIBLE_CAUSE";
		public const string FAULT_SYMPTOMS_TASK = "FAULT_SYMPTOMS_TASK";

		/// <summary>
		/// The general cross troubleshooting search; aircraft-specific variants follow further down
		/// with suffixes.
		/// </summary>
		public const string CROSS_TS_SEARCH = "CROSS_TS_SEARCH";

		/// <summary>
		/// The three part cross-search modes differ by what input they carry: only a part number,
		/// nothing, or text.
		/// </summary>
		public const string PART_CROSS_SEARCH_WITH_ONLY_PNR = "PART_CROSS_SEARCH_WITH_ONLY_PNR";
		public const string PART_CROSS_SEARCH_WITH_NO_PARAMETER = "PART_CROSS_SEARCH_WITH_NO_PARAMETER";
		public const string PART_CROSS_SEARCH_WITH_TEXT = "PART_CROSS_SEARCH_WITH_TEXT";

		/// <summary>
		/// The message-type modes are each passed through unchanged as the mode name.
		/// </summary>
		public const string ECAM_MSG = "ECAM_MSG";
		public const string EFIS_MSG = "EFIS_MSG";
		public const string LOCAL_MSG = "LOCAL_MSG";
		public const string CREW_MAINT_MSG = "CREW_MAINT_MSG";
		public const string CMS_FAULT_MSG = "CMS_FAULT_MSG";
		/// <summary>
		/// A three-letter value; it is still compared as a whole string, not as a prefix.
		/// </summary>
		public const string MFD = "MFD";
		public const string PATTERN_SEARCH = "PATTERN_SEARCH";

		/// <summary>
		/// Wire and equipment information modes.
		/// </summary>
		public const string WIRE_INFO = "WIRE_INFO";
		public const string EQUIP_INFO = "EQUIP_INFO";
		public const string WIRE_LOCATION_WORD = "WIRE_LOCATION_WORD";
		public const string SHIELD_WIRE = "SHIELD_WIRE";

		/// <summary>
		/// ZONE_SEARCH and ZONE_LIST are different modes.
		/// </summary>
		public const string ZONE_SEARCH = "ZONE_SEARCH";

		/// <summary>
		/// EIN_SEARCH and EIN_CROSS_SEARCH are separate modes.
		/// </summary>
		public const string EIN_SEARCH = "EIN_SEARCH";

		public const string EO_DOC_TITLE_WORD = "EO_DOC_TITLE_WORD";

		/// <summary>
		/// The cross-search modes by EIN, text and full text come in a group.
		/// </summary>
		public const string EIN_CROSS_SEARCH = "EIN_CROSS_SEARCH";
		public const string TEXT_CROSS_SEARCH = "TEXT_CROSS_SEARCH";
		public const string FULL_TEXT_CROSS_SEARCH = "FULL_TEXT_CROSS_SEARCH";

		/// <summary>
		/// The ATA-reference cross searches come in two forms, with and without full text.
		/// </summary>
		public const string CROSS_SEARCH_BY_ATA_REF = "CROSS_SEARCH_BY_ATA_REF";
		public const string CROSS_SEARCH_BY_FULLTEXT_AND_ATA_REF = "CROSS_SEARCH_BY_FULLTEXT_AND_ATA_REF";

		/// <summary>
		/// The document searches mirror the cross searches above but are different strings.
		/// </summary>
		public const string FULL_TEXT_DOC_SEARCH = "FULL_TEXT_DOC_SEARCH";
		public const string DOC_SEARCH_BY_ATA_REF = "DOC_SEARCH_BY_ATA_REF";
		public const string DOC_SEARCH_BY_FULLTEXT_AND_ATA_REF = "DOC_SEARCH_BY_FULLTEXT_AND_ATA_REF";

		/// <summary>
		/// PART_CROSS_SEARCH is distinct from the PART_CROSS_SEARCH_WITH_* modes above.
		/// </summary>
		public const string PART_CROSS_SEARCH = "PART_CROSS_SEARCH";

		public const string HARD_SOFT_LIST = "HARD_SOFT_LIST";

		/// <summary>
		/// The FIN and task-category modes from here on are separate names; none is derived from
		/// another.
		/// </summary>
		public const string FIN_EQUIP = "FIN_EQUIP";
		public const string FIN_EXTW = "FIN_EXTW";
		public const string FIN_SHEET = "FIN_SHEET";
		public const string REMOVAL_INSTALL_TASKS = "REMOVAL_INSTALL_TASKS";
		public const string TEST_TASKS = "TEST_TASKS";
		public const string DESCATIV_REACTIV_TASKS = "DESCATIV_REACTIV_TASKS";
		public const string FIN_DESC = "FIN_DESC";
		public const string FIN_LOC_INFO = "FIN_LOC_INFO";
		public const string DATA_LOADING_TASKS = "DATA_LOADING_TASKS";
		public const string SERVICE_TASKS = "SERVICE_TASKS";
		public const string FAULT_ISOL_TASKS = "FAULT_ISOL_TASKS";
		public const string SUPPORT_DATA_TASKS = "SUPPORT_DATA_TASKS";
		/// <summary>
		/// ITEM_SPARE and OTHER are plain mode names like the rest.
		/// </summary>
		public const string ITEM_SPARE = "ITEM_SPARE";
		public const string OTHER = "OTHER";

		/// <summary>
		/// PNR_MFR_ITEM_INDEX and PNR_MFR_INDEX are separate modes.
		/// </summary>
		public const string PNR_MFR_ITEM_INDEX = "PNR_MFR_ITEM_INDEX";

		/// <summary>
		/// The troubleshooting search modes are split by suffix; callers choose the suffix, and the
		/// database receives the full string.
		/// </summary>
		public const string TS_SEARCH_A380 = "TS_SEARCH_A380";
		public const string TS_SEARCH_SA = "TS_SEARCH_SA";
		public const string TS_SEARCH_LR = "TS_SEARCH_LR";
		public const string TS_SEARCH_FRMFIM = "TS_SEARCH_FRMFIM";

		/// <summary>
		/// These are cross variants of the TS_SEARCH_* modes, using the same suffixes.
		/// </summary>
		public const string CROSS_TS_SEARCH_A380 = "CROSS_TS_SEARCH_A380";
		public const string CROSS_TS_SEARCH_SA = "CROSS_TS_SEARCH_SA";
		public const string CROSS_TS_SEARCH_LR = "CROSS_TS_SEARCH_LR";
		public const string CROSS_TS_SEARCH_FRMFIM = "CROSS_TS_SEARCH_FRMFIM";

		/// <summary>
		/// TS_SEARCH has no suffix and is a different mode from the suffixed ones.
		/// </summary>
		public const string TS_CORRELATION_SEARCH = "TS_CORRELATION_SEARCH";
		public const string TS_CORRELATION_380 = "TS_CORRELATION_380";
		public const string TS_CORRELATION_SA_LR = "TS_CORRELATION_SA_LR";
		public const string TS_SEARCH = "TS_SEARCH";
		public const string CON_TO_AMM = "CON_TO_AMM";
		/// <summary>
		/// The name is spelled FAULT_SYMPTOMPS, which differs from FAULT_SYMPTOMS_TASK and
		/// S1000D_FAULT_SYMPTOMS; keep the spelling exact.
		/// </summary>
		public const string FAULT_SYMPTOMPS_SR_LR = "FAULT_SYMPTOMPS_SR_LR";
		public const string FAULT_SYMPTOMPS_380 = "FAULT_SYMPTOMPS_380";

		//; search mode for TSX search
		public const string INSTLCTXT = "INSTLCTXT";
		/// <summary>
		/// Row searches for equipment and for external wires.
		/// </summary>
		public const string EQROW_SEARCH = "EQROW_SEARCH";
		public const string EXTWROW_SEARCH = "EXTWROW_SEARCH";
		public const string EXTWROW_WIRENBR_COLOR = "EXTWROW_WIRENBR_COLOR";
		/// <summary>
		/// The ALL_ATA_* modes are separate names that share a prefix; the database does not match
		/// them by prefix.
		/// </summary>
		public const string ALL_ATA = "ALL_ATA";
		public const string PNR_MFR_INDEX = "PNR_MFR_INDEX";
		public const string ALL_ATA_REMOVAL_INSTAL_TASK = "ALL_ATA_REMOVAL_INSTAL_TASK";
		public const string ALL_ATA_SB = "ALL_ATA_SB";
		public const string ALL_ATA_COC = "ALL_ATA_COC";
		public const string ALL_ATA_FIGURE = "ALL_ATA_FIGURE";
		/// <summary>
		/// The highlight modes for items come in three forms: plain, AIPC and Boeing.
		/// </summary>
		public const string ITEM_HILIGHTS = "ITEM_HILIGHTS";
		public const string ITEM_HILIGHTS_AIPC = "ITEM_HILIGHTS_AIPC";
		public const string ITEM_HILIGHTS_BOEING = "ITEM_HILIGHTS_BOEING";
		/// <summary>
		/// Effectivities by a list of keys.
		/// </summary>
		public const string ALL_EFFECTIVITIES_BY_KEYS_LIST = "ALL_EFFECTIVITIES_BY_KEYS_LIST";
		/// <summary>
		/// The FRONT_MATTER_* modes each select one front-matter list.
		/// </summary>
		public const string FRONT_MATTER_ZONING = "FRONT_MATTER_ZONING";
		public const string FRONT_MATTER_EFFXREF = "FRONT_MATTER_EFFXREF";
		public const string FRONT_MATTER_VENDLIST = "FRONT_MATTER_VENDLIST";
		public const string FRONT_MATTER_VENDLIST_CODE = "FRONT_MATTER_VENDLIST_CODE";
		public const string FRONT_MATTER_EQIPLIST = "FRONT_MATTER_EQIPLIST";
		public const string FRONT_MATTER_EXTWLIST = "FRONT_MATTER_EXTWLIST";
		public const string FRONT_MATTER_MSTFLTAB = "FRONT_MATTER_MSTFLTAB";
		public const string FRONT_MATTER_ACCLST = "FRONT_MATTER_ACCLST";
		public const string FRONT_MATTER_HILIGHTS = "FRONT_MATTER_HILIGHTS";
		public const string FRONT_MATTER_HILIGHTS_AIPC = "FRONT_MATTER_HILIGHTS_AIPC";
		public const string FRONT_MATTER_HILIGHTS_BOEING = "FRONT_MATTER_HILIGHTS_BOEING";

		/// <summary>
		/// The ENSBLIST modes are split by manual family through their suffix.
		/// </summary>
		public const string FRONT_MATTER_ENSBLIST = "FRONT_MATTER_ENSBLIST";
		public const string FRONT_MATTER_ENSBLIST_SRM_DD = "FRONT_MATTER_ENSBLIST_SRM_DD";
		public const string FRONT_MATTER_ENSBLIST_SRM_SA_LR = "FRONT_MATTER_ENSBLIST_SRM_SA_LR";
		public const string FRONT_MATTER_ENSBLIST_EMBRAER = "FRONT_MATTER_ENSBLIST_EMBRAER";
		public const string FRONT_MATTER_ENSBLIST_BOEING = "FRONT_MATTER_ENSBLIST_BOEING";
		public const string FRONT_MATTER_ENSBLIST_BOEING_AIPC = "FRONT_MATTER_ENSBLIST_BOEING_AIPC";
		public const string FRONT_MATTER_ENSBLIST_BOEING_SSM_WDM = "FRONT_MATTER_ENSBLIST_BOEING_SSM_WDM";

		/// <summary>
		/// The COC list counterpart to the ENSBLIST modes.
		/// </summary>
		public const string FRONT_MATTER_ENCOCLIST = "FRONT_MATTER_ENCOCLIST";


		#region 'S1000D 
		/// <summary>
		/// The value keeps the mixed-case "SBlist" ending, and it must be matched in that case.
		/// </summary>
		public const string S1000D_MFM_SBlist = "S1000D_MFM_SBlist"; //['List of service bulletin in chapter 00-70
		/// <summary>
		/// Part of the S1000D access list group.
		/// </summary>
		public const string S1000D_MFM_ACC = "S1000D_MFM_ACC"; //['List of Access document in chapter 00-70
		/// <summary>
		/// The provider list keeps its mixed-case ending in the value.
		/// </summary>
		public const string S1000D_MFM_CCT_ProviderList = "S1000D_MFM_CCT_ProviderList"; //['List of Vendor document in chapter 00-70


		//['Out
		//'[in] String: Information Code
		//'[out] String: Data module code
		public const string DM_ID_BY_INFOCODE = "DM_ID_BY_INFOCODE";

		//['out
		//[in] String: common information map ID
		//[out] multiple lines of ○if "C_STYLE_TYPE_DELIVER=SET", fixed format: <applicability highlighting 1>&&<applicability highlighting 2>&&... example: S=STANDARD&&E=EXTENDED plus applicability frames limiting each item ○otherwise plain text
		public const string APPLIC_SPEC_BY_MAP_ID = "APPLIC_SPEC_BY_MAP_ID";

		//['out
		//[in] String: DM ID
		//[out] String: DM content
		public const string CIR_DM_CONTENT_BY_ID = "CIR_DM_CONTENT_BY_ID";

		//['out
		//[in] Collection: a list of map reference
		//[out] multiple lines?StringArray of 2 strings: common information map ID, map purpose
		public const string APPLIC_SPEC_BY_MAP_REFERENCE_LIST = "APPLIC_SPEC_BY_MAP_REFERENCE_LIST";

		//['out
		//[in] String: any type of reference (part_number, include etc.)
		//[out] multiple lines?StringArray of 3 strings: ident, description, applic_spec
		//'   where ident: is the thing being identified
		//'         description: is a description of ident
		//'         applic_spec is the applic_spec string for a joint identifier
		public const string APPLIC_SPEC_BY_REF = "APPLIC_SPEC_BY_REF";

		//['out
		//[in] String: Reference [if necessary append "." and EIN: User based refernces are prefixed by "%"] + Color: separated by RID
		//[out] multiple lines of 4 strings: applic_spec, alt_description, alt_materials, alt_params
		public const string CIR_WIRES_CONTENT_BY_REFCOLOR_APPLIC = "CIR_WIRES_CONTENT_BY_REFCOLOR_APPLIC";

		//['out
		//[in] String: Reference [if necessary append "." and EIN: User based refernces are prefixed by "%"] + Color: separated by RID
		//[out] multiple lines of 3 strings: alt_description, alt_materials, alt_params
		public const string CIR_WIRES_CONTENT_BY_REFCOLOR = "CIR_WIRES_CONTENT_BY_REFCOLOR";

		//['out
		//[in] String: reference
		//[out] multiple lines of 2 strings: correct_ref, applic_spec
		public const string CIR_ITEM_CONTENT_BY_REF = "CIR_ITEM_CONTENT_BY_REF";

		//['out
		//[in] String: Part Number + "*" + Manufacturer Code + "*"
		//[out] 10 lines: 1.String: Item DMIC 2.String: Item_DM_CONTENT 3.String: COMP_DMIC 4.String: COMP_DM_CONTENT 5.String: TSS DMIC 6.String: TSS_CONTENT 7.String: Support Items DMIC 8.String: Support Item Content 9.String: Service Bulletins DMIC 10.String: Service Bulletins Content
		public const string PART_SPEC_DM_CONTENTS = "PART_SPEC_DM_CONTENTS";

		//['out
		//[in] String: Part Number + "*" + Manufacturer Code + "*"
		//[out] 3 lines: 1.String: Item DMIC 2.String: Item_DM_CONTENT 3.String: COMP_DMIC 
		public const string EXTENDED_PART_SPEC_DM_CONTENTS = "EXTENDED_PART_SPEC_DM_CONTENTS";

		//' Wizard of R15. 3 result lists joined with excel_sep
		public const string S1000D_PART_SEARCH = "S1000D_PART_SEARCH";

		//' Will be called by the advanced search wizard of R15. 18 result lists joined with excel_sep
		public const string S1000D_PART_EXTENDED_SEARCH = "S1000D_PART_EXTENDED_SEARCH";

		//' A simple kind of search by reference, user is allowed to input partial reference without "-"/"/", will return multiple 3-line entries
		//' search wizard of R15 (AIPC TAB)
		public const string S1000D_PART_REFERENCE_SEARCH = "S1000D_PART_REFERENCE_SEARCH";

		//' Will be called by the search wizard of R15. 5 result lists joined with excel_sep
		public const string S1000D_FIN_SEARCH = "S1000D_FIN_SEARCH";

		//' To support fulltext search wizard in R15, 9 result lists joined with excel_sep
		public const string S1000D_KEYWORDS_SEARCH = "S1000D_KEYWORDS_SEARCH";


		/// <summary>
		/// The value "S1000D_TS_BY" differs from the member name. Find uses by the member name, not
		/// by the string.
		/// </summary>
		public const string S1000D_TROUBLESHOOTING_rootname = "S1000D_TS_BY";
		/// <summary>
		/// The S1000D fault-symptom mode.
		/// </summary>
		public const string S1000D_FAULT_SYMPTOMS = "S1000D_FAULT_SYMPTOMS";

		//['out
		//[in] String: same input format as '4.3.7.2 CIR_WIRES_CONTENT_BY_REFCOLOR'
		//[out] In this case it will not contain any val
		public const string S1000D_WIRE_BY_REFCOLOR_LIST = "S1000D_WIRE_BY_REFCOLOR_LIST";

		//['out
		//[in] String: same input format as '4.3.7.2 CIR_WIRES_CONTENT_BY_REFCOLOR'
		//[out] Specific output format as described in 'Output specification for SearchEIN.dll'
		public const string S1000D_WIRE_BY_REFCOLOR = "S1000D_WIRE_BY_REFCOLOR";

		//['out
		//[in] String: same input format as '4.3.7.2 CIR_WIRES_CONTENT_BY_REFCOLOR'
		//[out] For context, the output format is the same as input format, for non context, it will not contain any val
		public const string S1000D_WIRE_BY_REFCOLOR_CONTEXT = "S1000D_WIRE_BY_REFCOLOR_CONTEXT";

		//['out
		//[in] String: same as '4.3.7.2 CIR_WIRES_CONTENT_BY_REFCOLOR'
		//[out] multiple lines of 4 strings: applic_spec[0], dmc[1], page_block_number[2], etc[3]:leave space here
		public const string S1000D_DIAGRAM_BY_WIRE = "S1000D_DIAGRAM_BY_WIRE";
		//['out
		//[in] String: same as '4.3.7.2 CIR_WIRES_CONTENT_BY_REFCOLOR'
		//[out] For context, the output format is the same as input format, for non context, it will not contain any val
		public const string S1000D_DIAGRAM_BY_WIRE_CONTEXT = "S1000D_DIAGRAM_BY_WIRE_CONTEXT";

		//['out
		//[in] String: same input format as '4.3.7.3 CIR_ITEM_CONTENT_BY_REF'
		//[out] multiple lines of 7 strings
		public const string S1000D_DIAGRAM_BY_PART = "S1000D_DIAGRAM_BY_PART";

		//['out
		//[in] String:  (empty) 
		//[out] multiple lines: a list of ATA chapters in the database.
		public const string S1000D_HIGHLIGHTED_CHAPTERS = "S1000D_HIGHLIGHTED_CHAPTERS";

		//['out
		//[in] String: delimited (by space) list of highligth DMIC, e.g.'DMC-EC135-MM-29-28-20-00154A-720A-D_001-00 DMC-EC135-MM-29-26-20-00059A-720A-D_001-00'
		//[out] multiple lines (in order), containing the raw results from the database in form of highlight infocodes
		public const string S1000D_HIGHLIGHTS_BY_ID_LIST = "S1000D_HIGHLIGHTS_BY_ID_LIST";

		//['out
		//[in] String: same as 
		//['(4.3.8.5 S1000D_HIGHLIGHTS_BY_ID_LIST)
		//[out] multiple lines: delimited structured entries (by applicability blocks)
		public const string S1000D_EXPORT_HIGHLIGHTS = "S1000D_EXPORT_HIGHLIGHTS";

		/// <summary>
		/// The CSV export mode has no input or output notes here, unlike the highlight export above
		/// it.
		/// </summary>
		public const string S1000D_EXPORT_CSV = "S1000D_EXPORT_CSV";


		#endregion 'S1000D 

		//'out
		//Parameter#1: ATA chapter, example: "61"
		//Description: the search results are the ATA-SNS (aka.TOC)
		public const string ATA_V6_TOC = "ATA_V6_TOC";

		//'out
		//Parameter#1: an ATA dot-separated reference, e.g., "31.35"
		//Description: Returns the SNS for the chapter of the element identified by the ATA reference.
		public const string ATA_V6_TOC_PARENT_REF = "ATA_V6_TOC_PARENT_REF";

		//'out
		//Parameter#1: an empty string 
		//Description: Returns all the highlights.Description
		public const string ATA_V6_HIGHLIGHTED_CHAPTERS = "ATA_V6_HIGHLIGHTED_CHAPTERS";

		//'out
		//Parameter#1: an ATA chapter, e.g, "31"
		//Description: Returns all the highlights in the specified chapter.
		public const string ATA_V6_HIGHLIGHTS_BY_CHAPTERS = "ATA_V6_HIGHLIGHTS_BY_CHAPTERS";

		//'out
		//Parameter#1: the UID of a data unit, e.g., "EXM-31-55-02_008-02A-710A-A_004-00"
		//Description: Returns the highlights (as structured XML) for the specified
		//data unit (the complete data unit, or only the applicable parts?)
		public const string ATA_V6_HIGHLIGHTS_FOR_DU = "ATA_V6_HIGHLIGHTS_FOR_DU";


		//'out
		//Parameter#1: the reference to the element whose entire subtree should be exported
		//Description: Returns all the highlights framed by the EO effectivity so that it just
		//describe the selected element and all its children
		public const string ATA_V6_HIGHLIGHTS_EXPORT = "ATA_V6_HIGHLIGHTS_EXPORT";

		//'out
		//Parameter#1: an empty string 
		//Description: Returns all the highlights regardless on what chapter they belong to.
		public const string ATA_V6_BOEING_HIGHLIGHTS_BY_CHAPTERS = "ATA_V6_BOEING_HIGHLIGHTS_BY_CHAPTERS";

		//'out
		//Parameter#1: the UID of a data unit, e.g., "EXM-31-55-02_008-02A-710A-A_004-00"
		//Description:  Returns the highlights (as structured XML)for the specified
		//Data unit (the complete data unit, or only the applicable parts?)
		public const string ATA_V6_BOEING_HIGHLIGHTS_FOR_DU = "ATA_V6_BOEING_HIGHLIGHTS_FOR_DU";

		//'out
		//parm#1: the unique key (primary key)
		//Description: return the XML for the requested DU according to its key
		//(regardless of its type),
		//The result is the same as ATA_V6_DU_BY_RAWKEY
		//it returns the complete XML incl.ALL children in the DB!
		public const string ATA_V6_DU_CONTENT_BY_KEY = "ATA_V6_DU_CONTENT_BY_KEY";

		//'out
		//Parameter: the unique key
		//Description: Return the data unit (e.g.text, graphic, table) with the specified key.
		public const string ATA_V6_XML_FOR_NODE = "ATA_V6_XML_FOR_NODE";

		//'out
		//Parameter#1: a graphic number, e.g., "70072FL"
		//Desription: Returns Applicability, Figure title, ATA-reference, Revision, DTD and filename
		//For the specified graphic number
		public const string ATA_V6_SHEET_APX_BY_GNBR = "ATA_V6_SHEET_APX_BY_GNBR";

		//'out
		//arm#1: a graphic number, e.g., "70072FL"
		//Description: Returns the data unit keys of all resources that are in the specified graphic.
		public const string ATA_V6_RESSOURCE_BY_GNBR = "ATA_V6_RESSOURCE_BY_GNBR";

		//'out
		//Parameter#1: a graphic number, e.g., "70072FL"
		//Desription: Returns a Component tag and Description for the specified graphic number
		public const string ATA_V6_CMP_FOR_SHEET = "ATA_V6_CMP_FOR_SHEET";

		//'out
		//Parameter#1: an ATA dot-separated reference, e.g., "31.47.39"
		//Description: Returns the key to the element with the specified ATA reference
		public const string ATA_V6_REF_KEY_BY_ATAREF = "ATA_V6_REF_KEY_BY_ATAREF";

		//'out
		//Parameter#1: the key to the desired element
		//Description: Returns the ATA reference of the parent of the element with the specified key
		public const string ATA_V6_REF_PARENT_BY_KEY = "ATA_V6_REF_PARENT_BY_KEY";

		//'out
		//Parameter#1: the key to the desired element
		//Description: Returns the element numbering msNum, sueNum and subNum for a certain element
		public const string ATA_V6_ELEMENT_NUMBERING = "ATA_V6_ELEMENT_NUMBERING";

		//'out
		//Parameter#1: an ATA dot-separated reference, e.g., "31.47.39"
		//Parameter#2: a string with keywords, e.g., "\"Dust cover\" near(10, x)"
		//Description: Searches the AAT with a combination of ATA and keywords
		public const string ATA_V6_CROSS_DU_BY_ATAREF_AND_KEYWORDS = "ATA_V6_CROSS_DU_BY_ATAREF_AND_KEYWORDS";

		//'out
		//Parameter#1: an ATA dot-separated reference, e.g., "31"
		//Parameter#2: a string with keywords, e.g., "\"Dust cover\" near(10, x)"
		//Description: Searches the AAT with a combination of ATA and keywords;
		//Specialized function for the SDG tab, it discards any hits from Task Sections.
		public const string ATA_V6_DU_BY_ATAREF_AND_KEYWORDS = "ATA_V6_DU_BY_ATAREF_AND_KEYWORDS";

		//'out
		//Parameter#1: an ATA dot-separated reference, e.g., "31.47.39"
		//Description: Searches the AAT according to a ATA dot-separated reference.
		public const string ATA_V6_CROSS_DU_BY_ATAREF = "ATA_V6_CROSS_DU_BY_ATAREF";

		//'out
		//Parm#1: the unique key (primary key) 
		//Description: Return the data unit (e.g.text, graphic, table) with the specified key.
		//(n.B. only messages and not their child-paragraphs...)
		public const string ATA_V6_DU_BY_RAWKEY = "ATA_V6_DU_BY_RAWKEY";

		//'out
		//Parm: tilde separated list of primary keys
		//Description: Return the data units for the specified keys
		//(n.B. only messages and not their child-paragraphs...)
		public const string ATA_V6_DU_BY_RAWKEYLIST = "ATA_V6_DU_BY_RAWKEYLIST";

		//'out
		//Parameter: the data unit key
		//Description: Return the keys of the direct children of the specified data unit
		public const string ATA_V6_CHILD_DU_OF_KEY = "ATA_V6_CHILD_DU_OF_KEY";

		//'out
		//Parameter#1: the unique key (primary key) of the "maintenance message"
		//Description: return the complete XML for the requested DU according to its key
		//AND according to the "maintenance message" => no tasks\Identified art which are referenced by this message are shown!
		public const string ATA_V6_DU_BY_REFBLOCK = "ATA_V6_DU_BY_REFBLOCK";

		//'out
		//Parameter#1: an ATA dot-separated reference, e.g., "31.47.39"
		//Description: Returns the "shallow" XML structure for the element identified by the ATA reference.
		public const string ATA_V6_DU_BY_ATAREF = "ATA_V6_DU_BY_ATAREF";

		//'out
		//Parameter#1: an ATA dot-separated reference, e.g., "31.47.39"
		//Parameter#2: a string with DTD nodenames, separated by semicolon
		//Description: Returns the "shallow" XML reference structure for the element
		//identified by the ATA reference, where children of the element are
		//recursively filtered according to the specified DTDs
		public const string ATA_V6_DU_BY_ATAREF_AND_DTD = "ATA_V6_DU_BY_ATAREF_AND_DTD";

		//'out
		//Parameter#1: an empty string
		//Parameter#2: a string with keywords, e.g., "\"Dust cover\" near(10, x)"
		//Description: Searches the ENTIRE AAT with a combination of keywords
		public const string ATA_V6_CROSS_DU_BY_KEYWORDS = "ATA_V6_CROSS_DU_BY_KEYWORDS";

		//'out
		//Parameter#1: the ATA chapter name
		//Parameter#2: a string with keywords, e.g., "\"Dust cover\" near(10, x)"
		//Description: Searches a certain CHAPTER with a combination of keywords
		public const string ATA_V6_DU_BY_KEYWORDS = "ATA_V6_DU_BY_KEYWORDS";

		//'out
		//arms#1: the ident, e.g key="4828473"
		//Description: Pull by a List of Key the Data unut in tilde separated xml
		public const string ATA_V6_DU_BY_KEY_LIST = "ATA_V6_DU_BY_KEY_LIST";

		//'out
		//Parameter#1: an id list (comma separated) of DU's
		//Description: Return a list of complete raw XML based on the key of the element, grouped by existing chapters
		public const string ATA_V6_KEYWORD_DU_BY_ID_LIST_GROUP_BY_CHAPTER = "ATA_V6_KEYWORD_DU_BY_ID_LIST_GROUP_BY_CHAPTER";

		//'out
		//Parameter#1: an id list (comma separated) of DU's
		//Description: Return a list of complete raw XML based on the key of the element
		public const string ATA_V6_KEYWORD_DU_BY_ID_LIST = "ATA_V6_KEYWORD_DU_BY_ID_LIST";

		//'out
		//Parameter#1: the "lite" ID key
		//Parameter#2: the key of the map
		//Parameter#3: the location map, e.g. "DFG-AAT" or "INTERMEDIATE-WLT"
		//Description: Return the XML for the object identified by the specified "lite" key in
		//the map whose "from" ID is at the same location
		public const string ATA_V6_DU_BY_LITEKEY_AND_OBJECT_AND_MANUAL = "ATA_V6_DU_BY_LITEKEY_AND_OBJECT_AND_MANUAL";

		//'out
		//Parameter#1: reference of OPERATES_ON
		//Description: Return a tab-separated string pair containing 1)the DU next to the "OPERATES_ON"
		//description and 2) a "long description"(optional).
		public const string ATA_V6_PRODUCT_BY_PRODREF = "ATA_V6_PRODUCT_BY_PRODREF";

		//'out
		//Parameter#1: a search string, e.g., "prop*"
		//Description: Searches the AMM glossary with the specified search string
		//Return the XML for each entry that matches the search string
		public const string ATA_V6_AMM_GLOSSARY = "ATA_V6_AMM_GLOSSARY";


		//'out
		//Parameter#1: a PartNbr or "AMMxy*.xml|<PartNbr>" where xy is the chapter
		//Description: Searches the AMM material list with the specified search string
		//Return the XML for each entry that the AMM material list mentions the part
		public const string ATA_V6_MATLIST = "ATA_V6_MATLIST";

		//'out
		//Parameter#1: a part number, e.g., "319.1 /BT307 /G6L090"
		//Description: Searches the parts dictionary for items that match the search string.
		//Return the fulltext for each entry that matches the search string
		public const string ATA_V6_CROSS_PNRDATA_BY_PNR = "ATA_V6_CROSS_PNRDATA_BY_PNR";


		//'out
		//Parameter#1: a keyword, e.g., "*electrical*"
		//Description: Searches the parts dictionary for items that match the search string.
		//Return the fulltext for each entry that matches the search string
		public const string ATA_V6_CROSS_PNRDATA_BY_KWD = "ATA_V6_CROSS_PNRDATA_BY_KWD";

		//'out
		//Parameter#1: a part number, e.g., "319.1 /BT307 /G6L090"
		//Parameter#2: a keyword, e.g., "*electrical*"
		//Description: Searches the parts dictionary for items that match the search string.
		//Return the fulltext for each entry that matches the search string
		public const string ATA_V6_CROSS_PNRDATA_BY_PNR_AND_KWD = "ATA_V6_CROSS_PNRDATA_BY_PNR_AND_KWD";

		//'out
		//Parameter#1: reference
		//Description: Searches the references PNR for items that match the search string.
		//Return the fulltext for each entry that matches the search string
		public const string ATA_V6_CROSS_PNR_REFERENCES = "ATA_V6_CROSS_PNR_REFERENCES";

		//'out
		//Parameter#1: The ident of an STL item (e.g., "201D" or "8WT11Y253 tf")
		//Description: Search the FIN dictionary for equipment item
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return a fulltext for equipment item specified.
		public const string ATA_V6_CROSS_FIN_BY_IDENT = "ATA_V6_CROSS_FIN_BY_IDENT";

		//'out
		//Parameter#1: The ident of an STL item (e.g., "D10 / MS1KV6N6P1N")
		//Description: Search the FIN dictionary for connector item
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return a fulltext for connector item specified.
		public const string ATA_V6_CROSS_FIN_BY_IDENT_CONNECTOR = "ATA_V6_CROSS_FIN_BY_IDENT_CONNECTOR";

		//'out
		//Parameter#1: The typ of an STL item (e.g., "CON")
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return all identifier of this typ
		public const string ATA_V6_FIN_BY_TYPE = "ATA_V6_FIN_BY_TYPE";

		//'out
		//Parameter#1: the graphicNum of the graphic
		//Parameter#2: the left side in graphic the range is
		//Parameter#3: the upper in graphic the range is
		//Parameter#4: the width of the range
		//Parameter#5: the height of the range
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return all identifier in the graphic specified by mbr
		public const string ATA_V6_FIN_IN_GRAPHIC = "ATA_V6_FIN_IN_GRAPHIC";

		//'out
		//Parameter#1: The ident of an STL item (e.g., "201D" or "8WT11Y253 tf")
		//Parameter#2: Translated from a ":"-delimited list to a "~"-delimted list.
		//Description: Search the FIN dictionary for equipment item
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return a list of fulltexts which is grouped by manuals for equipment item specified and is tilde-delimited.
		public const string ATA_V6_CROSS_FIN_BY_IDENT_GROUP_BY_MANUAL = "ATA_V6_CROSS_FIN_BY_IDENT_GROUP_BY_MANUAL";

		//'out
		//Parameter#1: The ident of an STL item (e.g., "D10 / MS1KV6N6P1N")
		//Parameter#2: Translated from a ":"-delimited list to a "~"-delimted list.
		//Description: Search the FIN dictionary for connector item
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return a list of fulltexts which is grouped by manuals for equipment item specified and is tilde-delimited.
		public const string ATA_V6_CROSS_FIN_BY_IDENT_CONNECTOR_GROUP_BY_MANUAL = "ATA_V6_CROSS_FIN_BY_IDENT_CONNECTOR_GROUP_BY_MANUAL";

		//'out
		//Parameter#1: The ident of an STL item (e.g., "201D" or "8WT11Y253 tf")
		//Description: Search the FIN dictionary for equipment item
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return a fulltext for equipment item specified.
		public const string ATA_V6_FIN_BY_IDENT_AND_MANUAL = "ATA_V6_FIN_BY_IDENT_AND_MANUAL";

		//arm#1: a list of DU ids
		//parm#2: A list of manual file names (like AMM29-21.xml)
		//Description: Return a list of complete raw XML based on DU id which is separated by ',' and in a chapter which is listed in manuals list.
		public const string ATA_V6_DU_FIN_BY_ID_LIST_GROUP_BY_CHAPTER = "ATA_V6_DU_FIN_BY_ID_LIST_GROUP_BY_CHAPTER";

		//arm#1: a list of DU ids
		//parm#2: A list of file names that are not manual such as AMM29-21.xml
		//Description: Return a list of complete raw XML based on DU id which is separated by ','.
		public const string ATA_V6_DU_FIN_BY_ID_LIST = "ATA_V6_DU_FIN_BY_ID_LIST";

		//'out
		//Parameter#1: The ident of an EIN item (e.g., "34X2021--3 / 34X2022--4 / 34X2023--8")
		//Parameter#2: the cross of the multiple
		//Description: Search the EIN dictionary for items (AMM) markd to the same equipment.
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return a complete wdm with sheets and all anexes (but not the wires) that the specified item belong to.
		public const string ATA_V6_BOEING_CROSS_EIN_BY_IDENT = "ATA_V6_BOEING_CROSS_EIN_BY_IDENT";

		//'out
		//Parameter#1: The ident of an EIN item (e.g., "34X2021--3 / 34X2022--4 / 34X2023--8")
		//Description: Search the EIN dictionary for items (AMM) markd to the same equipment.
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return a complete wdm with sheets and all anexes (but not the wires) that the specified item belong to.
		public const string ATA_V6_BOEING_ITEM_BY_EIN = "ATA_V6_BOEING_ITEM_BY_EIN";

		//'out
		//Parameter#1: The ident WDM
		//Parameter#2: The type
		//Description: Search the EIN dictionary for items (WDM) markd to the same equipment.
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return a complete wdm with sheets and all anexes (but not the wires) that the specified item belong to.
		public const string ATA_V6_BOEING_WDM_DIAGRAM_BY_EIN = "ATA_V6_BOEING_WDM_DIAGRAM_BY_EIN";

		//'out
		//Parameter#1: The ident of a WDM (e.g., "2122")
		//Parameter#2: The ~separated list of keys CAN be an empty string!
		//The key is what determines the "unique key" (another word for id 
		//for the equipment row
		//Description: Search the EQROW for a list of equipments
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return the information about all (not only the ones selected by the user) the equipments that passes the filters.
		public const string ATA_V6_BOEING_EXTWROW_INFO_BY_ID_LIST = "ATA_V6_BOEING_EXTWROW_INFO_BY_ID_LIST";

		//'out
		//Parameter#1: The ident of a WDM (e.g., "2122")
		//Description: Search the EXTWROW for a list of wires
		//(checks localhost:10320, falls back to a remote server if it is not there)
		//Return the information about all (not only the ones selected by the user) the wires that passes the filters.
		public const string ATA_V6_BOEING_EQROW_INFO_BY_ID_LIST = "ATA_V6_BOEING_EQROW_INFO_BY_ID_LIST";

		//'out
		//Parameter#1: unsused just to pass on the original arguments
		//Parameter#2: graphicnum amd location
		//Parameter#3: unsused just to pass on the original arguments
		//Parameter#4: unsused just to pass on the original arguments
		//Parameter#5: unsused just to pass on the original arguments
		//Parameter#6: unsused just to pass on the original arguments
		//Parameter#7: unsused just to pass on the original arguments
		//Parameter#8: unsused just to pass on the original arguments
		//Parameter#9: unsused just to pass on the original arguments
		//Description: Return the information about the wires that are located in graphic within the range
		public const string ATA_V6_WIRE_IN_GRAPHIC = "ATA_V6_WIRE_IN_GRAPHIC";

		//'out
		//Parameter#1: a list of row ident CAN be an empty string!
		//Description: Return the information about the wires that passes the filters
		public const string ATA_V6_EXTWROW_INFO_BY_ID_LIST = "ATA_V6_EXTWROW_INFO_BY_ID_LIST";

		//'out
		//Parameter#1: a part number, e.g., "319.1 /BT307 /G6L090"
		//Parameter#2: the fromMapKey
		//Parameter#3: the toMapKey
		//Parameter#4: an empty string, will be filled in ATA_V6_BOEING_HIGHLIGHTS_FOR_DU
		//Parameter#5: the fromLitePrfKey
		//Description: Call ATA_V6_PNRDATA_INFO_BY_PNR, ATA_V6_PNRDATA_XML_BY_PNR and ATA_V6_BOEING_HIGHLIGHTS_FOR_DU
		//in order, and combine their results together (with tilde)
		public const string ATA_V6_PNRDATA_BY_PNR = "ATA_V6_PNRDATA_BY_ATAREF";

		//'out
		//Parameter#1: a part number, e.g., "319.1 /BT307 /G6L090"
		//Parameter#2: the fromMapKey
		//Parameter#3: the toMapKey
		//Description: Return the information about a part number
		public const string ATA_V6_PNRDATA_INFO_BY_PNR = "ATA_V6_PNRDATA_INFO_BY_PNR";

		//'out
		//Parameter#1: a part number, e.g., "319.1 /BT307 /G6L090"
		//Parameter#2: the fromMapKey
		//Parameter#3: the toMapKey
		//Description: Return the XML of a part number
		public const string ATA_V6_PNRDATA_XML_BY_PNR = "ATA_V6_PNRDATA_XML_BY_PNR";

		//'out
		//Parameter#1: a part number, e.g., "319.1 /BT307 /G6L090 /T428A"
		//Parameter#2: A line feed delimited Vendor manual key list. Vendor manual keys can be manual id or map key or manual file name.
		//Parameter#3: The vendor ID (e.g: 5DWA76)
		//Description: Return the information about a part number
		public const string ATA_V6_PNRDATA_INFO_BY_PNR_MFR = "ATA_V6_PNRDATA_INFO_BY_PNR_MFR";

		//'out
		//Parameter#1: a part number, e.g., "319.1 /BT307 /G6L090"
		//Parameter#2: the fromMapKey
		//Parameter#3: the toMapKey
		//Description: Return the XML of a part number and its Manufacturer
		public const string ATA_V6_PNRDATA_XML_BY_PNR_MFR = "ATA_V6_PNRDATA_XML_BY_PNR_MFR";

		//'out
		//Parameter#1: the graphicNum such as "2125D00003EF"
		//Parameter#2: the x-coordinate of the panel in the graphic
		//Parameter#3: the y-coordinate of the panel in the graphic
		//Description: Return the information about the panel whose key position coincides with given graphicnum
		public const string ATA_V6_PANEL_INFO = "ATA_V6_PANEL_INFO";

		//'out
		//Parameter#1: the graphicNum such as "2125D00003EF"
		//Parameter#2: the x-coordinate of the panel in the graphic
		//Parameter#3: the y-coordinate of the panel in the graphic
		//Description: Return the XML of the panel whose key position coincides with given graphicnum and coordinates (x and y)
		public const string ATA_V6_PANEL_XML = "ATA_V6_PANEL_XML";

		//'out
		//Parameter#1: a equipment number such as "01-43-8750-04"
		//Description: Return the information about the wires that has equipment number given.
		public const string ATA_V6_EQROW_INFO_BY_EQNBR = "ATA_V6_EQROW_INFO_BY_EQNBR";

		//'out
		//Parameter#1: a graphicnumcode such as "1000WF"
		//Parameter#2: a zone in the graphic such as "102B"
		//Description: Return the information about the wires that are located in graphicnumcode given and at the zone given
		public const string ATA_V6_EQROW_INFO_BY_ZONE = "ATA_V6_EQROW_INFO_BY_ZONE";

		//'out
		//Parameter#1: a equipment description such as "IGNITION SYSTEM NO 1 & 2 CONTINUITY CABLES"
		//Description: Return the information about the wires that has the equipment description given.
		public const string ATA_V6_EQROW_INFO_BY_DESC = "ATA_V6_EQROW_INFO_BY_DESC";

		//'out
		//Parameter#1: a equipment number such as "01-43-8750-04"
		//Parameter#2: a graphicnumcode such as "1000WF"
		//Parameter#3: a zone in the graphic such as "102B"
		//Description: Return the information about the wires that has the equipment number and are located in graphicnumcode given together with zone given.
		public const string ATA_V6_EQROW_INFO_BY_EQNBR_ZONE = "ATA_V6_EQROW_INFO_BY_EQNBR_ZONE";

		//'out
		//Parameter#1: a equipment number such as "01-43-8750-04"
		//Parameter#2: a equipment description such as "IGNITION SYSTEM NO 1 & 2 CONTINUITY CABLES"
		//Description: Return the information about the wires that has the equipment number and the equipment description is given.
		public const string ATA_V6_EQROW_INFO_BY_EQNBR_DESC = "ATA_V6_EQROW_INFO_BY_EQNBR_DESC";

		//'out
		//Parameter#1: a graphicnumcode such as "1000WF"
		//Parameter#2: a zone in the graphic such as "102B"
		//Parameter#3: a equipment description such as "IGNITION SYSTEM NO 1 & 2 CONTINUITY CABLES"
		//Description: Return the information about the wires that are located in graphicnumcode given together with zone given and the equipment description is given.
		public const string ATA_V6_EQROW_INFO_BY_ZONE_DESC = "ATA_V6_EQROW_INFO_BY_ZONE_DESC";

		//'out
		//Parameter#1: a equipment number such as "01-43-8750-04"
		//Parameter#2: a graphicnumcode such as "1000WF"
		//Parameter#3: a zone in the graphic such as "102B"
		//Parameter#4: a equipment description such as "IGNITION SYSTEM NO 1 & 2 CONTINUITY CABLES"
		//Description: Return the information about the wires that has the equipment number and are located in graphicnumcode given together with zone given and the equipment description is given.
		public const string ATA_V6_EQROW_INFO_BY_EQNBR_ZONE_DESC = "ATA_V6_EQROW_INFO_BY_EQNBR_ZONE_DESC";

		//'out
		//Parameter#1: a equipment row ident such as "08-6211-27053"
		//Description: Return the XML of an equipment row
		public const string ATA_V6_EQROW_XML = "ATA_V6_EQROW_XML";

		//'out
		//Parameter#1: a wire ident such as "2100FS59W"
		//Description: Return the information about the wires that has the specified ident
		public const string ATA_V6_EXTWROW_INFO_BY_IDENT = "ATA_V6_EXTWROW_INFO_BY_IDENT";

		//'out
		//Parameter#1: a wire ident such as "2100FS59W"
		//Parameter#2: a color code such as "RD"
		//Description: Return the information about the wires that has the specified ident and color
		public const string ATA_V6_EXTWROW_INFO_BY_IDENT_COLOR = "ATA_V6_EXTWROW_INFO_BY_IDENT_COLOR";

		//'out
		//Parameter#1: a wire bundle ident such as "2293RN"
		//Description: Return the information about the wires that belongs to the specified wire bundle ident
		public const string ATA_V6_EXTWROW_INFO_BY_BUNDLE = "ATA_V6_EXTWROW_INFO_BY_BUNDLE";

		//'out
		//Parameter#1: a wire type such as "10_750MERLIND"
		//Description: Return the information about the wires that has the type given
		public const string ATA_V6_EXTWROW_INFO_BY_TYPE = "ATA_V6_EXTWROW_INFO_BY_TYPE";

		//'out
		//Parameter#1: a wire ident such as "2100FS59W"
		//Parameter#2: a wire bundle ident such as "21004UANWV"
		//Description: Return the information about the wires that has the specified ident and belongs to the specified wire bundle.
		public const string ATA_V6_EXTWROW_INFO_BY_IDENT_BUNDLE = "ATA_V6_EXTWROW_INFO_BY_IDENT_BUNDLE";

		//'out
		//Parameter#1: a wire ident such as "2100FS59W"
		//Parameter#2: a wire type such as "10_750MERLIND"
		//Description: Return the information about the wires that has the specified ident and type given
		public const string ATA_V6_EXTWROW_INFO_BY_IDENT_TYPE = "ATA_V6_EXTWROW_INFO_BY_IDENT_TYPE";

		//'out
		//Parameter#1: a wire bundle ident such as "2100WCOCAW"
		//Parameter#2: a wire type such as "AWHM_40005A0751AC"
		//Description: Return the information about the wires that has the specified type and belongs to the specified wire bundle.
		public const string ATA_V6_EXTWROW_INFO_BY_BUNDLE_TYPE = "ATA_V6_EXTWROW_INFO_BY_BUNDLE_TYPE";

		//'out
		//Parameter#1: a wire ident such as "2295HJ30R"
		//Parameter#2: a wire bundle ident such as "2300X6J4CR"
		//Parameter#3: a wire type such as "3VV_38DC019"
		//Description: Return the information about the wires that has the specified ident and type given, and belongs to the specified wire bundle.
		public const string ATA_V6_EXTWROW_INFO_BY_IDENT_BUNDLE_TYPE = "ATA_V6_EXTWROW_INFO_BY_IDENT_BUNDLE_TYPE";

		//'out
		//Parameter#1: a wire ident such as "2100FS59W"
		//Description: Return the XML of a wire
		public const string ATA_V6_EXTWROW_XML = "ATA_V6_EXTWROW_XML";

		//'out
		//Parameter#1: a consumable ident such as "MATERIAL001"
		//Description: Returns ID and Bullet for the specified consumable ident.
		public const string ATA_V6_AMM_CONSUMABLE_BY_IDENT = "ATA_V6_AMM_CONSUMABLE_BY_IDENT";

		//'out
		//Parameter#1: A LOC name, e.g. "FLuid Leakage"
		//Description: Returns Fault Name, searchkey and Taskreferences for SR/LR (TSX3)
		public const string ATA_V6_TROUBLESHOOTING_SA_LR = "ATA_V6_TROUBLESHOOTING_SA_LR";

		//'out
		//Parameter#1: A LOC name, "EBIS", "TRBLSHOOT", "EMERGPROCTRBLSHOOT"
		//Description: Returns Troubleshooting key, pagebloc and topic(for DD TSX3)
		public const string ATA_V6_TROUBLESHOOTING_DD = "ATA_V6_TROUBLESHOOTING_DD";

		//'out
		//Parameter#1: Fault row Key of the table FAULTROW
		//Parameter#1: Docuid of the FaultTopic
		//Description: Returns FaultTopic DU absolute KEY, nid, obj
		public const string ATA_V6_TROUBLESHOOTING_BOEING = "ATA_V6_TROUBLESHOOTING_BOEING";

		//'out
		//Parameter#1: filerowid
		//Description: Returns XML String for given filerowid
		public const string ATA_V6_FLTROW_XML = "ATA_V6_FLTROW_XML";

		//'out
		//Parameter#1: a DU reference, e.g. "EXM-24-44-17_027-02A-520A-A_001-00"
		//Description: Searches for AMM tasks referenced in a figure or subfigure and returns a list of lists of DU reference and ATA dot-separated reference.
		public const string ATA_V6_AMM_TASK_TO_IPC_FIGURE = "ATA_V6_AMM_TASK_TO_IPC_FIGURE";

		//'out
		//Parameter#1: a DU reference, e.g. "EXM-IPC-ATA24_-44_-17_AA_-052A_-03_-00-00_-000AA-001A-A_000_01"
		//Description: Searches for IPC figures referenced from a task or subtask and returns a list of list of DU reference and ATA dot-separated reference.
		public const string ATA_V6_IPC_FIGURE_TO_AMM_TASK = "ATA_V6_IPC_FIGURE_TO_AMM_TASK";

		//'out
		//parameter #1:a Taskref like "31.45.44"
		//Description: Returns all the fault row id which are related to the given DUKEY
		public const string ATA_V6_FAULT_ROW_ID_BY_TASKREF = "ATA_V6_FAULT_ROW_ID_BY_TASKREF";

		//'out
		//parameter #1:a fault name
		//Description: Returns fault views XML for any DD and SYSTEM BOEING (DISTANCE=4)
		public const string ATA_V6_FAULT_SYMPTOMS_DD = "ATA_V6_FAULT_SYMPTOMS_DD";

		//'out
		//Parameter#1: Unused
		//Description: Return the XML for the DB table ZONING
		public const string ATA_V6_FRONT_MATTER_ZONING = "ATA_V6_FRONT_MATTER_ZONING";

		//'out
		//Parameter#1: Unused
		//Description: Return the XML for the DB table VENDLIST
		public const string ATA_V6_FRONT_MATTER_VENDLIST = "ATA_V6_FRONT_MATTER_VENDLIST";

		//'out
		//Parameter#1: Unused
		//Description: Return the XML for the DB table ENCOCLIST
		public const string ATA_V6_FRONT_MATTER_COCLIST = "ATA_V6_FRONT_MATTER_COCLIST";

		//'out
		//Parameter#1: The COC reference
		//Description: Return the XML for the DB table COCLIST
		public const string ATA_V6_COC_IMPACT = "ATA_V6_COC_IMPACT";

		//'out
		//Parameter#1: Unused
		//Description: Return the XML for the DB table ENSBLIST
		public const string ATA_V6_FRONT_MATTER_SBLIST = "ATA_V6_FRONT_MATTER_SBLIST";

		//'out
		//Parameter#1: The SB reference
		//Description: Return the XML for the DB table SBLIST
		public const string ATA_V6_SB_IMPACT = "ATA_V6_SB_IMPACT";

		//FOPS_SEARCH Return XML
		public const string FOPS_SEARCH = "FOPS_SEARCH";
		//FOPS_SEARCH Return XML
		public const string FOPS_SEARCH_BY_KEYWORD = "FOPS_SEARCH_BY_KEYWORD";
		//FOPS_SEARCH Return XML
		public const string FOPS_SEARCH_BY_CODE = "FOPS_SEARCH_BY_CODE";
		//FOPS_SEARCH Return XML
		public const string FOPS_SEARCH_BY_FUNCCODE = "FOPS_SEARCH_BY_FUNCODE";
		//FOPS_SEARCH Return XML
		public const string FOPS_SEARCH_BY_KEYWORD_AND_CODE = "FOPS_SEARCH_BY_KEYWORD_AND_CODE";
		//FOPS_SEARCH Return XML
		public const string FOPS_SEARCH_BY_KEYWORD_AND_FUNCCODE = "FOPS_SEARCH_BY_KEYWORD_AND_FUNCCODE";
		//FOPS_SEARCH Return XML
		public const string FOPS_SEARCH_BY_CODE_AND_FUNCCODE = "FOPS_SEARCH_BY_CODE_AND_FUNCCODE";
		//FOPS_SEARCH Return XML
		public const string FOPS_SEARCH_BY_FaultCodeMessage = "FOPS_SEARCH_BY_FaultCodeMessage";


		//CALL eofc_db_tools.fops_lom_table_xml(?) not use for now in FFL
		public const string FOPS_LOM_TABLE = "FOPS_LOM_TABLE";
		//CALL eofc_db_tools.fops_gsoh(?) not use for now in FFL
		public const string FOPS_GSOH = "FOPS_GSOH";

		//EXEC DM_TOOLS.aat_hl_by_id(?) not use for now in FFL
		public const string FOPS_AAT_HL_BY_ID = "FOPS_AAT_HL_BY_ID";

		//CALL dm_tools.aat(?)
		//this procedure does NOT produce tick marks for the effectivity-highlights
		//The search mode calls the search DM_TOOLS.aat (NO SP, no weird syntax)
		//That for itself does NOT work with what is ccurrently given to it in 
		//ausearch_short. Hence a new call with the same schema but with only
		//one parameter that is needed, because this fuctionality is in MAT..
		public const string FOPS_AAT = "FOPS_AAT";

		//EXEC DM_TOOLS.hl_by_docuid(?)
		//not used as 12sp...
		public const string FOPS_HL_BY_DUCODE = "FOPS_HL_BY_DUCODE";
		//EXEC DM_TOOLS.revmark_by_id(?)
		//not used as 12sp..
		public const string FOPS_REVMARK_BY_ID = "FOPS_REVMARK_BY_ID";
	}
}
