/*
 * Site equipment store that combines the generic IRepository operations with sync support and adds
 * lookups by one site, by many sites or by a single Guid.
 */
using IxroTra.Models.Interfaces;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ISiteEquipmentRepository : IRepository<SiteEquipment>, ISyncableModelRepository<SiteEquipment>
{
    /// <summary>
    /// Here the token has no default, as in GetSiteEquipment and UpsertAllSiteEquipmentsContracts,
    /// so every call must pass one.
    /// </summary>
    Task<List<SiteEquipment>> GetSiteEquipmentForSites(IEnumerable<string> siteIds, CancellationToken token);
    Task<List<SiteEquipment>> GetSiteEquipmentForSite(string siteId, CancellationToken token = default);
    Task<int> GetWorkOrderSiteEquipmentCount(string siteId, CancellationToken token = default);
    Task<SiteEquipment> GetSiteEquipment(Guid siteEquipmentId, CancellationToken token);
    Task UpsertAllSiteEquipmentsContracts(List<SiteEquipment> items, CancellationToken token);
}
