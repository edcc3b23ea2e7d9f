namespace MRO.CORE
{
    #region ServicePageEnum

    /// <summary>
    /// Members have implicit values in declaration order, so inserting one in the middle shifts
    /// every later value; add new pages at the end if the numbers are stored or compared.
    /// </summary>
    public enum ServicePageEnum
    {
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

        PDF_VIEW,
        PDF_GEN_SETTINGS,
        /// <summary>
        /// The A4 and A3 print pages come in four variants each: text or picture, portrait or
        /// landscape.
        /// </summary>
        PRINT_PDF_A4,
        PRINT_PDF_A4_Picture,
        PRINT_PDF_A4_LANDSCAPE,
        PRINT_PDF_A4_Picture_LANDSCAPE,
        PRINT_PDF_A3,
        PRINT_PDF_A3_Picture,
        PRINT_PDF_A3_LANDSCAPE,
        PRINT_PDF_A3_Picture_LANDSCAPE,

        /// <summary>
        /// AJCP pages come after the PDF pages; the picture pages have A3 and landscape variants.
        /// </summary>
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

        MCM_Status

    }

    #endregion
}
