/*
 * Syncable store of equipment types, with an upsert for remote data and reads by company code or
 * by a single system type.
 */
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface ISiteEquipmentTypeRepository : ISyncableModelRepository<SiteEquipmentType>
{
    Task UpsertSiteEquipmentTypes(IEnumerable<SiteEquipmentType> remoteSiteEquipmentTypes,
        CancellationToken token = default);

    Task<IEnumerable<SiteEquipmentType>> GetSiteEquipmentTypes(string companyCode, CancellationToken token = default);
    /// <summary>
    /// Keyed by systemType alone, with no company code.
    /// </summary>
    Task<SiteEquipmentType> GetSiteEquipmentType(string systemType, CancellationToken token = default);
}
