/*
 * Assigns fixed integer ids, grouped into numeric bands by name prefix: single ids near 1 and 100,
 * lists from 1000, Function* ids from 2000 to 2751, paging and search from 23000 to 28000, and
 * document and MCM ids up to 150010. Every member has an explicit value, so reordering the
 * declarations changes nothing. A long tail of alias names reuses those numbers, so code that
 * turns a value back into a name may get any of the names that share it.
 */
namespace MRO.CORE
{
    #region SendersIdEnum

    public enum SendersIdEnum
    {
        /// <summary>
        /// -1 lies outside every band, but 0 is InteractiveApx, so default(SendersIdEnum) is
        /// InteractiveApx, not UNDEFINED.
        /// </summary>
        UNDEFINED = -1,

        InteractiveApx = 0,

        Login = 1,
        Back = 100,

        /// <summary>
        /// ChapterList and MaxChapterList bound a block of 100 ids, 1000 to 1099.
        /// </summary>
        ChapterList = 1000,
        MaxChapterList = 1099,

        SectionList = 1200,

        SubjectList = 1400,

        SearchList = 1600,

        /// <summary>
        /// These limits share numbers with ids: TasksMaxNbr and StepValidationMax equal ChapterList
        /// (1000), and SubStepValidationMax equals FunctionOpenAction (2000). Enum.ToString on 1000
        /// may return any of those names, and a switch cannot list two of them as separate cases.
        /// </summary>
        TasksMaxNbr = 1000,
        StepValidationMax = 1000,
        SubStepValidationMax = 2000,

        //FUNCTION **********************************************************
        FunctionOpenAction = 2000,
        FunctionCloseAction = 2001,

        FunctionPdfPrint = 2004,

        FunctionActionBarOpen = 2005,
        FunctionActionBarClose = 2006,
        FunctionEffectMenuOpen = 2007,
        FunctionEffectMenuClose = 2008,

        FunctionOpenSearchTS = 2010,
        FunctionOpenSearchKeyword = 2011,
        FunctionOpenSearchPartNumber = 2012,
        FunctionOpenSearchFIN = 2013,

        FunctionOpenEffectSelector = 2020,

        FunctionChangeManual = 2100,
        FunctionChangeDb = 2110,

        FunctionOpenTrTn = 2120,
        FunctionOpenAttachedDocFirstTr = 2121,
        FunctionOpenAttachedDocSecondTr = 2122,
        FunctionOpenAttachedDocThirdTr = 2123,

        FunctionSmartHisto = 2130,
        FunctionGotoToc = 2140,

        FunctionSortByFSN = 2150,
        FunctionSortByMSN = 2151,
        FunctionSortByACN = 2152,
        FunctionOnAcAllSelect = 2155,

        FunctionEffectValid = 2160,
        FunctionEffectCancel = 2161,

        FunctionJobcardsListOpen = 2200,
        FunctionJobcardsStart = 2201,
        FunctionJobcardsPause = 2202,
        FunctionJobcardsFinish = 2203,
        FunctionJobcardsReport = 2204,
        FunctionJobcardsReportEdit = 2205,
        FunctionJobcardsReportCancel = 2206,
        FunctionJobcardsNextStep = 2207,
        FunctionJobcardsPreviousStep = 2208,
        FunctionJobcardsSaveComment = 2209,
        FunctionJobcardExportList = 2210,
        FunctionJobcardUpdateList = 2211,
        FunctionJobcardExpertHelp = 2212,
        FunctionJobcardLeaderOpen = 2213,

        FunctionJobcardSuperShowDetails = 2250,
        FunctionJobcardSuperShowUsers = 2300,

        FunctionMiraOpen = 2500,
        FunctionPostItOpen = 2600,

        FunctionPdfSettings_CmdPrint = 2700,
        FunctionPdfSettings_CmdApply = 2701,
        FunctionPdfSettings_CmdCancel = 2702,

