/*
 * Service over pay types. Unlike the repository, its description lookup takes string codes.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IPayTypeService
{
    Task<List<PayType>> GetAllPayTypesForCompanyCode(string itemIdentifier, CancellationToken token = default);
    Task<string> GetPayTypeDescriptionAsync(string payTypeCode, string companyCode, CancellationToken token = default);
}
