/*
 * Declares Status storage on IRepository and ISyncableModelRepository with a list read for a
 * company and a lookup by description.
 */
using IxroTra.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface IStatusRepository : IRepository<Status>, ISyncableModelRepository<Status>
	{
		/// <summary>
		/// Both keys here are typed object, so any value compiles.
		/// </summary>
		Task<List<Status>> GetAllStatusForCompanyCodeAsync(object id, CancellationToken token = default(CancellationToken));
        Task<Status> ReadByDescription(object id, CancellationToken token = default(CancellationToken));
    }
}
