/*
 * Lists pay periods and retrieves pre-time cards either for a whole pay period or for one payroll
 * date.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IPayPeriodService
{
    Task<IEnumerable<PayPeriod>> GetAllPayPeriodsAsync(CancellationToken token = default);
    Task<IEnumerable<PreTimeCard>> GetPreTimesCardsForPayPeriodAsync(PayPeriod payPeriod, CancellationToken token = default);
    Task<IEnumerable<PreTimeCard>> GetPreTimesCardsForPayrollDateAsync(DateTime payrollDate, CancellationToken token = default);
}