        /// <summary>
        /// Paper sizes take 2720 to 2722 and 2730 to 2732; the PDF_GEN_SETTINGS_* names at the end
        /// add new values 2725, 2726, 2735 and 2736 within those gaps.
        /// </summary>
        FunctionPdfSettings_Auto = 2710,
        FunctionPdfSettings_A4 = 2720,
        FunctionPdfSettings_Letter = 2721,
        FunctionPdfSettings_B4 = 2722,
        FunctionPdfSettings_A3 = 2730,
        FunctionPdfSettings_Legal = 2731,
        FunctionPdfSettings_B3 = 2732,

        FunctionPdfSettings_Portrait = 2750,
        FunctionPdfSettings_Landscape = 2751,

        //*********************************************************************

        HilightChapterList = 5000,
        MaxHilightChapterList = 5099,

        EffectsList = 10000,

        /// <summary>
        /// NextPage and PrevPage below alias these image ids, 23000 and 24000, while NEXT_PAGE and
        /// PREVIOUS_PAGE alias the text ids 25602 and 25601, so the similar names carry different
        /// numbers.
        /// </summary>
        NextImage = 23000,
        PreviousImage = 24000,

        NextGraphic = 25000,
        PreviousGraphic = 25500,

        Text_SwitchDisplayMode = 25600,
        PrevPage_Text = 25601,
        NextPage_Text = 25602,

        Image_SwitchDisplayMode = 25610,

        RestoreScreen = 25620,

        DmStatus = 25630,

        NextSearch = 25640,

        SearchByFin = 26001,
        SearchByRefNumber = 26002,
        SearchTS = 26003,
        SearchByKeywords = 26004,
        /// <summary>
        /// Each CONSO_SEARCH_* name equals one of the four Search* ids directly above, 26001 to
        /// 26004.
        /// </summary>
        CONSO_SEARCH_FIN_ACTION = SearchByFin,
        CONSO_SEARCH_PARTNO_ACTION = SearchByRefNumber,
        CONSO_SEARCH_TROUBLE_ACTION = SearchTS,
        CONSO_SEARCH_KEYWORD_ACTION = SearchByKeywords,
        SearchFullTextAndAta = 26005,

        //Search PARTCAT
        FOPSSearch = 26100,

        FrontMatterZoning = 26500,
        FrontMatterVendorsList = 26501,

        FrontMatterEffXRef = 26502,
        FrontMatterEqipList = 26503,
        FrontMatterExtWList = 26504,
        FrontMatterMstFltTab = 26505,
        FrontMatterAccList = 26506,
        FrontMatterEnSbList = 26507,

        FrontMatterEnCocList = 26508,

        RevSearch = 27000,

        ElementSearch = 28000,

        ExportTools = 30000,

        Connection = 40000,
        CONSO_CONNECTION_ACTION = Connection,
        MenuService_Print = FunctionPdfPrint,
        MenuService_OpenLeft = FunctionActionBarOpen,
        MenuService_CloseLeft = FunctionActionBarClose,
        /// <summary>
        /// This name and the next four refer to Hilights, FaultSymptoms, PossibleCauses, SeeAmm and
        /// SupportingData, which are declared further down; C# allows such forward references
        /// inside one enum as long as no value depends on itself.
        /// </summary>
        MenuService_Search = Hilights,
        MenuService_FaultDesc = FaultSymptoms,
        MenuService_PossCause = PossibleCauses,
        MenuService_AMM = SeeAmm,
        MenuService_DisplayMode = SupportingData,
        PrevPage_check_expr = PrevPage_Text,
        NextPage_check_expr = NextPage_Text,
        ChgDisplayMode_check_expr = Text_SwitchDisplayMode,
        PrevPage = PreviousImage,
        NextPage = NextImage,
        ChgDisplayMode = Image_SwitchDisplayMode,
        TextNextSearch = NextSearch,
        JobNextStep = FunctionJobcardsNextStep,
        Fullscreen_OFF = RestoreScreen,

        TasksStart = 50000,

        /// <summary>
        /// All three Toc names share 60000, so a received 60000 cannot tell which of them was
        /// meant.
        /// </summary>
        TocATAV6 = 60000,
        TocS1000D = 60000,
        //S1000D V4.3 as we don't have TocATAV4 !
        TocFOPS = 60000,

        Search = 70000,

        SearchIndex = 75000,

        HideError = 76000,

        Hilights = 77000,

