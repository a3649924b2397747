using IxroTra.Commons.Models;

namespace IxroTra.Modules.Timekeeping.Models;

/// <summary>
/// Order of the pay type totals shown over the payroll lists.
/// </summary>
public static class PayTypeDetailExtensions
{
    /// <summary>
    /// The pay types with the most hours first; equal hours keep the pay types' alphabetical
    /// order, so the row order does not change between refreshes.
    /// </summary>
    public static IOrderedEnumerable<PayTypeDetail> OrderForPayTypeDisplay(this IEnumerable<PayTypeDetail> details)
    {
        return (details ?? Enumerable.Empty<PayTypeDetail>())
            .OrderByDescending(d => d.HoursWorked)
            .ThenBy(d => d.PayType, StringComparer.OrdinalIgnoreCase);
    }
}
