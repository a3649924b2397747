/*
 * Declares SiteEquipment storage on IRepository and ISyncableModelRepository; sites are keyed by
 * string ids, while a single item is keyed by its Guid.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
  public interface ISiteEquipmentRepository : IRepository<SiteEquipment>, ISyncableModelRepository<SiteEquipment>
  {
    /// <summary>
    /// The multi-site overload needs an explicit token, as does the Guid lookup below.
    /// </summary>
    Task<List<SiteEquipment>> GetSiteEquipmentForSites(IEnumerable<string> siteIds, CancellationToken token);
    Task<List<SiteEquipment>> GetSiteEquipmentForSite(string siteId, CancellationToken token = default(CancellationToken));
    Task<int> GetWorkOrderSiteEquipmentCount(string siteId, CancellationToken token = default(CancellationToken));
    Task<SiteEquipment> GetSiteEquipment(System.Guid siteEquipmentId, CancellationToken token);
  }
}
