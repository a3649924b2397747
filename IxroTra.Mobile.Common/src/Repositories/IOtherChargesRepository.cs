/*
 * Declares OtherCharge storage on IRepository and ISyncableModelRepository: reads by one or many
 * work order ids, a count, a single-charge lookup by its own Guid and an unbilled read.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface IOtherChargesRepository : IRepository<OtherCharge>, ISyncableModelRepository<OtherCharge>
	{
        Task<List<OtherCharge>> GetWorkOrderOtherCharges(IEnumerable<Guid> workOrderIds, CancellationToken token);
        Task<List<OtherCharge>> GetWorkOrderOtherCharges(Guid workOrderId, CancellationToken token = default(CancellationToken));
        Task<int> GetWorkOrderOtherChargesCount(Guid workOrderId, CancellationToken token = default(CancellationToken));
        /// <summary>
        /// Keyed by the charge's own Guid, not the work order's, and needs an explicit token.
        /// </summary>
        Task<OtherCharge> GetOtherCharge(Guid otherChargeId, CancellationToken token);

        Task<List<OtherCharge>> GetUnBilledOtherCharges(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
    }
}
