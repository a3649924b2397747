using IxroTra.Commons.Helpers;
using IxroTra.Models;

namespace IxroTra.Commons.Extensions;

/// <summary>
/// The order in which lists of reference and timekeeping records are shown.
/// </summary>
public static class DisplayOrderExtensions
{
    /// <summary>
    /// Pay types by code, numbers compared as numbers ("2" before "10").
    /// </summary>
    public static IEnumerable<PayType> OrderForDisplay(this IEnumerable<PayType> payTypes)
        => payTypes.OrderBy(p => p.PayTypeCode, new StringsAsNumbersComparer());

    /// <summary>
    /// Time off work orders by day, then by the order the server gave them (SystemId).
    /// </summary>
    public static IEnumerable<PreTimeCard> OrderForDisplay(this IEnumerable<PreTimeCard> preTimeCards)
        => preTimeCards.OrderBy(p => p.WorkDate ?? DateTime.MinValue).ThenBy(p => p.SystemId, new StringsAsNumbersComparer());
}
