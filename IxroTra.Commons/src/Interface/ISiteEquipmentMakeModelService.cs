/*
 * Service-level make and model lookups whose parameters match the query methods of
 * ISiteEquipmentMakeRepository, with the token named cancellationToken.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ISiteEquipmentMakeModelService
{
    Task<List<SiteEquipmentMake>> GetModelsForMake(string companyCode, string make, CancellationToken cancellationToken = default);
    Task<List<SiteEquipmentMake>> GetAllMakes(string companyCode, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes a whole SiteEquipmentMake rather than a code and still returns a list.
    /// </summary>
    Task<List<SiteEquipmentMake>> GetMakeForModel(SiteEquipmentMake make, CancellationToken cancellationToken = default);
    Task<List<SiteEquipmentMake>> GetMakesForCompany(string company, CancellationToken cancellationToken = default);
}
