/*
 * Orders purchase-order landing cell view models by POCode with string CompareTo, putting blank or
 * whitespace codes after non-blank ones. Any other pair of objects, or a thrown exception,
 * compares as equal.
 */
using System;
using System.Collections.Generic;
using IxroTra.Models;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.PurchaseOrderModule.ViewModels;

namespace IxroTra.Mobile.PurchaseOrderModule.Helpers
{
    public class PurchaseOrderCodeSortComparer : IComparer<object>
    {
        public int Compare(object x, object y)
        {
            try
            {

                if (x is PurchaseOrderLandingItemCellViewModel firstNote && y is PurchaseOrderLandingItemCellViewModel secondNote)
                {
                    // A blank code sorts last: comparing a blank code with "PO-1" returns 1, so
                    // the blank cell comes after it.
                    if (string.IsNullOrWhiteSpace(firstNote.POCode) && !string.IsNullOrWhiteSpace(secondNote.POCode))
                    {
                        return 1;
                    }

                    if (string.IsNullOrWhiteSpace(firstNote.POCode) && string.IsNullOrWhiteSpace(secondNote.POCode))
                    {
                        return 0;
                    }

                    if (!string.IsNullOrWhiteSpace(firstNote.POCode) && string.IsNullOrWhiteSpace(secondNote.POCode))
                    {
                        return -1;
                    }

                    // Both codes are non-blank here, so the string comparison decides, e.g. "A10"
                    // sorts before "B2" because 'A' precedes 'B'.
                    return firstNote.POCode?.CompareTo(secondNote.POCode) ?? 0;
                }

                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
