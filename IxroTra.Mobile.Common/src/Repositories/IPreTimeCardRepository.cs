/*
 * Declares PreTimeCard storage on IRepository and ISyncableModelRepository with two reads, one
 * taking a PayPeriod and one a single DateTime payroll date, matching the pay period and payroll
 * date reads of ILaborRepository.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
    public interface IPreTimeCardRepository : IRepository<PreTimeCard>, ISyncableModelRepository<PreTimeCard>
    {
        Task<List<PreTimeCard>> GetPreTimeCardsForPayPeriod(PayPeriod payPeriod, CancellationToken token = default(CancellationToken));
		Task<List<PreTimeCard>> GetPreTimeCardsForPayrollDate(DateTime payrollDate, CancellationToken token = default(CancellationToken));
	}
}