        FaultSymptoms = 78000,
        SeeAmm = 78250,
        SupportingData = 78500,
        SeeOthers = 78750,

        ExportHighlights = 78775,/* Don't change Numbers !*/
        ExportParts = 78776,

        PossibleCauses = 79000,

        GotoPage = 80000,

        OtherDocuments = 100000,

        /// <summary>
        /// The file pair spans 10000 ids, 110000 to 119999, and the directory pair spans 120000 to
        /// 129999; the two ranges touch without overlapping, so 110005 lies 5 above the file base.
        /// </summary>
        OtherDocumentFile_Base = 110000,
        OtherDocumentFile_Max = 119999,

        OtherDocumentDirectory_Base = 120000,
        OtherDocumentDirectory_Max = 129999,

        MCM_DisplayStatusPage = 150000,
        MCM_ActionUpdate = 150001,
        MCM_SwitchLocal = 150010,

        /// <summary>
        /// EndOfList, 999999, is the largest value; every other member lies between -1 and 150010.
        /// </summary>
        EndOfList = 999999,

        // Names the dispatcher (ProcessManager) uses for the ids above.
        EFFECTIVITY_PAGE_SORT_BY_FSN = FunctionSortByFSN,
        EFFECTIVITY_PAGE_SORT_BY_MSN = FunctionSortByMSN,
        EFFECTIVITY_PAGE_SORT_BY_ACN = FunctionSortByACN,
        EFFECTIVITY_PAGE_SELECT_ALL = FunctionOnAcAllSelect,
        EFFECTIVITY_PAGE_VALIDATE = FunctionEffectValid,
        EFFECTIVITY_PAGE_CANCEL = FunctionEffectCancel,
        EXPORT_HIGHLIGHTS_TABLE = ExportHighlights,
        EXPORT_PARTS_DATA = ExportParts,
        FRONT_MATTER_VENDLIST = FrontMatterVendorsList,
        FRONT_MATTER_EQIPLIST = FrontMatterEqipList,
        FRONT_MATTER_EXTWLIST = FrontMatterExtWList,
        FRONT_MATTER_MSTFLTAB = FrontMatterMstFltTab,
        FRONT_MATTER_ACCLST = FrontMatterAccList,
        FRONT_MATTER_ENSBLIST = FrontMatterEnSbList,
        FRONT_MATTER_ENCOCLIST = FrontMatterEnCocList,
        INTERNAL_MENU = FunctionOpenAction,
        INTERNAL_MENU_FROM_TOC = FunctionCloseAction,
        INTERNAL_MENU_COLLECT_DOCUMENT = FunctionOpenTrTn,
        INTERNAL_MENU_COLLECT_DOCUMENT_1 = FunctionOpenAttachedDocFirstTr,
        INTERNAL_MENU_COLLECT_DOCUMENT_2 = FunctionOpenAttachedDocSecondTr,
        INTERNAL_MENU_COLLECT_DOCUMENT_3 = FunctionOpenAttachedDocThirdTr,
        INTERNAL_MENU_DISPLAY = Text_SwitchDisplayMode,
        /// <summary>
        /// 25611 is a new value next to Image_SwitchDisplayMode (25610), whereas
        /// INTERNAL_MENU_DISPLAY above equals the text switch 25600.
        /// </summary>
        INTERNAL_MENU_DISPLAY_TEXT_ONLY = 25611,
        INTERNAL_MENU_DISPLAY_IMAGE_ONLY = Image_SwitchDisplayMode,
        /// <summary>
        /// 25650 is likewise a new value, just after NextSearch at 25640.
        /// </summary>
        INTERNAL_MENU_DISPLAY_PART_DATA = 25650,
        INTERNAL_MENU_FAULT_SYMPTOMS = FaultSymptoms,
        INTERNAL_MENU_SEE = SeeAmm,
        INTERNAL_MENU_SUPPORTING_DATA = SupportingData,
        INTERNAL_MENU_POSSIBLE_CAUSES = PossibleCauses,
        IAS_SCREEN = SeeOthers,
        JOBS_SUPERVISOR_SHOW_DETAILS = FunctionJobcardSuperShowDetails,
        JOBS_SUPERVISOR_SHOW_USERS = FunctionJobcardSuperShowUsers,
        MCM_STATUS_PAGE = MCM_DisplayStatusPage,
        MCM_STATUS = MCM_ActionUpdate,
        MCM_STATUS_LOCAL = MCM_SwitchLocal,
        NEXT_SHEET = NextImage,
        PREVIOUS_SHEET = PreviousImage,
        NEXT_GRAPHIC = NextGraphic,
        PREVIOUS_GRAPHIC = PreviousGraphic,
        NEXT_PAGE = NextPage_Text,
        PREVIOUS_PAGE = PrevPage_Text,
        OTHER_SELECT_ACTION_BAR_ON = FunctionActionBarOpen,
        OTHER_SELECT_ACTION_BAR_OFF = FunctionActionBarClose,
        OTHER_SELECT_SERVICE_BULLETIN = FunctionEffectMenuOpen,
        OTHER_SELECT_ADVISORY_CIRCULAR = FunctionEffectMenuClose,
        OTHER_SELECT_AIPCMP_PDF_GENERATION = FunctionPdfPrint,
        OTHER_SELECT_ALL_PICTURES = FunctionChangeManual,
        OTHER_SELECT_CONNECTION_PAGE = FunctionChangeDb,
        OTHER_SELECT_DM_LIST = DmStatus,
        OTHER_SELECT_EFFECT_PAGE = FunctionOpenEffectSelector,
        OTHER_SELECT_SEARCH = FunctionOpenSearchTS,
        OTHER_SELECT_FTXT_SEARCH = FunctionOpenSearchKeyword,
        OTHER_SELECT_PART_CROSS_SEARCH = FunctionOpenSearchPartNumber,
        OTHER_SELECT_EIN_CROSS_SEARCH = FunctionOpenSearchFIN,
        OTHER_SELECT_HIGHLIGHTS = Hilights,
        OTHER_SELECT_HISTORY = FunctionSmartHisto,
        OTHER_SELECT_NEXT_HIGHLIGHT = NextSearch,
        OTHER_SELECT_TOC = FunctionGotoToc,
        OTHER_SELECT_PDF_SETTINGS_PAGE = FunctionPdfSettings_CmdPrint,
        OTHER_SELECT_SEARCH_EIN_CROSS_SEARCH = SearchByFin,
        OTHER_SELECT_SEARCH_PART_CROSS_SEARCH = SearchByRefNumber,
        OTHER_SELECT_SEARCH_TS_CROSS_SEARCH = SearchTS,
        OTHER_SELECT_SEARCH_TXT_SEARCH = SearchByKeywords,
        OTHER_SELECT_SEARCH_FTXT_SEARCH = SearchFullTextAndAta,
        OTHER_SELECT_SEARCH_GOTO_ZONE = FrontMatterZoning,
        PDF_GEN_SETTINGS_VALIDATE = FunctionPdfSettings_CmdApply,
        PDF_GEN_SETTINGS_CANCEL = FunctionPdfSettings_CmdCancel,
        PDF_GEN_SETTINGS_AUTO = FunctionPdfSettings_Auto,
        PDF_GEN_SETTINGS_PAPER_FORMAT_A4_TEXT = FunctionPdfSettings_A4,
        PDF_GEN_SETTINGS_PAPER_FORMAT_A4_VIEWS = 2725,
        PDF_GEN_SETTINGS_PAPER_FORMAT_A4_ALL = 2726,
        PDF_GEN_SETTINGS_PAPER_FORMAT_A3_TEXT = FunctionPdfSettings_A3,
        PDF_GEN_SETTINGS_PAPER_FORMAT_A3_VIEWS = 2735,
        PDF_GEN_SETTINGS_PAPER_FORMAT_A3_ALL = 2736,
        PDF_GEN_SETTINGS_PAPER_ORIENTATION_PORTRAIT = FunctionPdfSettings_Portrait,
        PDF_GEN_SETTINGS_PAPER_ORIENTATION_LANDSCAPE = FunctionPdfSettings_Landscape,
        /// <summary>
        /// 78760 is a new value between SeeOthers (78750) and ExportHighlights (78775); a member
        /// added after it without a value would take 78761.
        /// </summary>
        READ_MORE = 78760

    }

    #endregion
}
