using IxroTra.Modules.PurchaseOrders.ViewModels;

namespace IxroTra.Modules.PurchaseOrders.Helpers;

/// <summary>
/// Orders the purchase order list by code, numbers by value (PO 9 before PO 10); rows without a
/// code (not yet given one by the server) come last.
/// </summary>
public class PurchaseOrderCodeSortComparer : IComparer<object>
{
    private readonly IxroTra.Commons.Helpers.StringsAsNumbersComparer _codeComparer = new();

    public int Compare(object x, object y)
    {
        var xCode = CodeOf(x);
        var yCode = CodeOf(y);
        if (string.IsNullOrEmpty(xCode) || string.IsNullOrEmpty(yCode))
        {
            return string.IsNullOrEmpty(xCode).CompareTo(string.IsNullOrEmpty(yCode));
        }

        return _codeComparer.Compare(xCode, yCode);
    }

    private static string CodeOf(object item) => item switch
    {
        PurchaseOrderLandingItemCellViewModel row => row.POCode,
        string code => code,
        _ => item?.ToString(),
    };
}
