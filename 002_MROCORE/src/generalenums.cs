
/*
 * Declares the shared enumerations of the MRO.CORE namespace, covering content function codes,
 * database categories, display modes and display types, document data kinds, FOPS and S1000D link,
 * layout and style kinds, error codes, navigation and history modes, and aircraft programs. The
 * types carry no methods or state; every member is a named integer constant. Many enums end with
 * alias members that reuse an earlier member's value, so two names compare equal. When such a
 * value is turned back into text with Enum.ToString, either name may come out.
 */
namespace MRO.CORE {
    #region Enums

    /// <summary>
    /// Function codes numbered explicitly from 0 to 57, so adding or reordering members does not
    /// shift any existing value.
    /// </summary>
    public enum CmpFunctionsEnum {
        NONE = 0,
        ACCESS_DOOR_REFERENCE = 1,
        ACCESS_PANEL_REFERENCE = 2,
        ASSEMBLY_FIN_FAMILY_HOME = 3,
        ASSEMBLY_FIN_FAMILY_REFERENCE = 4,
        ASSEMBLY_FIN_HOME = 5,
        ASSEMBLY_FIN_REFERENCE = 6,
        BEAM_REFERENCE = 7,
        BEARING_RIB_REFERENCE = 8,
        CONNECTOR_FAMILY_REFERENCE = 9,
        CONNECTOR_FAMILY_SYMBOL = 10,
        CONNECTOR_HOME = 11,
        CONNECTOR_REFERENCE = 12,
        CONNECTOR_SYMBOL = 13,
        CROSS_REFERENCE = 14,
        DESCSET_CROSS_REFERENCE = 15,
        DETAIL_IDENTIFIER = 16,
        DETAIL_LOCATOR = 17,
        ELEVATOR_RIB_REFERENCE = 18,
        EXTENDED_DETAIL_LOCATOR = 19,
        EXTENDED_SECTION_LOCATOR = 20,
        EXTERNAL_CROSS_REFERENCE = 21,
        EXTERNAL_DESCSET_CROSS_REFERENCE = 22,
        EXTERNAL_MANUAL_CROSS_REFERENCE = 23,
        EXTERNAL_TASK_CROSS_REFERENCE = 24,
        FIGURE_CROSS_REFERENCE = 25,
        FIN_FAMILY_HOME = 26,
        FIN_FAMILY_REFERENCE = 27,
        FIN_FAMILY_SYMBOL = 28,
        FIN_HOME = 29,
        FIN_REFERENCE = 30,
        FIN_SYMBOL = 31,
        FRAME_REFERENCE = 32,
        ITEM_REFERENCE = 33,
        LEADING_EDGE_RIB_REFERENCE = 34,
        NAI_CONNECTOR_HOME = 35,
        NAI_CONNECTOR_REFERENCE = 36,
        NAI_CONNECTOR_SYMBOL = 37,
        NAI_FIN_HOME = 38,
        NAI_FIN_REFERENCE = 39,
        NAI_FIN_SYMBOL = 40,
        NAI_WIRE_SYMBOL = 41,
        PN_REFERENCE = 42,
        REPAIR_MATERIAL_LIST_ITEM_REFERENCE = 43,
        RIB_REFERENCE = 44,
        RUDDER_RIB_REFERENCE = 45,
        SECTION_IDENTIFIER = 46,
        SECTION_LOCATOR = 47,
        SHEET_CROSS_REFERENCE = 48,
        SHORT_PN_REFERENCE = 49,
        STATION_REFERENCE = 50,
        STRINGER_REFERENCE = 51,
        STRUCTURAL_OVERVIEW_ITEM_REFERENCE = 52,
        TASK_CROSS_REFERENCE = 53,
        TOOL_REFERENCE = 54,
        TRAILING_EDGE_RIB_REFERENCE = 55,
        WIRE_SYMBOL = 56,
        ZONE_REFERENCE = 57,
        /// <summary>
        /// Alias of NONE (0), which is also the value default(CmpFunctionsEnum) yields, so an unset
        /// field reads as both NONE and CMP_FUNC_UNKNOWN.
        /// </summary>
        CMP_FUNC_UNKNOWN = NONE,
    }

