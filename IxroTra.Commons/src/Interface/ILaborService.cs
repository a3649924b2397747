/*
 * Service-level labor operations: sorted listing per work order, filtering by technician and by
 * date, single-item get, create, update and delete, and lookups by pay period or payroll date.
 */
using IxroTra.Commons.Enums;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ILaborService
{
    /// <summary>
    /// A SortOption value chooses the sort. isDescendingSort defaults to false, so results are
    /// ascending unless the caller asks otherwise.
    /// </summary>
    Task<List<Labor>> GetLaborsAsync(Guid workOrderId, SortOption sortBy, bool isDescendingSort = false, CancellationToken cancellationToken = default);
    /// <summary>
    /// selectedDate is nullable, so the signature allows a call with no date.
    /// </summary>
    Task<List<Labor>> GetLaborsForTechnicianByDateAsync(Guid workOrderId, string technicianCode, DateTime? selectedDate, CancellationToken cancellationToken = default);
    Task<List<Labor>> GetLaborsForTechnicianAsync(Guid workOrderId, string technicianCode, CancellationToken cancellationToken = default);
    Task<Labor> GetLaborAsync(Guid itemIdentifier, CancellationToken token = default);
    Task UpdateLabor(Labor labor, CancellationToken token = default);
    Task DeleteLabor(Labor labor, CancellationToken token = default);
    /// <summary>
    /// Creation takes the work order id separately from the labor object.
    /// </summary>
    Task CreateLabor(Guid workOrderId, Labor labor, CancellationToken token = default);
    Task<List<Labor>> GetLaborsForTimekeepingPeriod(PayPeriod payPeriod, string technicianCode, CancellationToken token = default);
    Task<List<Labor>> GetLaborsForPayrollDate(DateTime payrollDate, string technicianCode, CancellationToken token = default);
    Task<List<Labor>> GetCompanyEquipmentsAsync(Guid workOrderId, CancellationToken cancellationToken = default);
    Task<List<Labor>> GetCompanyEquipmentsForEquipmentCodeAsync(Guid workOrderId, string EquipmentCode, CancellationToken cancellationToken = default);
}
