/*
 * Holds a constant default root address and a shared, settable root address.
 */
using TALLEDOR.WRTL;


namespace MRO.CORE
{
    public class MRO_PARAMS
    {
        public const string DEFAULT_GENEWIS_ROOT_URL = "https://portal.example/2E16/SPPApplication/apilogin";

        public MRO_PARAMS()
        {

        }

        /// <summary>
        /// Static, so all instances share one value; it starts empty rather than holding the
        /// default.
        /// </summary>
        public static string GENEWIS_ROOT_URL = "";
    }
}
