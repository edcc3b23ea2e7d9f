/*
 * Numbers the pages and layouts, implicitly from WELCOME at 0 to MCM_Status at 43, then adds
 * aliases and an explicit UNDEFINED of -1. Because the numbers come from order, inserting a member
 * before MCM_Status renumbers every member after it, and the aliases follow along since they name
 * members, not numbers.
 */
namespace MRO.CORE
{
    #region ServicePageEnum

    public enum ServicePageEnum
    {
        /// <summary>
        /// WELCOME is 0, so an unset value reads as WELCOME rather than UNDEFINED.
        /// </summary>
        WELCOME,
        DATABASES,
        DOCUMENTS,
        TOC,
        TEXT,
        TOC_ONE_LEVEL,
        OTHERS,
        CHAPTERS,
        SECTIONS,
        SUBJECTS,
        TOC_S1000D,
        TEXT_FULLSCREEN,
        TEXT_ALONE,
        TEXT_PICTURE,
        PICTURE_ALONE,
        PICTURE_FULLSCREEN,
        TEXT_PICLIST,
        SEARCH_ALL,
        EFFECTIVITY,

        /// <summary>
        /// The eight PRINT_PDF_* values run 21 to 28: A4 21, A4_Picture 22, A4_LANDSCAPE 23,
        /// A4_Picture_LANDSCAPE 24, then the A3 set 25 to 28 in the same order.
        /// </summary>
        PDF_VIEW,
        PDF_GEN_SETTINGS,
        PRINT_PDF_A4,
        PRINT_PDF_A4_Picture,
        PRINT_PDF_A4_LANDSCAPE,
        PRINT_PDF_A4_Picture_LANDSCAPE,
        PRINT_PDF_A3,
        PRINT_PDF_A3_Picture,
        PRINT_PDF_A3_LANDSCAPE,
        PRINT_PDF_A3_Picture_LANDSCAPE,

        AJCP_FIRSTPAGE,
        AJCP_COVERPAGE,
        AJCP_PICTURE,
        AJCP_PICTURE_A3,
        AJCP_PICTURE_Landscape,
        AJCP_PICTURE_Landscape_A3,

        AJCP_TASK_PRETOPIC_COL,
        AJCP_TASK_TOPIC_COL,
        AJCP_TASK_NOCOL,

        AJCP_AMM_TASK_PRETOPIC_COL,
        AJCP_AMM_TASK_TOPIC_COL,
        AJCP_AMM_TASK_NOCOL,

        AJCP_EO,
        AJCP_EO_Landscape,

        MCM_Status,

        /// <summary>
        /// Other names of the pages above, as the page builders and the dispatcher use them.
        /// </summary>
        MCM_STATUS = MCM_Status,
        READER = MCM_Status,
        OTHER_SELECT = DATABASES,
        DOC_SELECT = DOCUMENTS,
        TOC_NAVIGATION = TOC_S1000D,
        TOC_S1000D_SELECT = TOC_S1000D,
        EFFECTIVITY_SELECT = EFFECTIVITY,
        SEARCH_PAGE = SEARCH_ALL,
        SEARCH = SEARCH_ALL,
        TEXT_PICTURELIST = TEXT_PICLIST,
        MAIN_VIEW = TEXT_ALONE,
        NAVIGATION = TEXT_ALONE,
        NAVIGATION_TEXT = TEXT_PICTURE,
        NAVIGATION_IMAGE = PICTURE_ALONE,
        PI = PICTURE_ALONE,
        PI_LIST = TEXT_PICLIST,
        TOC_OR_FLIST = TEXT_PICLIST,
        PDF_VIEWER = PDF_VIEW,
        /// <summary>
        /// Each ADMSRV_*, MAIN_VIEW_PDF_*, MAIN_VIEW_PIC_* and PdfAndPictures* name equals one
        /// PRINT_PDF_* page, so three names share 21, another three share 22, and so on.
        /// </summary>
        ADMSRV_21_RTCONFIG_CQ = PRINT_PDF_A4,
        ADMSRV_23_WHERUSED_CQ = PRINT_PDF_A4_LANDSCAPE,
        ADMSRV_25_CRITICALBOM_CQ = PRINT_PDF_A3,
        ADMSRV_27_COMPARETOOL_CQ = PRINT_PDF_A3_LANDSCAPE,
        MAIN_VIEW_PDF_A4 = PRINT_PDF_A4,
        MAIN_VIEW_PDF_A4_LANDSCAPE = PRINT_PDF_A4_LANDSCAPE,
        MAIN_VIEW_PDF_A3 = PRINT_PDF_A3,
        MAIN_VIEW_PDF_A3_LANDSCAPE = PRINT_PDF_A3_LANDSCAPE,
        PdfAndPictures = PRINT_PDF_A4_Picture,
        PdfAndPictures2 = PRINT_PDF_A4_Picture_LANDSCAPE,
        PdfAndPictures3 = PRINT_PDF_A3_Picture,
        PdfAndPictures4 = PRINT_PDF_A3_Picture_LANDSCAPE,
        MAIN_VIEW_PIC_A4 = PRINT_PDF_A4_Picture,
        MAIN_VIEW_PIC_A4_LANDSCAPE = PRINT_PDF_A4_Picture_LANDSCAPE,
        MAIN_VIEW_PIC_A3 = PRINT_PDF_A3_Picture,
        MAIN_VIEW_PIC_A3_LANDSCAPE = PRINT_PDF_A3_Picture_LANDSCAPE,

        /// <summary>
        /// UNDEFINED is explicitly -1, so it leaves the others unchanged; a member added after it
        /// without a value would get 0 and collide with WELCOME.
        /// </summary>
        UNDEFINED = -1

    }

    #endregion
}
