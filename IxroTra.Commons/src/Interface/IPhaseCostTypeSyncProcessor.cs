using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls the phases and cost types of jobs.
/// </summary>
public interface IPhaseCostTypeSyncProcessor : ISyncProcessor<Phase>
{
}