    /// <summary>
    /// Only four distinct values exist (0 to 3); every later member is an alias of one of them.
    /// </summary>
    public enum DataBaseCategories {
        ATA = 0,
        ATA_V6 = 1,
        S1000D = 2,
        FOPS = 3,
        // Names the dispatcher (ProcessManager) and PDFCreate use for the categories above.
        ATA_100_S1000D_AIRBUS = ATA_V6,
        ATA_iSpec2200_S1000D_BOEING = S1000D,
        MECHANICAL_TASK_CARD_EMBRAER = FOPS,
        /// <summary>
        /// UNDEFINED and NONE both equal ATA (0), so a comparison against UNDEFINED cannot tell an
        /// unset category from an ATA one.
        /// </summary>
        UNDEFINED = ATA,
        NONE = ATA,
        FM = FOPS,
    }

    /// <summary>
    /// Values 0 to 9 are distinct modes; UNKNOWN (0) is the default of an unset field.
    /// </summary>
    public enum DisplayModesEnum {
        UNKNOWN = 0, DEFAULT = 1, TEXT_ONLY = 2, TEXT_FULLSCREEN = 3, PICTURE_ONLY = 4, PICTURE_FULLSCREEN = 5, SPLITTED = 6, LIST_WITH_TEXT = 7, PRINT = 8, LIST_WITH_DETAILS = 9,
        /// <summary>
        /// All but the last member here are aliases (TEXT is DEFAULT = 1, SPLIT is SPLITTED = 6),
        /// while NO_TEXT = 10 is a new value placed just after LIST_WITH_DETAILS = 9.
        /// </summary>
        TEXT = DEFAULT, FULL = TEXT_FULLSCREEN, SPLIT = SPLITTED, PICTURE = PICTURE_ONLY, PICTURE_NAV = PICTURE_FULLSCREEN, NO_TEXT = 10
    }

    /// <summary>
    /// Base types run from 0 to 23; the second block mixes aliases of these with new values.
    /// </summary>
    public enum DisplayTypesEnum {
        UNKNOWN = 0,
        CURRENT = 1,
        NO_CHANGE = 2,
        DATABASES = 3,
        DOCUMENTS = 4,
        DOC_SRX = 5,
        CHAPTERS = 6,
        CHAPTERS_HIGHLIGHTS = 7,
        CHAPTERS_HIGHLIGHTS_TEXT = 8,
        SECTIONS = 9,
        SUBJECTS = 10,
        S1000D_TOC = 11,
        S1000D_DM_STATUS = 12,
        FOPS_TOC = 13,
        EFFECTIVITIES = 14,
        BACK = 15,
        UD = 16,
        CDATA_LINK = 17,
        MCM_STATUS = 18,
        PDF = 19,
        SEARCH_INPUT = 20,
        SEARCH_RESULT = 21,
        HISTORY = 22,
        MFM_ITEMS_LIST = 23,
        // Names the dispatcher (ProcessManager) uses for the types above, and its own types.
        UNDEFINED = -1,
        ATA_DU = UD,
        READER = DATABASES,
        DOC_SELECT = DOCUMENTS,
        OTHER_SELECT = CHAPTERS,
        EFFECTIVITY_PAGE = EFFECTIVITIES,
        TOC_S1000D_NAV = S1000D_TOC,
        TOC_NAV = FOPS_TOC,
        PDF_VIEWER = PDF,
        SEARCH_PAGE = SEARCH_INPUT,
        CROSS_SOLR_SEARCH = SEARCH_RESULT,
        WELCOME_PAGE = MCM_STATUS,
        ACTION = NO_CHANGE,
        /// <summary>
        /// New values start here at 24, right after MFM_ITEMS_LIST = 23, and run to
        /// PDF_GEN_SETTINGS = 33; a new base type added above would need these shifted to stay
        /// distinct.
        /// </summary>
        ERROR = 24,
        NAVIGATION = 25,
        NO_NAV = 26,
        NO_NAV_TO_NAV = 27,
        ATA_DU_TEXT_ONLY = 28,
        PI_NAV = 29,
        PI_LIST_NAV = 30,
        TOC_OR_FLIST_NAV = 31,
        TOC_OR_FLIST_PICTURE = 32,
        PDF_GEN_SETTINGS = 33
    }

