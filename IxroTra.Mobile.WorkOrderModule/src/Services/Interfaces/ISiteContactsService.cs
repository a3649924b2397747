/*
 * Declares one asynchronous lookup that returns a site's contacts by string site id.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;

namespace IxroTra.Mobile.WorkOrderModule.Services.Interfaces
{
    public interface ISiteContactsService
    {
        Task<List<SiteContacts>> GetSiteContactsAsync(string siteId, CancellationToken cancellationToken = default);
    }
}
