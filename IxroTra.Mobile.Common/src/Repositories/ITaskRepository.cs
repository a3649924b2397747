/*
 * Declares WorkOrderTask storage on IRepository and ISyncableModelRepository, with reads for one
 * or many work order ids, a count and an unbilled read.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface ITaskRepository : IRepository<WorkOrderTask>, ISyncableModelRepository<WorkOrderTask>
	{
        Task<List<WorkOrderTask>> GetWorkOrderTasks(Guid workOrderId, CancellationToken token = default(CancellationToken));
        /// <summary>
        /// The many-ids overload has no default token, unlike its single-id sibling above.
        /// </summary>
        Task<List<WorkOrderTask>> GetWorkOrderTasks(IEnumerable<Guid> workOrderIds, CancellationToken token);
        Task<int> GetWorkOrderTasksCount(Guid workOrderId, CancellationToken token = default(CancellationToken));
        Task<List<WorkOrderTask>> GetUnBilledTasks(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
    }
}