    /// <summary>
    /// Explicit levels 0 to 5; TOC_LEV_4 and TOC_LEV_5 carry their level number as their value.
    /// </summary>
    public enum DocDataTypeEnum {
        CHAPTER = 0,
        SECTION = 1,
        SUBJECT = 2,
        HILIGHTS_CHAPTER = 3,
        TOC_LEV_4 = 4,
        TOC_LEV_5 = 5
    }

    /// <summary>
    /// Simple and Cross take implicit values 1 and 2, counting on from Relative = 0.
    /// </summary>
    public enum DocumentTypeEnum {
        Relative = 0, Simple, Cross,
        /// <summary>
        /// PUBLICATION equals Simple (1) and ONLY_XML equals Cross (2).
        /// </summary>
        PUBLICATION = Simple, ONLY_XML = Cross
    }

    /// <summary>
    /// Numerically TEXT_AND_PERFORM (3) is the bitwise OR of TEXT_ONLY (1) and PERFORM_ONLY (2),
    /// though the enum is not marked with FlagsAttribute.
    /// </summary>
    public enum FOPS_ElementDisplayModes {
        NONE = 0, TEXT_ONLY = 1, PERFORM_ONLY = 2, TEXT_AND_PERFORM = 3
    }

    /// <summary>
    /// EMPTY is an alias of UNDEFINED, so both read 0, the default value.
    /// </summary>
    public enum FOPS_FileRefTypes {
        UNDEFINED = 0, IMAGE = 1, OTHER = 2,
        EMPTY = UNDEFINED
    }

    /// <summary>
    /// Members after DU_BY_InvId count on implicitly, so the trailing comments give their values 2
    /// to 8.
    /// </summary>
    public enum FOPS_LinkTypes {
        UNKNOWN = 0,
        DU_BY_InvId = 1, // 1
        DU_BY_Code,      // 2
        Open_Illus,      // 3
        RefInt,          // 4
        Liminaryref,     // 5
        InterPub,        // 6
        InterpubManualNotFound, // 7
        InterpubManualNotApplicable, // 8
        /// <summary>
        /// Set explicitly to 9, matching the value it would have taken implicitly after
        /// InterpubManualNotApplicable (8).
        /// </summary>
        Launcher = 9
    }

    /// <summary>
    /// Only the first five styles (0 to 4) have explicit values. Every later style counts on from
    /// the one before, so inserting, removing or reordering any member renumbers all the styles
    /// after it.
    /// </summary>
    public enum FOPS_StyleEnum {
        //-******************************
        // !!! don't change names !!!
        // for digital check
        //-******************************
        Default = 0,
        USING_SPEC = 1,
        UnformattedDM = 2,
        UnprocessedNodeHeader = 3,
        UnprocessedNodeContent = 4,
        //-******************************
        Warning,
        Warning_Label,
        Caution,
        Caution_Label,
        Note,
        Note_Label,
        Applic,
        Table_Title,
        CALS_Table_Title,
        COC_Mark,
        Level1_Title,
        Description,
        Sub_Super_Text,
        Training,
        ESN_Label,
        CondSpare_Title,
        Centered,
        Bold,
        Italic,
        Bold_Centered,
        Underlined,
        Bold_Underlined,
        Bold_Underlined_Centered,
        Underlined_Centered,
        Underlined_italic,
        Cell_Standard,
        Cell_Std_Centered,
        Cell_Std_Right,
        Cell_Header,
        Cell_Specific,
        Cell_Bold,
        Cell_Bold_Centered,
        Cell_Bold_CenteredA120,
        Cell_Bold_Yellow_CenteredA120,
        Cell_Blue,
        Cell_Grey,
        Cell_Grey_Bold,
        Cell_Top,
        Cell_Bottom,
        Cell_SideOnly,
        Cell_TopBottom,
        Cell_TopOnly,
        Cell_BottomOnly,
        Button_Grey,
        ////-******************************
        // !!! don't change names !!!
        Button_Grey_Dark,
        //-******************************
        Dynamic,
        CrmCC,
        SeparatorLine,
        SpaceLineForTable,
        //-******************************
        // !!! don't change names !!!
        DEBUG_Layout_Name,
        DEBUG_Element_Name,
        DEBUG_Element_Processed,
        //-******************************
        Row_dash,
        Row_dot,
        Row_dashdot,
        Row_dashdotdot,
        RestrictedDU,
        TDUheader,
        TDUreason,
        ApprovalInformation,
        Black12,
        Black12Bold,
        Black14,
        Black14Regular,
        // names used for the same styles as above
        Normal = Default,
        Align_Centered = Centered,
        Cell_Centered = Cell_Std_Centered,
        Box = Cell_Standard,
        Centered_Box_Bold = Cell_Bold_Centered,
        TableHeader = Cell_Header,
        TableContent = Cell_Standard,
        /// <summary>
        /// HG2 resolves to Cell_Grey_Bold, whose implicit value is 41.
        /// </summary>
        HG2 = Cell_Grey_Bold
    }

