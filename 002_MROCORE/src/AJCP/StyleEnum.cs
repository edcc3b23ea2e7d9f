/*
 * Names the text, cell, row and debug styles, numbered implicitly from Default at 0 in declared
 * order, with two aliases at the end that reuse existing values. Because each number comes from
 * position, inserting a member in the middle shifts every later value, so anything that stores or
 * compares the numbers would change meaning. The numbers do not match ATA_V6.StyleEnum, whose
 * member set differs: Bold is 3 here but 1 there, and Warning is 17 here but 12 there.
 */
namespace MRO.CORE.AJCP
{
    #region StyleEnum

    public enum StyleEnum
    {
        /// <summary>
        /// Default is 0, so a StyleEnum field that is never set reads as Default.
        /// </summary>
        Default = 0,
        Big,
        BigBold,
        Bold,
        Italic,
        Underlined,
        Centered,
        Right,

        Bold_Centered,
        Bold_Centered_Big,
        Bold_RightAligned,
        Bold_Underlined,
        Bold_Underlined_Centered,
        Underlined_Centered,
        Underlined_italic,

        GDesc_Title,
        GDesc_Details,

        Warning,
        Warning_Label,
        Caution,
        Caution_Label,
        Note,
        Note_Label,
        Applic,
        Level1_Title,
        Level2_Title,
        Level3_Title,

        Level4_Title,

        Level5BC_Title,
        Level5_Title,
        Level6_Title,

        Title_EO,
        Title_EO_Bullet,
        Title_Figure,

        Table_Title,
        CALS_Table_Title,
        COC_Mark,
        Description,
        Sub_Super_Text,
        Training,
        ESN_Label,
        CondSpare_Title,
        CondRplBy,
        TxtGrphc,
        TxtGrphc_Bold,
        Torque,
        SpareIndicator,

        /// <summary>
        /// The Cell_* styles run as one block; Cell_Standard is also reachable through the alias
        /// TableDefault at the end, which carries the same number.
        /// </summary>
        Cell_Bold,
        Cell_Standard,
        Cell_Standard_GDesc,
        Cell_Std_Centered,
        Cell_Top,
        Cell_Top_Right,

        Cell_Header,
        Cell_Header_GDesc,

        Cell_Blue,
        Cell_Bold_Centered,
        Cell_Bold_CenteredA120,
        Cell_Bold_Yellow_CenteredA120,
        Cell_Std_Right,
        Cell_Specific,

        Cell_Grey,
        Cell_Grey_Bold,

        Cell_Bottom,
        Cell_Bottom_Left,
        Cell_Left,
        Cell_Right,
        Cell_Bottom_Left_Right,
        Cell_Top_Bottom_Right,
        Cell_Top_Bottom_Left,
        Cell_Top_Left_Right,
        Cell_Left_Right,
        Cell_Bottom_Right,
        Cell_SideOnly,
        Cell_TopBottom,
        Cell_TopOnly,
        Cell_BottomOnly,

        Cell_Applic,

        Button_Grey,
        Button_Grey_Dark,

        SeparatorLine,

        SpaceLineForTable,

        Row_dash,
        Row_dot,
        Row_dashdot,
        Row_dashdotdot,

        USING_SPEC,
        Dynamic,
        
        /// <summary>
        /// The nine StdCell_* names cover a 3 by 3 grid of Top, Middle and Bottom against Left,
        /// Center and Right, listed row by row.
        /// </summary>
        StdCell_TopLeft,
        StdCell_TopCenter,
        StdCell_TopRight,
        StdCell_MiddleLeft,
        StdCell_MiddleCenter,
        StdCell_MiddleRight,
        StdCell_BottomLeft,
        StdCell_BottomCenter,
        StdCell_BottomRight,

        //Cell nodes for checkmate //
        Sans_Serif_9,
        Sans_Serif_9_noborder,
        Sans_Serif_9_Top,
        Sans_Serif_9_Top_Right,
        Sans_Serif_9_Red_Center_Top_Left,
        Sans_Serif_9_Red_Center_Top_Right,
        Sans_Serif_9_Red_Center_Top,
        Sans_Serif_9_Left_Right,
        Sans_Serif_9_Red,
        Sans_Serif_9_Red_SideOnly,
        Sans_Serif_9_Red_SideOnly_Right,
        Sans_Serif_9_Red_Bottom,

