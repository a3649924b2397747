/*
 * Stores pre-time cards, with lookups by pay period or by payroll date alongside the generic and
 * sync repository operations.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IPreTimeCardRepository : IRepository<PreTimeCard>, ISyncableModelRepository<PreTimeCard>
{
    Task<List<PreTimeCard>> GetPreTimeCardsForPayPeriod(PayPeriod payPeriod, CancellationToken token = default);
    Task<List<PreTimeCard>> GetPreTimeCardsForPayrollDate(DateTime payrollDate, CancellationToken token = default);
}
