/*
 * Names the text, cell, row and debug styles for this namespace, implicitly numbered from Default
 * at 0 in declared order, with no aliases. Its member set differs from the AJCP StyleEnum, so
 * equal numbers name different styles: Warning is 12 here and 17 there, and a cast between the two
 * enums would land on the wrong style.
 */
namespace MRO.CORE.ATA_V6
{
    #region StyleEnum

    public enum StyleEnum
    {
        /// <summary>
        /// Default is 0, so it is what an unset field of this type holds.
        /// </summary>
        Default = 0,
        Bold,
        Italic,
        Underlined,
        Centered,
        RightAligned,

        Bold_Centered,
        Bold_Underlined,
        Bold_Underlined_Centered,
        Bold_RightAligned,
        Underlined_Centered,
        Underlined_italic,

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
        Level4_Title_Boeing,
        Level5BC_Title,
        Level5_Title,

        Table_Title,
        CALS_Table_Title,
        COC_Mark,
        Description,
        Sub_Super_Text,
        Training,
        ESN_Label,
        CondSpare_Title,
        CondRplBy,
        CondRplBy_Underlined,
        TxtGrphc,
        TxtGrphcApjc,
        Torque,
        SpareIndicator,

        Cell_Bold,
        Cell_Standard,
        Cell_Std_Centered,
        Cell_Top,
        Cell_Top_Right,

        Cell_Header,
        Cell_Header_LeftAlign,
        Cell_Header_NoTop,
        Cell_Header_NoBottom,
        Cell_Header_NoLeft,
        Cell_Header_NoRight,

        Cell_Blue,
        Cell_Bold_Centered,
        Cell_Bold_CenteredA120,
        Cell_Bold_Yellow_CenteredA120,
        Cell_Std_Right,
        Cell_Specific,

        Cell_Grey,
        Cell_Grey_Centered,
        Cell_Grey_Bold,

        /// <summary>
        /// Cell_NoTop through Cell_SideOnly name which borders a cell keeps; inserting a style
        /// above them renumbers them all.
        /// </summary>
        Cell_NoTop,
        Cell_NoBottom,
        Cell_TopOnly,
        Cell_BottomOnly,
        Cell_TopBottom,
        Cell_SideOnly,
        Cell_Applic,
        Cell_Header_NoBorder,
        Cell_Standard_NoBorder,
        Cell_Bold_NoBorder,
        Cell_Bold_TopBottom,
        /// <summary>
        /// The four Cell_Grey_Hyperlink* styles pair a plain and a Consulted variant, each with and
        /// without Centered.
        /// </summary>
        Cell_Grey_Hyperlink,
        Cell_Grey_Hyperlink_Centered,
        Cell_Grey_Hyperlink_Consulted,
        Cell_Grey_Hyperlink_Consulted_Centered,

        Button_Grey,
        Button_Grey_Dark,

        SeparatorLine,
        SpaceLineForTable,

        Row_dash,
        Row_dot,
        Row_dashdot,
        Row_dashdotdot,

        Regulatory,
        HighlightMarker,

        USING_SPEC,
        Dynamic,

        DebugNodeNotProcessed,
        DebugNodeInProgress,
        DebugNodeTested

    }

    #endregion
}
