/*
 * Service over phases and cost types: the phase for a labor entry, cost types per job, phases per
 * job and cost type, and cost types per phase. Every result comes back as Phase objects.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IPhaseCostTypeService
{
    Task<Phase> GetPhaseForLabor(Labor labor, CancellationToken cancellationToken = default);
    Task<List<Phase>> GetCostTypesForJob(string jobCode, CancellationToken cancellationToken = default);
    Task<List<Phase>> GetAllCostTypesForJob(string jobCode, CancellationToken cancellationToken = default);
    Task<List<Phase>> GetPhasesForJob(string jobCode, string costTypeCode, CancellationToken cancellationToken = default);
    Task<List<Phase>> GetCostTypesForPhase(Phase phase, CancellationToken cancellationToken = default);
}
