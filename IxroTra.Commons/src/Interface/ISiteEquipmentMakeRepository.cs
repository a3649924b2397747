/*
 * Syncable store in which makes and models share the SiteEquipmentMake type, so make, model and
 * company queries all return lists of it.
 */
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface ISiteEquipmentMakeRepository : ISyncableModelRepository<SiteEquipmentMake>
{
    /// <summary>
    /// Inserts or updates the records fetched from the server and returns no count or result.
    /// </summary>
    Task UpsertSiteEquipmentMakes(IEnumerable<SiteEquipmentMake> remoteSiteEquipmentMakes,
        CancellationToken token = default);

    Task<List<SiteEquipmentMake>> GetModelsForMake(string companyCode, string make, CancellationToken token = default);
    Task<List<SiteEquipmentMake>> GetAllMakes(string companyCode, CancellationToken token = default);
    Task<List<SiteEquipmentMake>> GetMakeForModel(SiteEquipmentMake make, CancellationToken token = default);
    Task<List<SiteEquipmentMake>> GetMakesForCompany(string company, CancellationToken token = default);
} 
