using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls, pushes and pulls history of custom items.
/// </summary>
public interface ICustomItemSyncProcessor : ISyncProcessor<CustomItem>, IPushRecords, IPullHistoryRecords<CustomItem>
{
}
