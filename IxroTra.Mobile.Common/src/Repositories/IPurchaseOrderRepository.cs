/*
 * Declares PurchaseOrder storage on IRepository and ISyncableModelRepository with reads for one or
 * many work order ids and a count for one id.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface IPurchaseOrderRepository : IRepository<PurchaseOrder>, ISyncableModelRepository<PurchaseOrder>
	{
        /// <summary>
        /// The many-ids overload needs an explicit token; the single-id read and the count default
        /// it.
        /// </summary>
        Task<List<PurchaseOrder>> GetWorkOrderPurchaseOrders(IEnumerable<System.Guid> workOrderIds, CancellationToken token);
        Task<List<PurchaseOrder>> GetWorkOrderPurchaseOrders(System.Guid workOrderId, CancellationToken token = default(CancellationToken));
        Task<int> GetWorkOrderPurchaseOrdersCount(System.Guid workOrderId, CancellationToken token = default(CancellationToken));
    }
}
