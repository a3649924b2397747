/*
 * Pay type storage with per-company listing and a description lookup whose codes are typed as
 * object.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IPayTypeRepository : IRepository<PayType>, ISyncableModelRepository<PayType>
{
    Task<List<PayType>> GetAllPayTypesForCompanyCodeAsync(string id, CancellationToken token);
    Task<string> GetPayTypeDescription(object payTypeCode, object companyCode, CancellationToken token);
}
