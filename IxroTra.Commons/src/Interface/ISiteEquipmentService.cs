/*
 * Reads, creates, updates and deletes site equipment, and resolves a Site by its code. Reads are
 * keyed either by a site id string or by an equipment Guid.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ISiteEquipmentService
{
    Task<List<SiteEquipment>> GetSiteEquipmentsAsync(string siteId, CancellationToken cancellationToken = default);
    Task<SiteEquipment> GetSiteEquipmentAsync(Guid siteEquipmentId, CancellationToken cancellationToken = default);
    Task CreateSiteEquipment(SiteEquipment siteEquipment, CancellationToken token = default);
    Task DeleteSiteEquipment(SiteEquipment siteEquipment, CancellationToken token = default);
    Task UpdateSiteEquipment(SiteEquipment siteEquipment, CancellationToken token = default);
    /// <summary>
    /// Looks up by a site code string, while GetSiteEquipmentsAsync takes a site id.
    /// </summary>
    Task<Site> GetSiteAsync(string siteCode, CancellationToken cancellationToken = default);
}
