/*
 * Lists S1000D rendering styles as implicit values 0 to 78, then three single-bit flags at 1024,
 * 2048 and 4096 that can be OR-ed onto a base style, then aliases that reuse existing numbers.
 * Inserting a member among the implicit values renumbers everything after it.
 */
namespace MRO.CORE
{
    #region S1000D_StyleEnum

    public enum S1000D_StyleEnum
    {
        /// <summary>
        /// USING_SPEC holds 0, so default(S1000D_StyleEnum) is USING_SPEC, not Default, which is 1.
        /// </summary>
        USING_SPEC = 0,
        Default = 1,

        UnformattedDM,

        UnprocessedNodeHeader,
        UnprocessedNodeContent,

        Warning,
        Warning_Label,

        Caution,
        Caution_Label,

        Note,
        Note_Label,

        Red,
        Applic,
        Cell_Applic,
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
        Right,
        Bold,
        Bold_Italic,
        BoldCentered,
        BoldCenteredA120,
        Underlined,
        Mandatory,

        Cell_Standard,
        Cell_Std_Centered,
        Cell_Bold_A120Std_Centered,
        Cell_Search_Std,
        Cell_Search_Hyperlink,
        Cell_Search_Hyperlink_Selected,
        Cell_Left_Middle,
        Cell_Std_Right,

        Cell_Header,
        Cell_Header_Left,
        Cell_Specific,

        Cell_Bold,
        BoldA120,
        Cell_Blue,
        Cell_Grey,
        Cell_Grey_Bold,

        Cell_Bold_CenteredA120_Nobot,
        Cell_CenteredA120_Sideonly,
        Cell_CenteredA120_Notop,
        Cell_Bold_CenteredA120_Sideonly,
        Cell_Bold_CenteredA120_NoTop,
        Cell_Red,
        Cell_Bold_NoTop,

        Cell_CenterNoTop,
        Cell_NoTop,
        Cell_CenterNoBottom,
        Cell_CenterA120NoBottom,
        Cell_NoBottom,
        Cell_NoLeft,
        Cell_LeftOnly,
        Cell_NoRight,
        Cell_RightOnly,
        Cell_TopOnly,
        Cell_BottomOnly,
        Cell_TopBottom,
        Cell_SideOnly,
        Cell_SideOnlyBold,
        Cell_Bold_NoBottom,
        Cell_CenterSideOnly,
        Cell_A120CenterSideOnly,
        Cell_A120RightNoTop,
        Cell_A140Bold_Center,

        SpaceLineForTable,

        SupersedureBG,

        Row_Bold_Underlined,
        Row_Italic,
        Row_Italic_Bold,
        /// <summary>
        /// Being_Done_TEXT is 78, the last implicit value; implicit values must stay below 1024 so
        /// their bits never overlap the flags that follow.
        /// </summary>
        Being_Done_TEXT,

        /// <summary>
        /// Flags that S1000D_CircuitBreakerDescr adds to Default and Underline to name one combined
        /// heading style, so each is a distinct bit above the other values.
        /// </summary>
        Left = 1024,
        TableEmpHdg = 2048,
        /// <summary>
        /// Example: Underline (29) | Left (1024) gives 1053, and 1053 &amp; 1023 gives 29 back;
        /// without a Flags attribute, ToString on 1053 prints only the number.
        /// </summary>
        NoSpaceAfter = 4096,

        Cell_Centered = Cell_Std_Centered,
        /// <summary>
        /// HeaderText and the next five names all equal Cell_Header (39), and four names equal
        /// Cell_Standard (31); a switch can list only one name per value.
        /// </summary>
        HeaderText = Cell_Header,
        Title = Cell_Header,
        Table_Header = Cell_Header,
        SimpleTableHeader = Cell_Header,
        Table_A320_Heading = Cell_Header,
        Table_Gray = Cell_Header,
        Table_Body = Cell_Standard,
        Table_White = Cell_Standard,
        SimpleTableStandard = Cell_Standard,
        Table_A320_Body = Cell_Standard,
        Note_Textual = Note,
        Underline = Underlined
    }

    #endregion
}
