/*
 * Declares Labor storage on IRepository and ISyncableModelRepository, with reads grouped by work
 * order, by technician code, by PayPeriod or by payroll date, plus a bulk delete and counts. The
 * company equipment reads and count also use Labor, not a separate type. Every member is
 * asynchronous, and every token here has a default.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface ILaborRepository : IRepository<Labor>, ISyncableModelRepository<Labor>
	{
		Task<List<Labor>> GetAllLaborsAsync(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// Narrows the single work order read by a technician code string.
		/// </summary>
		Task<List<Labor>> GetLaborsForTechnicianAsync(Guid workOrderId, string technicianCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes a whole PayPeriod object rather than start and end dates, so the range is whatever
        /// that model carries.
        /// </summary>
        Task<List<Labor>> GetLaborsForTimekeepingPeriod(PayPeriod payPeriod, string technicianCode, CancellationToken token = default(CancellationToken));

        /// <summary>
        /// Accepts any enumerable of Labor in one call rather than one item at a time.
        /// </summary>
        Task DeleteLabors(IEnumerable<Labor> labors, CancellationToken token = default(CancellationToken));
        Task<List<Labor>> GetLaborsForPayrollDate(DateTime payrollDate, string technicianCode, CancellationToken token = default(CancellationToken));
        Task<List<Labor>> GetAllLaborsAsync(IEnumerable<Guid> workOrderIds, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Same parameters as GetLaborsForTimekeepingPeriod, so callers can switch between the two
        /// without other changes.
        /// </summary>
        Task<List<Labor>> GetLaborsForTimekeepingPeriodIncludingDeleted(PayPeriod payPeriod, string technicianCode, CancellationToken token = default(CancellationToken));
        Task<List<Labor>> GetUnBilledLabors(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Returns Labor values; the count below is keyed by the same work order id.
        /// </summary>
        Task<List<Labor>> GetWorkOrderCompanyEquipments(Guid workOrderId, CancellationToken token = default(CancellationToken));
        Task<int> GetWorkOrderCompanyEquipmentCount(Guid workOrderId, CancellationToken token = default(CancellationToken));

        Task<int> GetWorkOrderLaborCount(Guid workOrderId, CancellationToken token = default(CancellationToken));

        Task<List<Labor>> GetUnBilledCompanyEquipments(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
    }
}
