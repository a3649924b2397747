/*
 * Fetches site equipment from the repository, by equipment id or by site. Each fetch runs under a
 * token linked to both the caller's token and the service's own Token, so either one cancels it.
 * Cancellation becomes an empty result instead of an exception: null for one item, an empty list
 * for a site. Other repository errors pass through to the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services
{
    public class SiteEquipmentService : BaseService, ISiteEquipmentService
    {
        [Dependency]
        public ISiteEquipmentRepository SiteEquipmentRepository { get; set; }
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        /// <summary>
        /// Gets the site equipment.
        /// </summary>
        /// <returns>The site equipment.</returns>
        public async Task<SiteEquipment> GetSiteEquipmentAsync(Guid siteEquipmentId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The linked source is disposed once the awaited fetch has finished.
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await SiteEquipmentRepository.GetSiteEquipment(siteEquipmentId, cts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException e)
                {
                    // Callers get null on cancellation, so they must handle a null result.
                    Logger.Log($"Error in fetching site equipment {siteEquipmentId} - {e.Message}");
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the site equipments.
        /// </summary>
        /// <returns>The site equipments.</returns>
        /// <param name="siteId">Site identifier.</param>
        public async Task<List<SiteEquipment>> GetSiteEquipmentsAsync(string siteId, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await SiteEquipmentRepository.GetSiteEquipmentForSite(siteId, cts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // A cancelled site fetch is not logged and returns the same result as a site
                    // with no equipment.
                    return new List<SiteEquipment>();
                }
            }
        }
    }
}
