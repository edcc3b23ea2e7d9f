/*
 * Gives each text pad or input zone a fixed index; every member is explicit, so declaration order
 * does not affect values. Indexes fall into the ranges noted beside the members, and several names
 * alias the same index.
 */
namespace MRO.CORE
{
    #region TextPadIndexEnum

    public enum TextPadIndexEnum
    {
        TemplateName = 99,//ZONE : MAXNBR 99

        CmdFieldIndex = 0,//ZONE : BASENBR 0    MAXNBR 9

        DatabasesLoad = 1,
        /// <summary>
        /// Each _Zoom value is its load index times 100: 1 gives 100, 7 gives 700, 15 gives 1500.
        /// </summary>
        DatabasesLoad_Zoom = 100,

        DocumentsLoad = 2,
        DocumentsLoad_Zoom = 200,

        ChapterLoad = 3,
        SectionLoad = 4,
        SubjectLoad = 5,

        EffectsLoad = 6,
        EffectsLoad_Zoom = 600,

        TextLoad = 7,
        TextLoad_Zoom = 700,

        PictureLoad = 8,
        PictureLoad_Zoom = 800,

        PDFViewerLoad = 9,


        FirstFieldIndex = 10, //ZONE : BASENBR 10    MAXNBR 20
        SecondFieldIndex = 11,
        ThirdFieldIndex = 12,
        ForthFieldIndex = 13,
        SEARCH_ALL_ATA = FirstFieldIndex,
        SEARCH_ALL_TROUBLE_CODE = SecondFieldIndex,
        SEARCH_ALL_PART_NO = ThirdFieldIndex,
        SEARCH_ALL_FIN = ForthFieldIndex,
        FifthFieldIndex = 14,
        /// <summary>
        /// SixthFieldIndex jumps to 19; 15 and 16 belong to TocS1000DLoad and
        /// Search_Page_Zone_Splitter.
        /// </summary>
        SixthFieldIndex = 19,


        TocS1000DLoad = 15,
        TocS1000DLoad_Zoom = 1500,

        InteractiveApx = 20,

        EffectFSNFilter = 30,
        EffectMSNFilter = 31,
        EffectACNFilter = 32,


        //JOB_CARD
        Job_LoadListJobcard = 40,
        Job_LoadDetail = 41,
        Job_LoadText = 42,
        Job_LoadListUser = 43,
        Job_TxpCommentStep = 49,

        Job_WorkArea = 50,
        Job_Skill = 51,
        Job_Nbmen = 52,
        Job_Time = 53,
        Job_Frequency = 54,
        Job_Airlines = 55,
        Job_Company = 56,
        Job_WorkerName = 57,

        MailAdress = 58,
        MailMsg = 59,
        /// <summary>
        /// FreeText1 and FreeText2 are the same indexes as MailAdress (58) and MailMsg (59).
        /// </summary>
        FreeText1 = MailAdress,
        FreeText2 = MailMsg,

        Job_TaskStartDate = 60,
        Job_TaskEndDate = 61,

        Job_TaskValid = 62,
        //END JOB_CARD



        //DOCUMENT MANAGER 
        McmStatus_DownloadIcon = 4222,
        McmStatus_Text = 5555,
        McmStatus_Info1 = 5556,
        McmStatus_Info2 = 5557,
        McmStatus_RebuildAction = 5558,
        
        McmStatus_DownloadProgressBarText  = 6000,
        McmStatus_DownloadProgressBarLenght = 6001,
        McmStatus_DownloadProgressBarValue = 6002,

        // Names the dispatcher (ProcessManager) uses for the zones above.
        DocSelection = DocumentsLoad,
        OTHER_Selector = ChapterLoad,
        Effectivity_Selector = EffectsLoad,
        Text_Area_3 = TextLoad,
        Epub3_Selector_Filter = TocS1000DLoad,
        /// <summary>
        /// Search_Page_Zone_Splitter is a new index, 16, not an alias.
        /// </summary>
        Search_Page_Zone_Splitter = 16
    }

    #endregion
}
