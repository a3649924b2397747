/*
 * Declares Profile storage on IRepository and ISyncableModelRepository, plus one read that returns
 * TechnicianCostCenter values, not Profile, for a technician code.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface IProfileRepository :  IRepository<Profile>, ISyncableModelRepository<Profile>
	{
		Task<List<TechnicianCostCenter>> GetTechnicianCostCentersAsync(string technicianCode, CancellationToken token = default(CancellationToken));
	}
}
