/*
 * Fetches custom item options for a user-defined number through the template repository. It links
 * the caller's token with the service's Token from BaseService so that either one can stop the
 * query.
 */
using IxroTra.Commons.Interface;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

public class CustomItemTemplateService(ICustomItemTemplateRepository customItemTemplateRepository,
    ISyncManager syncManager, IAppSettingService appSettingService, Interface.Logger.ILogger logger)
    : BaseService(syncManager, appSettingService, logger), ICustomItemTemplateService
{
    public ICustomItemTemplateRepository CustomItemTemplateRepository { get; set; } = customItemTemplateRepository;

    public async Task<List<CustomItemOption>> GetAllCustomItemOptionForUserDefinedNumber(string itemIdentifier, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            List<CustomItemOption> response = await CustomItemTemplateRepository.GetAllCustomItemOptionForUserDefinedNumberAsync(itemIdentifier,linkedCts.Token).ConfigureAwait(false);

            return response;
        }
        catch (OperationCanceledException)
        {
            // On cancellation an empty list is returned instead of throwing. Any other exception
            // reaches the caller.
            return new List<CustomItemOption>();
        }
    }
}
