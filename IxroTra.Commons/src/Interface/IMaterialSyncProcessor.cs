using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls, pushes and pulls history of materials.
/// </summary>
public interface IMaterialSyncProcessor : ISyncProcessor<Material>, IPushRecords, IPullHistoryRecords<Material>
{
}
