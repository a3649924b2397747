/*
 * Declares WorkOrderType storage on IRepository and ISyncableModelRepository with one unfiltered
 * list read that needs an explicit token.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface IWorkOrderTypeRepository : IRepository<WorkOrderType>, ISyncableModelRepository<WorkOrderType>
	{
        /// <summary>
        /// Gets work order types.
        /// </summary>
        /// <returns>List of <see cref="WorkOrderType"/>.</returns>
        Task<List<WorkOrderType>> GetWorkOrderTypesAsync(CancellationToken token);
    }
}
