/*
 * Syncable store of site contacts, with lookups by site id and an upsert for contacts fetched
 * remotely.
 */
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface ISiteContactsRepository: ISyncableModelRepository<SiteContacts>
{
    Task<List<SiteContacts>> GetSiteContactsForSite(string siteId, CancellationToken token = default);
    Task UpsertSiteContacts(IEnumerable<SiteContacts> remoteSiteContacts, CancellationToken token = default);
    /// <summary>
    /// Singular counterpart of GetSiteContactsForSite that returns one contact instead of a list.
    /// </summary>
    Task<SiteContacts> GetSiteContactForSite(string siteId, CancellationToken token = default);
    Task<int> GetWorkOrderSiteContactsCount(string siteId, CancellationToken token = default);
} 
