/*
 * Holds the application's name, version and build strings and joins them into one identification
 * string.
 */
namespace MRO
{
    public class VERSIONS
    {
        public static string APP_NAME = "e-Doc Browser";
        public static string APP_VERSION = "VERSION 3.14";
        public static string BUILD_NUMBER = "BUILD 5003";
        /// <summary>
        /// Static initializers run in source order, so this line must stay below the three fields
        /// it joins, giving "e-Doc Browser VERSION 3.14 (BUILD 5003)".
        /// </summary>
        public static string FULL_IDENT = VERSIONS.APP_NAME + " " + VERSIONS.APP_VERSION + " (" + VERSIONS.BUILD_NUMBER + ")";

        public VERSIONS()
        {
        }
    }
}