    /// <summary>
    /// Error codes have explicit values with gaps, grouped by tens per area. NoError is 4, not 0,
    /// so an unset field holds DevicePathInit rather than NoError.
    /// </summary>
    public enum GeneralErrorEnum {
        DevicePathInit = 0,
        DevicePropertiesInit = 1,
        DataBasesInit = 2,
        StylesInit = 3,
        NoError = 4,
        DrawingProblem = 5,
        NoTextForSelectedEffect = 6,
        AvionicsDBDataBaseConfigError = 7,
        OpenDataBaseFileIndex = 8,
        AvionicsDBDocumentsConfig = 9,
        UnknownError = 10,
        UnknownReference = 11,
        InternalError = 12,
        SearchCommandError = 13,
        NoPossibleCausesAvailable = 14,
        InvalidSearchMode = 15,
        DeletedItem = 16,
        RefNotAvailableForSelectedEffect = 17,
        GraphicOverflow = 20,
        EmptySearchParameters = 30,
        CmdLinePublicationNotSpecified = 40,
        CmdLineInvalidManual = 41,
        CmdLineUnknownReference = 49,
        JobCardTaskFinish = 50,
        MailToEmpty = 51,
        JobCardListVide = 52,
        JobCardImporterror = 53,
        JobCardImportImpossible = 54,
        DataBaseExpired = 60,
        DeviceUpdateWarning = 61,
        DeviceLocked = 62,
        DataBaseNotRelease = 63,
        DataBaseWarningExpired = 64,
        ATAV6_DUContentNotAvailable = 70,
        ATAV6_HotSpotNotFound = 77,
        ATAV6_LayoutException = 78,
        FOPS_LayoutNotAvailable = 80,
        FOPS_HotSpotNotFound = 90,
        FOPS_UnknownGraphicAction = 91,
        FOPS_DU_DisplayNotAvailable = 92,
        S1000D_HotSpotNotFound = 97,
        S1000D_UnknownGraphicAction = 98,
        S1000D_DM_DisplayNotAvailable = 99,
        // The dispatcher's names: the code in hexadecimal.
        ERROR_02 = DataBasesInit,
        ERROR_04 = NoError,
        ERROR_0A = UnknownError,
        ERROR_0F = InvalidSearchMode,
        ERROR_1E = EmptySearchParameters,
        ERROR_3C = DataBaseExpired,
        ERROR_3D = DeviceUpdateWarning,
        ERROR_3E = DeviceLocked,
        ERROR_3F = DataBaseNotRelease,
        /// <summary>
        /// A third name for value 4, alongside NoError and ERROR_04.
        /// </summary>
        INIT_THEMIS_DONE = NoError
    }

    /// <summary>
    /// Values are signed steps: cast to int, PREVIOUS gives -1, SAME gives 0 and NEXT gives +1.
    /// </summary>
    public enum GotoModeEnum {
        PREVIOUS = -1, SAME = 0, NEXT = 1
    }

