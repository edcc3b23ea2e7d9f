/*
 * Orders effectivity rows: selected rows always come before unselected ones whatever the
 * direction, and the rest are ordered by REG ("ACN"), FSN or MSN. Any other type name falls back
 * to MSN. The direction multiplies the string comparison by 1 or -1.
 */
namespace MRO.CORE {
    using System.Collections.Generic;
    
    public class RowEffectComparer : IComparer<ROW_Effectivity> {
        private string CompareType = "MSN";
        private int CompareOrder = 1;
        /// <summary>
        /// i_CompareASC false sets the factor to -1, which reverses the key comparison but not the
        /// selected-first rule.
        /// </summary>
        public RowEffectComparer(string i_CompareType, bool i_CompareASC) {
            if (i_CompareASC) {
                CompareOrder = 1;
            }
            else {
                CompareOrder = -1;
            }
            switch (i_CompareType) {
                case "ACN":
                    CompareType = "ACN";
                    break;
                case "FSN":
                    CompareType = "FSN";
                    break;
                default:
                    CompareType = "MSN";
                    break;
            }
        }

        public int Compare(ROW_Effectivity x, ROW_Effectivity y) {
            // The selection check is applied before the direction factor, so it is never reversed.
            if ((x.Selected && (!y.Selected))) {
                return -1;
            }
            if (((!x.Selected) && y.Selected)) {
                return 1;
            }
            switch (this.CompareType) {
                case "ACN":
                    // The "ACN" type compares the REG field.
                    return (x.REG.CompareTo(y.REG) * this.CompareOrder);
                case "FSN":
                    return (x.FSN.CompareTo(y.FSN) * this.CompareOrder);
                default:
                    // Descending example: x.MSN "A" and y.MSN "B" compare to a negative value, and
                    // the factor -1 turns it positive, so x comes after y.
                    return (x.MSN.CompareTo(y.MSN) * this.CompareOrder);
            }
        }
    }
}
