/*
 * Declares asynchronous, cancellable lookups of pay periods and of the pre-time-cards belonging
 * either to a given pay period or to a given payroll date.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;

namespace IxroTra.Mobile.TimekeepingModule.Services.Interfaces
{
    public interface IPayPeriodService
    {
        Task<IEnumerable<PayPeriod>> GetAllPayPeriodsAsync(CancellationToken token = default);
        Task<IEnumerable<PreTimeCard>> GetPreTimesCardsForPayPeriodAsync(PayPeriod payPeriod, CancellationToken token = default);
        Task<IEnumerable<PreTimeCard>> GetPreTimesCardsForPayrollDateAsync(DateTime payrollDate, CancellationToken token = default);
    }
}
