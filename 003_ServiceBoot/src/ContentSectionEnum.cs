namespace ServiceBoot
{
    /// <summary>
    /// Names of the content sections a master page is built for.
    /// </summary>
    public class ContentSectionEnum
    {
        public const string text = "text";
        public const string document = "document";
        public const string engine = "engine";
        public const string provider = "provider";
        public const string searchall = "searchall";
    }
}
