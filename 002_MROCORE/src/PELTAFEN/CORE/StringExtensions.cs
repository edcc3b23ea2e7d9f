using TALLEDOR.WRTL;

namespace PELTAFEN.CORE
{
    /// <summary>
    /// Conversion of the recordset key and size strings to numbers.
    /// </summary>
    public static class StringExtensions
    {
        public static int ToInt(this string i_Value)
        {
            return WConvert.ToInt(i_Value);
        }
    }
}