        Sans_Serif_Center_Bold_9,
        Sans_Serif_Bold_9_Red,
        Sans_Serif_Center_Bold_9_Red,

        Sans_Serif_Bold_Left_Middle_7,
        Sans_Serif_Bold_7_Right,
        Sans_Serif_Bold_7_Left,
        Sans_Serif_None_Bold_7,

        Sans_Serif_7,
        Sans_Serif_7_Border,

        Sans_Serif_8_Left,
        Sans_Serif_8,
        Sans_Serif_Center_8,
        Sans_Serif_None_8,

        Sans_Serif_Bold_7_Red,
        Sans_Serif_Center_Bold_7,
        Sans_Serif_Bottom_7,
        Sans_Serif_Bottom_Center_7,
        Sans_Serif_Left_Middle_7,
        Sans_Serif_Center_Middle_7,
        Sans_Serif_Center_Bold_7_Red,
        Sans_Serif_Center_7,
        Sans_Serif_Center_7_Left_Right,
        Sans_Serif_Center_7_Top,
        Sans_Serif_Center_7_Red,
        Sans_Serif_Bold_7_Top,

        /// <summary>
        /// These four names start with a lowercase s; enum names are case-sensitive, so Enum.Parse
        /// without ignoreCase needs that exact spelling, while Sans_Serif_Center_Bold_8_Red just
        /// below keeps the capital.
        /// </summary>
        sans_Serif_Bold_8_Red,

        sans_Serif_Left_Bold_8_Red,
        sans_Serif_Right_Bold_8_Red,
        sans_Serif_Left_Right_Bold_8_Red,
        Sans_Serif_Center_Bold_8_Red,

        COVERPAGE_Cell_Left_Middle,
        COVERPAGE_Cell_Left_Middle_9,
        COVERPAGE_Cell_Left_Middle_Bold,
        COVERPAGE_Cell_Center_Middle,
        COVERPAGE_Cell_Center_Middle_9,

        /// <summary>
        /// The Cell_Header_* and Cell_Footer_* sets mostly mirror each other by suffix, but
        /// Cell_Header_Bold_No_Border has no footer twin, and the footer set adds two Bold_9_Red
        /// variants of its own.
        /// </summary>
        Cell_Header_Sans_Serif_Bold_7_Top,
        Cell_Header_Bold_No_Border,
        Cell_Header_Sans_Serif_Center_7_Top,
        Cell_Header_Sans_Serif_Center_Bold_9,
        Cell_Header_Sans_Serif_Bold_7_Red,
        Cell_Header_Sans_Serif_Center_7,
        Cell_Header_Bottom_Left_Right,
        Cell_Header_Bottom_Right,
        Cell_Header_Bottom_Left,

        Cell_Footer_Sans_Serif_Bold_7_Top,
        Cell_Footer_Sans_Serif_Center_7_Top,
        Cell_Footer_Sans_Serif_Center_Bold_9,
        Cell_Footer_Sans_Serif_Bold_7_Red,
        Cell_Footer_Sans_Serif_Center_7,
        Cell_Footer_Bottom_Left_Right,
        Cell_Footer_Bottom_Right,
        Cell_Footer_Bottom_Left,
        Cell_Footer_Sans_Serif_Bold_9_Red,
        Cell_Footer_Sans_Serif_Center_Bold_9_Red,

        DebugNodeNotProcessed,
        DebugNodeInProgress,
        DebugNodeTested,

        Mandatory,
        MandatoryTable,

        // Names used by TASKRQ and SPARE for existing styles.
        C86A8_Sans_Serif_Bold_7_CR_Left = Sans_Serif_Bold_7_Left,
        /// <summary>
        /// TableDefault has the same number as Cell_Standard, so a switch cannot list both as
        /// separate cases, and ToString on that value may print either name; the same holds for the
        /// alias above it.
        /// </summary>
        TableDefault = Cell_Standard
    }

    #endregion
}
