using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls, pushes and pulls history of labor.
/// </summary>
public interface ILaborSyncProcessor : ISyncProcessor<Labor>, IPushRecords, IPullHistoryRecords<Labor>
{
}
