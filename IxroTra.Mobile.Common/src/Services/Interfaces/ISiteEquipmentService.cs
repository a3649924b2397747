namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Models;

    /// <summary>
    /// Defines the expose sites equipment repository interface.
    /// </summary>
    public interface ISiteEquipmentService
    {
        /// <summary>
        /// Gets all sites equipments for a site
        /// </summary>
        /// <param name="siteId">The id of the site.</param>
        /// <param name="cancellationToken">(Optional cancellation token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task<List<SiteEquipment>> GetSiteEquipmentsAsync(string siteId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets a sitesEquipment for a specified guid
        /// </summary>
        /// <param name="siteEquipmentId">The id of the site equipment.</param>
        /// <param name="cancellationToken">(Optional cancellation token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task<SiteEquipment> GetSiteEquipmentAsync(Guid siteEquipmentId, CancellationToken cancellationToken = default);
    }
}
