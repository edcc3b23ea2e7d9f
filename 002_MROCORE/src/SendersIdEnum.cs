namespace MRO.CORE
{
    #region SendersIdEnum

    /// <summary>
    /// Values mark ranges as well as single IDs, so a new member must not fall inside an existing
    /// base-to-max span.
    /// </summary>
    public enum SendersIdEnum
    {
        UNDEFINED = -1,

        InteractiveApx = 0,

        Login = 1,
        Back = 100,

        /// <summary>
        /// ChapterList to MaxChapterList reserves 1000 to 1099, so at most 100 chapter entries get
        /// distinct IDs.
        /// </summary>
        ChapterList = 1000,
        MaxChapterList = 1099,

        SectionList = 1200,

        SubjectList = 1400,

        SearchList = 1600,

        /// <summary>
        /// TasksMaxNbr and StepValidationMax equal ChapterList at 1000, and SubStepValidationMax
        /// equals FunctionOpenAction at 2000; these act as counts, so a switch over sender IDs
        /// cannot tell them apart.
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
        /// <summary>
        /// Reserves 5000 to 5099 for highlighted chapters, the same width as the chapter list
        /// range.
        /// </summary>
        MaxHilightChapterList = 5099,

        EffectsList = 10000,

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

        TasksStart = 50000,

        /// <summary>
        /// TocATAV6, TocS1000D and TocFOPS share 60000, so the value alone does not say which
        /// format's table of contents sent it.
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

        /// <summary>
        /// The two export IDs are consecutive, 78775 and 78776, and sit between SeeOthers and
        /// PossibleCauses; both existing numbers must stay as they are.
        /// </summary>
        ExportHighlights = 78775,/* Don't change Numbers !*/
        ExportParts = 78776,

        PossibleCauses = 79000,

        GotoPage = 80000,

        OtherDocuments = 100000,

        /// <summary>
        /// A file ID is the base plus an index, so 110000 to 119999 allows 10000 files; directories
        /// use the next block from 120000.
        /// </summary>
        OtherDocumentFile_Base = 110000,
        OtherDocumentFile_Max = 119999,

        OtherDocumentDirectory_Base = 120000,
        OtherDocumentDirectory_Max = 129999,

        MCM_DisplayStatusPage = 150000,
        MCM_ActionUpdate = 150001,
        MCM_SwitchLocal = 150010,

        /// <summary>
        /// Highest value; every range above stays below it.
        /// </summary>
        EndOfList = 999999

    }

    #endregion
}
