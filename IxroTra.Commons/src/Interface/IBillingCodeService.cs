/*
 * Service view of billing codes by company or by code. The description lookup accepts null codes
 * and may return null.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IBillingCodeService
{
    public Task<List<BillingCode>> GetAllBillingCodeForCompanyCode(string companyId, CancellationToken token = default);
    Task<BillingCode?> GetBillingCodeAsync(string itemIdentifier, CancellationToken token = default);
    Task<string?> GetBillingCodeDescriptionAsync(string? rateCode, string? companyCode, CancellationToken token = default);
}
