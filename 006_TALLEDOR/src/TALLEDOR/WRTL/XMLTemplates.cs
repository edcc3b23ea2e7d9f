/*
 * Holds XML text for placeholder service documents; TalledorServiceBuilder.NullService parses the
 * NullService string.
 */
namespace TALLEDOR.WRTL
{
    class XMLTemplates
    {
        /// <summary>
        /// The empty Identifier and Structure attributes are filled in on each NullService read.
        /// </summary>
        public static string NullService = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><!--Generated with Talledor SDK51 version V 1.0.8715.0--><Service><ProcessInstr/><Identifier ServiceName=\"\" LastUpdate=\"\" TalledorVersion=\"4.0.0\"/><Structure PageInit=\"\" NumberOfPages=\"0\"/></Service>";
        public static string ServiceBoot = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><!--Generated with Talledor SDK51 version V 1.0.8715.0--><Service Creator=\"\"><ProcessInstr/><Identifier ServiceName=\"\" ServiceVersion=\"\" LastUpdate=\"\" TalledorVersion=\"5.0.0\"/><Structure PageInit=\"\" NumberOfPages=\"0\" NumberOfUpdates=\"0\" /></Service>";
    }

}
