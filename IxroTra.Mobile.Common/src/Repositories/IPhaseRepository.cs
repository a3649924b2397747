/*
 * Declares Phase storage on IRepository and ISyncableModelRepository, with lookups driven by a
 * Labor, a job code, a job plus cost type code, another Phase or many job codes, and a bulk
 * upsert.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface IPhaseRepository : IRepository<Phase>, ISyncableModelRepository<Phase>
	{
		/// <summary>
		/// Returns a single Phase for a Labor instance, while the job-based reads return lists.
		/// </summary>
		Task<Phase> GetPhaseForLabor(Labor labor, CancellationToken cancellationToken = default(CancellationToken));
		/// <summary>
		/// Returns Phase values, the same element type as the phase reads.
		/// </summary>
		Task<List<Phase>> GetCostTypesForJob(string jobCode, CancellationToken cancellationToken = default(CancellationToken));
        Task<List<Phase>> GetPhasesForJobAndCostType(string jobCode, string costTypeCode, CancellationToken cancellationToken = default(CancellationToken));
		Task<List<Phase>> GetCostTypesForPhase(Phase phase, CancellationToken token = default(CancellationToken));

        Task<List<Phase>> GetPhasesForJob(IEnumerable<string> jobCodes, CancellationToken cancellationToken = default(CancellationToken));

		Task UpsertPhases(IEnumerable<Phase> remotePhases, CancellationToken token = default(CancellationToken));
	}
}
