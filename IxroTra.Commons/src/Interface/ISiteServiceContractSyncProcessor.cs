using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls the service contracts of sites.
/// </summary>
public interface ISiteServiceContractSyncProcessor : ISyncProcessor<SiteServiceContract>
{
}
