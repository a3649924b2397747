using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls the back office version.
/// </summary>
public interface IBackendVersionSyncProcessor : ISyncProcessor<BackendVersion>
{
}
