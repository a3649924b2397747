/*
 * Declares Material storage on IRepository and ISyncableModelRepository, with reads for one or
 * many work order ids, a count and an unbilled read for one work order. The many-ids overload
 * needs an explicit token; the others default it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface IMaterialRepository : IRepository<Material>, ISyncableModelRepository<Material>
	{
        Task<List<Material>> GetWorkOrderMaterials(IEnumerable<Guid> workOrderIds, CancellationToken token);
        Task<List<Material>> GetWorkOrderMaterials(Guid workOrderId, CancellationToken token = default(CancellationToken));
        Task<int> GetWorkOrderMaterialsCount(Guid workOrderId, CancellationToken token = default(CancellationToken));

        Task<List<Material>> GetUnBilledMaterials(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
    }
}
