/*
 * Syncable store of service contracts, where remote contracts are upserted in bulk and read back
 * per site code as an enumerable.
 */
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface ISiteServiceContractRepository : ISyncableModelRepository<SiteServiceContract>
{
    Task UpsertSiteServiceContracts(IEnumerable<SiteServiceContract> remoteServiceContracts,
        CancellationToken token = default);

    Task<IEnumerable<SiteServiceContract>> GetSiteServiceContracts(string siteCode,
        CancellationToken token = default);
}
