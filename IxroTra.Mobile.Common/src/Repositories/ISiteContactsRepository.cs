/*
 * Declares SiteContacts storage that extends only ISyncableModelRepository, keyed by a site id
 * string rather than a Guid, with list, single and count reads and a bulk upsert.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
    public interface ISiteContactsRepository : ISyncableModelRepository<SiteContacts>
    {
        Task<List<SiteContacts>> GetSiteContactsForSite(string siteId, CancellationToken token = default(CancellationToken));
        Task UpsertSiteContacts(IEnumerable<SiteContacts> remoteSiteContacts, CancellationToken token = default(CancellationToken));
        /// <summary>
        /// Returns one SiteContacts for a site, beside the list read above for the same key.
        /// </summary>
        Task<SiteContacts> GetSiteContactForSite(string siteId, CancellationToken token = default(CancellationToken));
        Task<int> GetWorkOrderSiteContactsCount(string siteId, CancellationToken token = default(CancellationToken));
    }
}
