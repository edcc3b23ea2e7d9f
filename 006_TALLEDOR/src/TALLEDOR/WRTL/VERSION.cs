using System;

namespace TALLEDOR.WRTL
{
    public class VERSION
    {
        /// <summary>
        /// Shown as-is and not derived from the assembly version used in the XML headers.
        /// </summary>
        public const string Value = "Version 4.01.03";//1-Number: first integer builder version 3-Number: second  2-Number: Update
    }
}
