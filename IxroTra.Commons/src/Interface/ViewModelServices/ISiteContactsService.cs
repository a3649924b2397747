using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Commons.Interface.ViewModelServices
{
    /// <summary>
    /// Contacts are looked up by site id string, matching the site counts on the work order
    /// service.
    /// </summary>
    public interface ISiteContactsService
    {
        /// <summary>
        /// Gets the site contacts for the specified siteId.
        /// </summary>
        Task<List<SiteContacts>> GetSiteContactsAsync(string siteId, CancellationToken cancellationToken = default);
    }
}
