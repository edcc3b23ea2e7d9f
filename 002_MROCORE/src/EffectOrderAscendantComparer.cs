/*
 * Sorts EFFECTIVITY items in ascending order by a numeric serial, taken from either the MSNBR or
 * the FSN field. Compare picks the field from the current publication context, strips the "MSN" or
 * "FSN" text, parses what is left as an Int32 and compares the two numbers. A null item, a missing
 * context object or a value that does not parse makes the pair compare as equal (0).
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE
{
    public class EffectOrderAscendantComparer : IComparer<EFFECTIVITY>
    {
        #region IComparer<EFFECTIVITY> Members

        public int Compare(EFFECTIVITY i_Obj1, EFFECTIVITY i_Obj2)
        {
            if (i_Obj1 == null || i_Obj2 == null)
            {
                return 0;
            }

            // FSN is the default field and stays in use for any category other than NONE, S1000D
            // and ATA_V6.
            string l_Parameter = "FSN";

            // These two guards come before the branches below, which read CurrentDocument.EffType
            // or CurrentManual.EffType, so a missing object returns 0 instead of being
            // dereferenced.
            if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.NONE && MRO_CONTEXT.CurrentDocument == null)
            {
                return 0;
            }

            if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_V6 && MRO_CONTEXT.CurrentManual == null)
            {
                return 0;
            }

            if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.NONE)
            {
                l_Parameter = MRO_CONTEXT.CurrentDocument.EffType;
            }
            else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D)
            {
                l_Parameter = "MSNBR";
            }
            else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_V6)
            {
                l_Parameter = MRO_CONTEXT.CurrentManual.EffType;
            }

            string l_arg1;
            string l_arg2;

            // Only the exact value "MSNBR" selects the MSNBR field; any other EffType falls back
            // to FSN.
            if (l_Parameter == "MSNBR")
            {
                // Replace removes every occurrence, not only a prefix; for example "MSN 0042"
                // becomes "0042", which parses to 42.
                l_arg1 = i_Obj1.MSNBR.Replace("MSN", "").Trim();
                l_arg2 = i_Obj2.MSNBR.Replace("MSN", "").Trim();
            }
            else
            {
                l_arg1 = i_Obj1.FSN.Replace("FSN", "").Trim();
                l_arg2 = i_Obj2.FSN.Replace("FSN", "").Trim();
            }

            int l_int1 = 0;
            int l_int2 = 0;

            // The || short-circuits, so l_int2 is not parsed when l_arg1 fails; either failure
            // returns 0.
            if (Int32.TryParse(l_arg1, out l_int1) == false || Int32.TryParse(l_arg2, out l_int2) == false)
            {
                return 0;
            }

            if (l_int1 < l_int2)
            {
                return -1;
            }
            if (l_int1 > l_int2)
            {
                return 1;
            }
            return 0;
        }
        #endregion
    }
}
