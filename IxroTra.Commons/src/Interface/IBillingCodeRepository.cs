/*
 * Billing code storage queries that take their keys as object, unlike the service methods, which
 * take strings.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IBillingCodeRepository : IRepository<BillingCode>, ISyncableModelRepository<BillingCode>
{
    Task<List<BillingCode>> GetAllBillingCodeForCompanyCodeAsync(object companyId, CancellationToken token = default);
    Task<string?> GetBillingCodeDescription(object rateCode, object companyCode, CancellationToken token);
}
