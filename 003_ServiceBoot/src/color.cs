namespace ServiceBoot
{
    /// <summary>
    /// Colours shared by every device, as RRRGGGBBB strings. ServicesBuilder.ColorsSet is the same
    /// set.
    /// </summary>
    public class color
    {
        public static string Color_Text1 = "051051051";
        public static string Color_Borders = "204204204";
        public static string Color_ScrollBar = "153153153";
        public static string Color_ShapeBack1 = "242242242";
        public static string Color_ShapeBack5 = "250250250";
        public static string Color_tab = "230236242";
    }
}
