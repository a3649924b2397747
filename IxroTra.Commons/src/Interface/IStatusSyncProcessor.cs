using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls work order statuses.
/// </summary>
public interface IStatusSyncProcessor : ISyncProcessor<Status>
{
}
