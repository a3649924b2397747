/*
 * Fetches a site's service contracts from the repository and returns them ordered by
 * ServiceContractCode using StringsAsNumbersComparer. The read runs under a token linked to both
 * the caller's token and the base service's Token, and cancellation yields an empty list instead
 * of an exception.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;
using Viewpoint.Mobile.MAUI.Storage;

namespace IxroTra.Commons.Services;

public class SiteServiceContractService : BaseService, ISiteServiceContractService
{
    public ISiteServiceContractRepository SiteServiceContractRepository { get; }
    public SiteServiceContractService(ISiteServiceContractRepository siteServiceContractRepository, ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
    {
        SiteServiceContractRepository = siteServiceContractRepository;
    }

    public async Task<IEnumerable<SiteServiceContract>> GetServiceContracts(string siteCode,
        CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            var contractList = await SiteServiceContractRepository.GetSiteServiceContracts(siteCode, linkedCts.Token).ConfigureAwait(false);
            // A null result from the repository passes through as null. OrderBy is deferred, so
            // the sort runs only when the caller enumerates the result, after this method has
            // returned.
            return contractList?.OrderBy(c => c.ServiceContractCode, new StringsAsNumbersComparer());
        }
        catch (OperationCanceledException)
        {
            return new List<SiteServiceContract>();
        }
    }
}
