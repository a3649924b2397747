/*
 * Service operations for other charges: listing per work order, lookup, update, delete and batch
 * add. It also lists the chargeable items of a company and checks whether a work order is a job
 * work order.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IOtherChargesService
{
    Task<OtherCharge> GetOtherChargeAsync(Guid otherChargeId, CancellationToken cancellationToken = default);
    /// <summary>
    /// The purchase order service declares this check with the same signature.
    /// </summary>
    Task<bool> IsJobWorkOrder(Guid workOrderId, CancellationToken cancellationToken = default);
    Task<List<OtherCharge>> GetOtherChargesAsync(Guid workOrderId, CancellationToken cancellationToken = default);
    Task DeleteOtherCharge(OtherCharge otherCharge, CancellationToken token = default);
    Task UpdateOtherCharge(OtherCharge otherCharge, CancellationToken token = default);
    Task<List<OtherChargeItem>> GetOtherChargeItemsAsync(string companyCode, CancellationToken cancellationToken = default);
    Task AddNewOtherCharges(List<OtherCharge> otherCharges, CancellationToken token = default);
}
