/*
 * Orders publication rows: rows with a customer come before rows without one. Rows with a customer
 * are ordered by customer, rows without one by manual list, both ignoring case; ties are broken by
 * name and then by the publication's RevDate with the order reversed.
 */
namespace MRO.CORE {
    using System;
    using System.Collections.Generic;
    
    public class ROW_PublicationComparer : IComparer<ROW_DataBasesParam> {
        public int Compare(ROW_DataBasesParam x, ROW_DataBasesParam y) {
            int result = 0;
            // A row without a customer sorts after any row that has one.
            if ((x.Customer == "")) {
                if ((y.Customer != "")) {
                    return 1;
                }
                result = string.Compare(x.ManualList.ToUpperInvariant(), y.ManualList.ToUpperInvariant());
                if ((result != 0)) {
                    return result;
                }
                result = string.Compare(x.Name.ToUpperInvariant(), y.Name.ToUpperInvariant());
                if ((result != 0)) {
                    return result;
                }
                // x and y are swapped here so a higher RevDate string sorts first.
                return string.Compare(y.AssociatedPublication.RevDate, x.AssociatedPublication.RevDate);
            }
            // x has a customer and y has none, so x comes first.
            if ((y.Customer == "")) {
                return -1;
            }
            // Upper-casing both sides makes these comparisons ignore case.
            result = string.Compare(x.Customer.ToUpperInvariant(), y.Customer.ToUpperInvariant());
            if ((result != 0)) {
                return result;
            }
            result = string.Compare(x.Name.ToUpperInvariant(), y.Name.ToUpperInvariant());
            if ((result != 0)) {
                return result;
            }
            return string.Compare(y.AssociatedPublication.RevDate, x.AssociatedPublication.RevDate);
        }
        
        public ROW_PublicationComparer() {
        }
    }
}
