/*
 * Storage contract for labor records that adds labor-specific queries to the generic repository
 * and sync-repository operations. Queries are keyed by work order id, technician code, pay period
 * or payroll date. Company-equipment entries go through the same Labor type.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ILaborRepository : IRepository<Labor>, ISyncableModelRepository<Labor>
{
    Task<List<Labor>> GetAllLaborsAsync(Guid workOrderId, CancellationToken cancellationToken = default);
    Task<List<Labor>> GetLaborsForTechnicianAsync(Guid workOrderId, string technicianCode, CancellationToken cancellationToken = default);
    Task<List<Labor>> GetLaborsForTimekeepingPeriod(PayPeriod payPeriod, string technicianCode, CancellationToken token = default);
    Task DeleteLabors(IEnumerable<Labor> labors, CancellationToken token = default);
    Task<List<Labor>> GetLaborsForPayrollDate(DateTime payrollDate, string technicianCode, CancellationToken token = default);
    /// <summary>
    /// Overload of GetAllLaborsAsync that takes many work order ids at once instead of one.
    /// </summary>
    Task<List<Labor>> GetAllLaborsAsync(IEnumerable<Guid> workOrderIds, CancellationToken cancellationToken = default);
    /// <summary>
    /// Has the same parameters as GetLaborsForTimekeepingPeriod and differs from it only by name.
    /// </summary>
    Task<List<Labor>> GetLaborsForTimekeepingPeriodIncludingDeleted(PayPeriod payPeriod, string technicianCode, CancellationToken token = default);
    Task<List<Labor>> GetUnBilledLabors(Guid workOrderId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Company equipment comes back as Labor entities, so the result type matches the labor
    /// queries.
    /// </summary>
    Task<List<Labor>> GetWorkOrderCompanyEquipments(Guid workOrderId, CancellationToken token = default);
    Task<int> GetWorkOrderCompanyEquipmentCount(Guid workOrderId, CancellationToken token = default);
    Task<int> GetWorkOrderLaborCount(Guid workOrderId, CancellationToken token = default);
    Task<List<Labor>> GetUnBilledCompanyEquipments(Guid workOrderId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Bulk insert that reports its result as a bool, unlike CreateAll on the base repository,
    /// which returns a plain Task.
    /// </summary>
    Task<bool> CreateAllLabors(List<Labor> items, CancellationToken token);
}
