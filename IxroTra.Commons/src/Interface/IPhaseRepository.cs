/*
 * Phase and cost-type storage whose queries mirror the phase service's lookups. It adds listing
 * across many jobs, bulk create and a batch upsert.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IPhaseRepository : IRepository<Phase>, ISyncableModelRepository<Phase>
{
    Task<Phase> GetPhaseForLabor(Labor labor, CancellationToken cancellationToken = default);
    Task<List<Phase>> GetCostTypesForJob(string jobCode, CancellationToken cancellationToken = default);
    Task<List<Phase>> GetAllCostTypesForJob(string jobCode, CancellationToken cancellationToken = default);
    Task<List<Phase>> GetPhasesForJobAndCostType(string jobCode, string costTypeCode, CancellationToken cancellationToken = default);
    Task<List<Phase>> GetCostTypesForPhase(Phase phase, CancellationToken token = default);
    Task<List<Phase>> GetPhasesForJob(IEnumerable<string> jobCodes, CancellationToken cancellationToken = default);
    /// <summary>
    /// The upsert receives the remote phases, the remote phases already present locally, and a set
    /// of job codes.
    /// </summary>
    Task UpsertPhases(IEnumerable<Phase> remotePhases, IEnumerable<Phase> remotePhaseExistInLocal, IEnumerable<string> jobCodes, CancellationToken token = default);
    Task<bool> CreateAllPhases(List<Phase> items, CancellationToken token);
}
