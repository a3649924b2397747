/*
 * Passes billing code lookups through to the billing code repository, linking the caller's token
 * with the service-wide Token. On OperationCanceledException each method swallows the exception
 * without logging. It then returns a fallback: an empty list, a new BillingCode, or null for the
 * description.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

public class BillingCodeService : BaseService, IBillingCodeService
{
    public IBillingCodeRepository BillingCodeRepository { get; set; }

    public BillingCodeService(IBillingCodeRepository billingCodeRepository, ISyncManager syncManager, IAppSettingService appSettingService,
        ILogger logger) : base(syncManager, appSettingService, logger)
    {
        BillingCodeRepository = billingCodeRepository;
    }
    /// <summary>
    /// companyId is passed unchanged to the repository as the company filter. A cancelled query
    /// yields an empty list, not null.
    /// </summary>
    public async Task<List<BillingCode>> GetAllBillingCodeForCompanyCode(string companyId, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await BillingCodeRepository.GetAllBillingCodeForCompanyCodeAsync(companyId, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return new List<BillingCode>();
        }
    }

    /// <summary>
    /// A cancelled read yields a new default BillingCode rather than null.
    /// </summary>
    public async Task<BillingCode> GetBillingCodeAsync(string itemIdentifier, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await BillingCodeRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return new BillingCode();
        }
    }

    /// <summary>
    /// Returns null on cancellation, so callers must null-check the description before using it.
    /// </summary>
    public async Task<string> GetBillingCodeDescriptionAsync(string rateCode, string companyCode, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await BillingCodeRepository.GetBillingCodeDescription(rateCode, companyCode, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return null;
        }
    }
}
