/*
 * Declares the data operations the other-charges screens use. They read charges by id or by work
 * order, check whether a work order is a job work order, list chargeable items for a company, and
 * create, update or delete charges. Each call takes an optional cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;

namespace IxroTra.Mobile.OtherChargesModule.Services.Interfaces
{
    public interface IOtherChargesService
    {
        Task<OtherCharge> GetOtherChargeAsync(Guid otherChargeId, CancellationToken cancellationToken = default(CancellationToken));
        Task<bool> IsJobWorkOrder(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
        Task<List<OtherCharge>> GetOtherChargesAsync(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
        Task DeleteOtherCharge(OtherCharge otherCharge, CancellationToken token = default(CancellationToken));
        Task UpdateOtherCharge(OtherCharge otherCharge, CancellationToken token = default(CancellationToken));
        Task<List<OtherChargeItem>> GetOtherChargeItemsAsync(string companyCode, CancellationToken cancellationToken = default(CancellationToken));
        Task AddNewOtherCharges(List<OtherCharge> otherCharges, CancellationToken token = default(CancellationToken));
    }
}
