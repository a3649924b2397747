/*
 * Storage contract for other charges on work orders. It adds queries over many or one work order,
 * a count, lookup by id, unbilled filtering, and bulk create and delete to the generic repository.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IOtherChargesRepository : IRepository<OtherCharge>, ISyncableModelRepository<OtherCharge>
{
    Task<List<OtherCharge>> GetWorkOrderOtherCharges(IEnumerable<Guid> workOrderIds, CancellationToken token);
    Task<List<OtherCharge>> GetWorkOrderOtherCharges(Guid workOrderId, CancellationToken token = default);
    Task<int> GetWorkOrderOtherChargesCount(Guid workOrderId, CancellationToken token = default);
    /// <summary>
    /// The token here has no default, so callers must pass one.
    /// </summary>
    Task<OtherCharge> GetOtherCharge(Guid otherChargeId, CancellationToken token);
    Task<List<OtherCharge>> GetUnBilledOtherCharges(Guid workOrderId, CancellationToken cancellationToken = default);
    Task<bool> CreateAllOtherCharges(List<OtherCharge> items, CancellationToken token);
    Task DeleteOtherCharges(List<OtherCharge> otherCharges, CancellationToken token = default);
}
