/*
 * Holds six plain string fields, all initialized to empty, with no behavior of its own.
 */
namespace MRO.CORE
{
    public class HiLight_GSOH
    {
        public string Title = "";
        public string FuncCode = "";
        public string Code = "";
        public string RevDate = "";

        public string Data = "";
        public string SemProp = "";
    }
}