    /// <summary>
    /// Explicit values 0 to 5; UNKNOWN (0) is the default.
    /// </summary>
    public enum HistoryModeEnum {
        UNKNOWN = 0, DU = 1, SEARCH_FIN = 2, SEARCH_KWD = 3, SEARCH_TSM = 4, SEARCH_PNR = 5
    }

    /// <summary>
    /// LR, XWB and DD take implicit values 3, 4 and 5 after SA = 2. BOEING (10) and EMBRAER (20)
    /// leave gaps for sub-programs.
    /// </summary>
    public enum ProgramEnum {
        UNDEFINED = 0, WB = 1, SA = 2, LR, XWB, DD, BOEING = 10, EMBRAER = 20,
        /// <summary>
        /// These Boeing programs take 11 to 13, which places them numerically between BOEING (10)
        /// and EMBRAER (20), although they are declared after EMBRAER.
        /// </summary>
        BOEING_B777_SRCTR = 11, BOEING_B787 = 12, BOEING_MD_80_ALL_MODELS_AND_MD_90 = 13,
    }

    /// <summary>
    /// Explicit filter modes 0 to 3, with CONF (0) as the default.
    /// </summary>
    public enum S1000D_EffectFilterModeEnum {
        CONF = 0, FSN = 1, MSN = 2, ACN = 3
    }

    /// <summary>
    /// Explicit values 0 to 20; the trailing members add no values.
    /// </summary>
    public enum S1000D_LayoutType {
        UNKNOWN = 0,
        CONTAINER = 1,
        PROCEDURE = 2,
        IPC = 3,
        DESCRIPTION = 4,
        FAULT_ISOLATION = 5,
        GLOSSARY = 6,
        PRODUCT_CROSS_REF_TABLE = 7,
        CONDITION_CROSS_REF_TABLE = 8,
        ACCESS = 9,
        ZONE = 10,
        PART = 11,
        FIN = 12,       // not DM
        CB = 13,
        ENTERPRISE = 14, // not DM
        WIRE = 15,     // not DM
        FAULT_SYMPTOMS = 16,
        MFMATR_CARGO_LOADING = 17,
        MFMATR_GROUND_HANDLING = 18,
        MFMATR_ZONE_LIST = 19,
        EO_S1000D = 20,
        /// <summary>
        /// Aliases of the MFMATR layouts, 17 to 19.
        /// </summary>
        CargoLoad_Ops = MFMATR_CARGO_LOADING,
        Ground_Handling_Ops = MFMATR_GROUND_HANDLING,
        Zone_Ops = MFMATR_ZONE_LIST,
    }

    /// <summary>
    /// Every member after UNKNOWN takes an implicit value counting from 1, and the trailing
    /// comments record those values. Inserting a member in the middle shifts every later value, as
    /// well as the numbers in those comments.
    /// </summary>
    public enum S1000D_LinkTypes {
        UNKNOWN = 0,
        DmRef, // 1 - go to DM
        IntRef, // 2
        ItemRef, // 3
        Refs, // 4
        /// <summary>
        /// Implicit value 5; Part is 8, PartDrawing 15 and ExternalItemRef 17 by the same count.
        /// </summary>
        Fin, // go to the fin cross reference (internal)
        FinMaintenance, // 6 - FMC
        CircuitBreaker, // 7 - CBL
        Part, 
        AccessPanel, // 9                 
        Zone, // 10
        Enterprise, // 11
        Wire, // 12
        WireMaintenance, // 13
        WireDiagram, // 14
        PartDrawing,
        InstallationContext, // 16
        ExternalItemRef, // external hyperlink
        SearchOpenDM, // 18
        SearchFullText, // 19
        SearchFin, // 20
        SearchPart, // 21
        SearchFigure, // 22
        DMList,   // 23
        HighlightsList, // 24
        WireList, // 25
        CorrelatedFaultList, // 26
        CorrelatedFault, // 27
        ExternalPubRef, // 28
        CmlApplicationRef, // 29
        CmlProdRef, // 30
        TemRef, // 31
        SmRef, // 32
        CondImpact, // 33
        CondList, // 34
        CondItem, // 35
        MultipleLinks, // 36
        RunUrl, // 37
        Request // 38
    }

    #endregion
}
