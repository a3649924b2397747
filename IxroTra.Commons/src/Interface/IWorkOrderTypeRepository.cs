/*
 * Combines the generic and syncable repository contracts for WorkOrderType and adds one
 * asynchronous list query.
 */
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Commons.Interface
{
    public interface IWorkOrderTypeRepository : IRepository<WorkOrderType>, ISyncableModelRepository<WorkOrderType>
    {
        /// <summary>
        /// This token has no default value, so callers must pass one.
        /// </summary>
        Task<List<WorkOrderType>> GetWorkOrderTypesAsync(CancellationToken token);
    }
}
