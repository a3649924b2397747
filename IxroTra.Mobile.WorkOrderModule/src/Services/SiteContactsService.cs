/*
 * Fetches the contacts for a site through the injected site contacts repository; a cancellation,
 * from the caller's token or the service's own Token, gives an empty list instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.WorkOrderModule.Services
{
    public class SiteContactsService : BaseService, ISiteContactsService
    {
        #region Dependency
        [Dependency]
        public ISiteContactsRepository SiteContactsRepository { get; set; }
        #endregion

        /// <summary>
        /// The repository result is returned as is, with no sorting or filtering.
        /// </summary>
        public async Task<List<SiteContacts>> GetSiteContactsAsync(string siteId, CancellationToken cancellationToken = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await SiteContactsRepository.GetSiteContactsForSite(siteId, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // An empty list here cannot be told apart from a site that has no contacts.
                    return new List<SiteContacts>();
                }
            }
        }
    }
}
