/*
 * Declares Technician storage on IRepository and ISyncableModelRepository plus a list read whose
 * company code is typed object rather than string.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface ITechnicianRepository : IRepository<Technician>, ISyncableModelRepository<Technician>
	{
        Task<List<Technician>> GetAllTechniciansAsync(object companyCode, CancellationToken token = default(CancellationToken));
    }
}
