/*
 * Declares the asynchronous contract for reading and changing labor records. Queries can be scoped
 * to a work order, a technician, a date, a pay period or a payroll date, and single records can be
 * fetched, created, updated and deleted. Every member returns a Task and takes an optional
 * cancellation token that defaults to none.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Models;

namespace IxroTra.Mobile.WorkOrderModule.Services.Interfaces
{
    public interface ILaborService
    {
        /// <summary>
        /// Results are ordered by the given SortOption, ascending unless isDescendingSort is passed
        /// as true.
        /// </summary>
        Task<List<Labor>> GetLaborsAsync(Guid workOrderId, SortOption sortBy, bool isDescendingSort = false, CancellationToken cancellationToken = default);
        Task<List<Labor>> GetLaborsForTechnicianByDateAsync(Guid workOrderId, string technicianCode, DateTime? selectedDate, CancellationToken cancellationToken = default);
        Task<List<Labor>> GetLaborsForTechnicianAsync(Guid workOrderId, string technicianCode, CancellationToken cancellationToken = default);
        Task<Labor> GetLaborAsync(Guid itemIdentifier, CancellationToken token = default);
        Task UpdateLabor(Labor labor, CancellationToken token = default);
        Task DeleteLabor(Labor labor, CancellationToken token = default);
        /// <summary>
        /// The owning work order id is passed alongside the Labor being created.
        /// </summary>
        Task CreateLabor(Guid workOrderId, Labor labor, CancellationToken token = default);
        Task<List<Labor>> GetLaborsForTimekeepingPeriod(PayPeriod payPeriod, string technicianCode, CancellationToken token = default);
        Task<List<Labor>> GetLaborsForPayrollDate(DateTime payrollDate, string technicianCode, CancellationToken token = default);
        /// <summary>
        /// Company equipment comes back as Labor objects, not as a separate type.
        /// </summary>
        Task<List<Labor>> GetCompanyEquipmentsAsync(Guid workOrderId, CancellationToken cancellationToken = default);
    }
}
