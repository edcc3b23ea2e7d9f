using System;

namespace TALLEDOR.WRTL
{
    /// <summary>
    /// Utilities.SubstringAfter and SubstringBefore in the extension form that the builder calls.
    /// </summary>
    public static class StringExtensions
    {
        public static string SubstringAfter(this String InString, String TargetTag)
        {
            return Utilities.SubstringAfter(InString, TargetTag);
        }

        public static string SubstringBefore(this String InString, String TargetTag)
        {
            return Utilities.SubstringBefore(InString, TargetTag);
        }
    }
}
