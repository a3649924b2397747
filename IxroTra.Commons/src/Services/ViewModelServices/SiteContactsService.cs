/*
 * Fetches the contacts for one site from the repository. Either the caller's token or the
 * inherited service Token can cancel the call. On cancellation the method returns an empty list
 * instead of throwing, so callers cannot tell it apart from a site with no contacts. Only
 * cancellation is caught, so other failures reach the caller.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Interface.ViewModelServices;
using IxroTra.Models;

namespace IxroTra.Commons.Services.ViewModelServices;

public class SiteContactsService : BaseService, ISiteContactsService
{
    public ISiteContactsRepository SiteContactsRepository { get; set; }

    public SiteContactsService(ISiteContactsRepository siteContactsRepository,
        ISyncManager syncManager,
        IAppSettingService _appSettingService,
        ILogger _logger) : base(syncManager, _appSettingService, _logger)
    {
        SiteContactsRepository = siteContactsRepository;
    }

    public async Task<List<SiteContacts>> GetSiteContactsAsync(string siteId, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            return await SiteContactsRepository.GetSiteContactsForSite(siteId, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return new List<SiteContacts>();
        }
    }
}
